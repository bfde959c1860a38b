// Stand-in for Android.Net.NetworkInfo: the state of one network of the phone.
namespace Android.Net
{
    public partial class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected { get; internal set; }
    }
}
