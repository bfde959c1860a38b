// Stand-in for Xamarin.CommunityToolkit.Extensions.NavigationExtensions (Xamarin.CommunityToolkit): opens a Popup over the page; ShowPopupAsync ends with the result given to Dismiss.
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Extensions
{
    public static class NavigationExtensions
    {
        public static void ShowPopup(this INavigation navigation, Popup popup)
        {
            popup.Open();
        }

        public static Task<object> ShowPopupAsync(this INavigation navigation, Popup popup)
        {
            return popup.Open();
        }
    }
}
