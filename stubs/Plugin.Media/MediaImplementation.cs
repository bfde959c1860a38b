// Stand-in for the device's camera and gallery (Xam.Plugin.Media): both hand over the file named in CrossMedia.NextPicturePath, or nothing when none is named.
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public class MediaImplementation : IMedia
    {
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            return Task.FromResult(NextPicture());
        }

        public Task<MediaFile> PickPhotoAsync()
        {
            return Task.FromResult(NextPicture());
        }

        static MediaFile NextPicture()
        {
            string path = CrossMedia.NextPicturePath;
            CrossMedia.NextPicturePath = null;
            if (path == null)
                return null;
            return new MediaFile(path, () => File.OpenRead(path));
        }
    }
}
