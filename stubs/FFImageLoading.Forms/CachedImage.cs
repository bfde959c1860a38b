// Stand-in for FFImageLoading.Forms.CachedImage (Xamarin.FFImageLoading.Forms): shows its Source (a file or a stream) as a plain Image does; the cache settings are kept and change nothing.
using System;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public TimeSpan? CacheDuration { get; set; }

        public bool DownsampleToViewSize { get; set; }
    }
}
