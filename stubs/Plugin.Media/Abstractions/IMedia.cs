// Stand-in for Plugin.Media.Abstractions.IMedia (Xam.Plugin.Media): the camera and gallery calls the pages make.
using System.Threading.Tasks;

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);

        Task<MediaFile> PickPhotoAsync();
    }
}
