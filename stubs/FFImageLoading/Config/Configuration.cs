// Stand-in for FFImageLoading.Config.Configuration (Xamarin.FFImageLoading): the pages import this namespace and use none of it.
namespace FFImageLoading.Config
{
    public class Configuration
    {
    }
}
