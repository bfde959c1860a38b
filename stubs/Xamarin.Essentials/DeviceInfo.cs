// Stand-in for Xamarin.Essentials.DeviceInfo (Android): the phone's system and its version (from Android.OS.Build).
using System;

namespace Xamarin.Essentials
{
    public static partial class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static Version Version
        {
            get
            {
                string release = Android.OS.Build.VERSION.Release;
                if (int.TryParse(release, out int major)) return new Version(major, 0);
                return Version.TryParse(release, out var version) ? version : new Version(0, 0);
            }
        }
    }
}
