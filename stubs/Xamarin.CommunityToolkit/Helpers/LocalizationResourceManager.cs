// Stand-in for Xamarin.CommunityToolkit.Helpers.LocalizationResourceManager (Xamarin.CommunityToolkit): the pages import this namespace and use none of it.
namespace Xamarin.CommunityToolkit.Helpers
{
    public class LocalizationResourceManager
    {
    }
}
