using Fenvelia.Mikro.Locale.Resx;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class YeniCariOlustur : ContentPage
    {
        /// <summary>
        /// Shows an error to the person, as the other pages' HataGoster does; the partials of this page call it.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            Acr.UserDialogs.UserDialogs.Instance.HideLoading();

            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
    }
}
