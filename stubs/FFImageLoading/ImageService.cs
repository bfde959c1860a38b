// Stand-in for FFImageLoading.ImageService (Xamarin.FFImageLoading): the pages import its namespace and call none of its members.
namespace FFImageLoading
{
    public class ImageService
    {
    }
}
