// Stand-in for Android.Net.ConnectivityType: the kinds of network a phone has.
namespace Android.Net
{
    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1,
    }
}
