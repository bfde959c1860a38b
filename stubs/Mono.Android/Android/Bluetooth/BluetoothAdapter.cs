// Stand-in for Android.Bluetooth.BluetoothAdapter: the phone's Bluetooth, with the devices paired in its settings (kept in ANDROID_DATA).
using System.Collections.Generic;
using System.IO;

namespace Android.Bluetooth
{
    public sealed partial class BluetoothAdapter : Java.Lang.Object
    {
        public const string ActionRequestEnable = "android.bluetooth.adapter.action.REQUEST_ENABLE";

        static string BondedFile => Path.Combine(Android.OS.Environment.DataDirectory.AbsolutePath, "bluetooth_bonded");

        public static BluetoothAdapter DefaultAdapter => new BluetoothAdapter();

        public bool IsEnabled => true;

        public ICollection<BluetoothDevice> BondedDevices
        {
            get
            {
                var devices = new List<BluetoothDevice>();
                if (File.Exists(BondedFile))
                    foreach (var line in File.ReadAllLines(BondedFile))
                    {
                        var parts = line.Split('\t');
                        if (parts.Length == 2) devices.Add(new BluetoothDevice(parts[0], parts[1]));
                    }
                return devices;
            }
        }

        /// <summary>The person pairs a device in the phone's Bluetooth settings; here its address is the device's TCP end point, host:port.</summary>
        public static void Pair(string name, string address)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(BondedFile));
            var lines = new List<string>();
            if (File.Exists(BondedFile))
                foreach (var line in File.ReadAllLines(BondedFile))
                    if (!line.StartsWith(name + "\t")) lines.Add(line);
            lines.Add(name + "\t" + address);
            File.WriteAllLines(BondedFile, lines);
        }
    }
}
