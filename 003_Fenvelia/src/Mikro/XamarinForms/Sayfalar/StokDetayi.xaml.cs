/*
 * Shows one stock for a given customer, price list, warehouse and payment plan. The constructor
 * only stores its arguments. Each time the page appears, StokDetayGuncelle rereads the stock as
 * wholesale (Toptan), refreshes the summary and rebuilds the warehouse list. The back button first
 * tries to close an open popup, and it leaves the page only when no popup is set.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Acr.UserDialogs;
using Fenvelia.Mikro.Depolar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// The stock detail page that AnaSayfa opens: the summary tab (StokDetayiOzet) and the stock's
    /// warehouses (StokDetayiDepoCell, the first row the total of all warehouses).
    /// </summary>
    public partial class StokDetayi : ContentPage
    {
        /// <summary>
        /// While this is set, the back button tries to hide it instead of leaving the page;
        /// Popup_OnCancel disposes it and clears it.
        /// </summary>
        public PopupGorunumBase Popup;

        public Stok _stok;
        public string _stokkodu;
        public string _carikodu;
        public int _fiyatlisteno;
        public int _depono;
        public int _firmano;
        public int _odemeplani;
        public int _renk_pntr;
        public int _beden_pntr;
        int _aktiftab;

        StokDetayiOzet ozet_view;

        public StokDetayi(string stok_kodu, string cari_kodu, int fiyatlistesi, int depono, int odeme_plani, int aktiftab, int renk_pntr, int beden_pntr)
        {
            InitializeComponent();
            _stokkodu = stok_kodu;
            _carikodu = cari_kodu;
            _fiyatlisteno = fiyatlistesi;
            _depono = depono;
            _odemeplani = odeme_plani;
            _aktiftab = aktiftab;
            _renk_pntr = renk_pntr;
            _beden_pntr = beden_pntr;
            Title = AppResource.anamenu_stok_detayi;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            StokDetayGuncelle();
        }

        /// <summary>
        /// Rereads the stock (its code may have changed in the summary tab) and refills the summary
        /// and the warehouse list.
        /// </summary>
        public void StokDetayGuncelle()
        {
            _stok = StokSqlite.GetStok(_stokkodu, enum_toptan_perakende.Toptan);
            // The summary view is created and attached once and then kept; later calls only
            // refresh it through EkranGuncelle.
            if (ozet_view == null)
            {
                ozet_view = new StokDetayiOzet(this, anayapi);
                cv_ozet.Content = ozet_view;
            }
            ozet_view.EkranGuncelle();

            List<GenelList> depolar = new List<GenelList>();
            // Row "0" stands for the total of all warehouses and is placed before the warehouse
            // rows read from the database.
            depolar.Add(new GenelList("0", AppResource.genel_toplam));
            depolar.AddRange(DepoSqlite.GetDepoGenelList(_firmano, false));
            // The template lambda captures this local, so every cell it builds gets the stock read
            // in this call, even if _stok changes later.
            Stok stok = _stok;
            lv_depolar.ItemTemplate = new DataTemplate(() => new StokDetayiDepoCell(stok));
            lv_depolar.ItemsSource = depolar;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true stops the system from handling back itself. Popup is cleared only
            // when _Hide returns true, so a popup that does not hide stays set.
            if (Popup == null)
                Navigation.PopAsync();
            else
                if (Popup._Hide())
                Popup = null;

            return true;
        }

        public void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();

            Popup = null;

            GC.Collect();
        }

        public void HataGoster(string baslik, string text)
        {
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
    }
}
