// Stand-in for Android.Bluetooth.BluetoothDevice: a paired device; its Address is where the device listens (host:port).
namespace Android.Bluetooth
{
    public sealed partial class BluetoothDevice : Java.Lang.Object
    {
        internal BluetoothDevice(string name, string address) { Name = name; Address = address; }

        public string Name { get; }
        public string Address { get; }
        public Bond BondState => Bond.Bonded;

        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid)
        {
            return new BluetoothSocket(this);
        }
    }
}
