// Stand-in for Xamarin.CommunityToolkit.Core.MediaSource (Xamarin.CommunityToolkit): the pages import this namespace and use none of it.
namespace Xamarin.CommunityToolkit.Core
{
    public class MediaSource
    {
    }
}
