// Stand-in for Android.OS.Environment: the phone's storage folders, under the folders that ANDROID_DATA and EXTERNAL_STORAGE name (as on Android).
using System.IO;

namespace Android.OS
{
    public partial class Environment : Java.Lang.Object
    {
        public static string DirectoryPictures = "Pictures";
        public static string DirectoryDownloads = "Download";

        public static Java.IO.File DataDirectory => new Java.IO.File(System.Environment.GetEnvironmentVariable("ANDROID_DATA") ?? "/data");

        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(System.Environment.GetEnvironmentVariable("EXTERNAL_STORAGE") ?? "/sdcard");

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(Path.Combine(ExternalStorageDirectory.AbsolutePath, type));
        }
    }
}
