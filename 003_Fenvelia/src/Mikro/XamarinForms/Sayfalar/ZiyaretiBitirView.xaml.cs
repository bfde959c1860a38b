using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Acr.UserDialogs;
using Plugin.Media;
using Newtonsoft.Json;
using System.Net.Http;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;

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

        /// <summary>
        /// The view over the visit record that ZiyaretiBitirPage shows: the record is the page's own, so what the
        /// controls write into it the page keeps. evrakici true leaves the header (customer, date, address) alone.
        /// </summary>
        public ZiyaretiBitirView(ref Fenvelia.Mikro.Temsilciler.Ziyaret ziyaret, bool evrakici)
        {
            InitializeComponent();
            _ziyaret = ziyaret;
            _evrakici = evrakici;
        }
    }
}
