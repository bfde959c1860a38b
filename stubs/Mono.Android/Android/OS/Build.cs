// Stand-in for Android.OS.Build: the phone's Android version (Android 13).
namespace Android.OS
{
    public static partial class Build
    {
        public static partial class VERSION
        {
            public static string Release = "13";
            public static int SdkInt = 33;
        }
    }
}
