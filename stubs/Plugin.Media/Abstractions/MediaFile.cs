// Stand-in for Plugin.Media.Abstractions.MediaFile (Xam.Plugin.Media): a photo file; each GetStream opens it anew.
using System;
using System.IO;

namespace Plugin.Media.Abstractions
{
    public sealed class MediaFile
    {
        readonly Func<Stream> _streamGetter;

        public MediaFile(string path, Func<Stream> streamGetter)
        {
            Path = path;
            _streamGetter = streamGetter;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            return _streamGetter();
        }
    }
}
