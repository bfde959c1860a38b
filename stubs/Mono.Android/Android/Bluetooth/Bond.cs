// Stand-in for Android.Bluetooth.Bond: whether a device is paired.
namespace Android.Bluetooth
{
    public enum Bond
    {
        None = 10,
        Bonding = 11,
        Bonded = 12,
    }
}
