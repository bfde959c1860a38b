using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Acr.UserDialogs;
using Plugin.Media;
using Newtonsoft.Json;
using System.Net.Http;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class ZiyaretiBitirView : ContentView
    {
        public Fenvelia.Mikro.Temsilciler.Ziyaret _ziyaret;
        /// <summary>
        /// Copied once when the view is created, so later changes to AnaSayfa._evrakici do not
        /// reach this view.
        /// </summary>
        bool _evrakici = AnaSayfa._evrakici;
        public ZiyaretiBitirView()
        {
            InitializeComponent();
        }
    }
}
