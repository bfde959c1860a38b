// Stand-in for Plugin.Media.CrossMedia (Xam.Plugin.Media): the device's camera and gallery; the picture they give is the file that the host or a test names in NextPicturePath.
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();

        /// <summary>The file the next photo taken or picked will be; null means the person cancels. Each photo uses it once.</summary>
        public static string NextPicturePath { get; set; }
    }
}
