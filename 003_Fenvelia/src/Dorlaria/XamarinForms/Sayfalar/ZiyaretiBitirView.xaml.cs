using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Acr.UserDialogs;
using Plugin.Media;
using Newtonsoft.Json;
using System.Net.Http;
using System;
using System.IO;
using System.Threading.Tasks;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Plugin.Geolocator.Abstractions;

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
