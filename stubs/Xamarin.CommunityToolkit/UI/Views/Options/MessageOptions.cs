// Stand-in for Xamarin.CommunityToolkit.UI.Views.Options.MessageOptions (Xamarin.CommunityToolkit): the cells import this namespace and use none of it.
namespace Xamarin.CommunityToolkit.UI.Views.Options
{
    public class MessageOptions
    {
    }
}
