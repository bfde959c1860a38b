// Stand-in for Android.Bluetooth.BluetoothSocket: an RFCOMM link to a paired device, carried over TCP to the device's address.
using System.IO;
using System.Net.Sockets;

namespace Android.Bluetooth
{
    public sealed partial class BluetoothSocket : Java.Lang.Object
    {
        readonly BluetoothDevice device;
        TcpClient client;

        internal BluetoothSocket(BluetoothDevice device) { this.device = device; }

        public bool IsConnected => client != null && client.Connected;

        /// <summary>
        /// Stays null until Connect succeeds in this stub, unlike Android, whose socket hands out
        /// its output stream even before connecting.
        /// </summary>
        public Stream OutputStream => client?.GetStream();

        public void Connect()
        {
            int colon = device.Address.LastIndexOf(':');
            try
            {
                client = new TcpClient();
                client.Connect(device.Address.Substring(0, colon), int.Parse(device.Address.Substring(colon + 1)));
            }
            catch (SocketException e)
            {
                client = null;
                throw new Java.IO.IOException("read failed, socket might closed or timeout: " + e.Message);
            }
        }

        public void Close()
        {
            client?.Close();
        }

        public override void Dispose()
        {
            Close();
        }
    }
}
