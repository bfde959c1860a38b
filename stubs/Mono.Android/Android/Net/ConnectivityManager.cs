// Stand-in for Android.Net.ConnectivityManager: the phone's networks. It has Wi-Fi, up while this machine has a network interface up; no SIM.
using System.Linq;
using System.Net.NetworkInformation;

namespace Android.Net
{
    public partial class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo GetNetworkInfo(ConnectivityType networkType)
        {
            if (networkType != ConnectivityType.Wifi) return null;
            return new NetworkInfo { IsConnected = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up) };
        }
    }
}
