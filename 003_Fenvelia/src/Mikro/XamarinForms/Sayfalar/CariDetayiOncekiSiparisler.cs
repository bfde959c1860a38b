/*
 * Builds a view listing a customer's earlier sales orders, with a search box and a delivery-status
 * picker above the list. Both controls reload the order list on the shared detail object of the
 * owning page, then call EkranGuncelle to bind the list. The current status filter is kept in a
 * field so that each reload sends the current search text together with the current status.
 * Nothing is bound to the list when the view is built, so rows appear only after EkranGuncelle
 * runs.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public class CariDetayiOncekiSiparisler : ContentView
    {
        /// <summary>
        /// Owning page; its _caridetaybilgileri holds the customer, the query parameters and the
        /// order collection this view reads and replaces.
        /// </summary>
        CariDetayi _mainpage;
        AbsoluteLayout _anayapi;

        /// <summary>
        /// Current status filter, sent with every reload; it starts as Tumu to match picker index
        /// 0.
        /// </summary>
        Fenvelia.Mikro.Siparis.siparis_teslim_durumu teslim_durumu;
        ListView lv_onceki_siparisler;

        Picker p_teslim_durumu;
        Entry e_arama;

        /// <summary>
        /// The anayapi argument is only stored here; nothing in this class reads it afterwards.
        /// </summary>
        public CariDetayiOncekiSiparisler(CariDetayi mainpage, AbsoluteLayout anayapi)
        {
            _mainpage = mainpage;
            _anayapi = anayapi;
            teslim_durumu = Fenvelia.Mikro.Siparis.siparis_teslim_durumu.Tumu;
            InitView();
        }

        public void InitView()
        {


            StackLayout Layout_Ana = new StackLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Padding = 0,
                Margin = 0
            };


            #region Başlık
            // Horizontal bar holding the search label, the search entry and the status picker.
            StackLayout Layout_SiparisTarihi = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromHex("#FF8c8175"),
                MinimumHeightRequest = 60,
                Padding = new Thickness(10, 0, 0, 0),
                Margin = 0,
            };




            Label lbl_Arama = new Label()
            {
                Text = AppResource.genel_ara + " : ",
                TextColor = Color.FromHex("#F0F0F0"),
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 14
            };

            e_arama = new Entry()
            {
                Text = "",
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.FromHex("#F0F0F0"),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            e_arama.TextChanged += E_arama_TextChanged;

            p_teslim_durumu = new Picker()
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 8, 8, 8)
            };

            // The order of these four entries fixes the indexes that
            // P_teslim_durumu_SelectedIndexChanged maps back to status values, so adding or
            // reordering items means changing that switch too.
            List<string> durumlar = new List<string>();
            durumlar.Add(AppResource.siparis_tumu);
            durumlar.Add(AppResource.siparis_bekleyenler);
            durumlar.Add(AppResource.siparis_teslim_edilenler);
            durumlar.Add(AppResource.siparis_vazgecilenler);

            p_teslim_durumu.ItemsSource = durumlar;

            // The index is set before the handler is attached, so this initial choice does not run
            // a reload.
            p_teslim_durumu.SelectedIndex = 0;

            p_teslim_durumu.SelectedIndexChanged += P_teslim_durumu_SelectedIndexChanged;

            Layout_SiparisTarihi.Children.Add(lbl_Arama);
            Layout_SiparisTarihi.Children.Add(e_arama);
            Layout_SiparisTarihi.Children.Add(p_teslim_durumu);

            #endregion

            #region Siparişler
            // Uneven rows let each cell size to its own content.
            lv_onceki_siparisler = new ListView
            {
                HasUnevenRows = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };



            #endregion

            #region başlık
            var title = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,

                FontSize = 20,
                BackgroundColor = Color.FromRgb(180, 135, 90),
                TextColor = Color.FromRgb(240, 230, 220),
                FontAttributes = FontAttributes.Bold,
                Text = AppResource.caridetay_onceki_siparisleri
            };

            #endregion

            // Children stack top to bottom: title, filter bar, then the list filling the remaining
            // height.
            Layout_Ana.Children.Add(title);
            Layout_Ana.Children.Add(Layout_SiparisTarihi);
            Layout_Ana.Children.Add(lv_onceki_siparisler);

            this.Content = Layout_Ana;
        }

        private void P_teslim_durumu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tumu is the fallback: an index outside 0 to 3, such as -1 when nothing is selected,
            // matches no case and leaves this value.
            var yeni_durum = Siparis.siparis_teslim_durumu.Tumu;

            switch (p_teslim_durumu.SelectedIndex)
            {
                case 0:
                    yeni_durum = Siparis.siparis_teslim_durumu.Tumu;
                    break;
                case 1:
                    yeni_durum = Siparis.siparis_teslim_durumu.Bekleyenler;
                    break;
                case 2:
                    yeni_durum = Siparis.siparis_teslim_durumu.Teslim_edilenler;
                    break;
                case 3:
                    // Index 3 maps to Tamamlanmayanlar.
                    yeni_durum = Siparis.siparis_teslim_durumu.Tamamlanmayanlar;
                    break;
            }

            // A reload runs only on a real change; picking index 0 while the filter is already
            // Tumu does nothing.
            if (teslim_durumu != yeni_durum)
            {
                teslim_durumu = yeni_durum;
                // Replaces the shared order collection with a fresh query for this customer,
                // passing the current search text, the new status, satis as the order type, 500 as
                // the limit and the page's stored company, branch and group parameters.
                _mainpage._caridetaybilgileri.onceki_siparisler = Siparis.SiparislerSqlite.GetSiparisSatirlariByCariKod(
                    cari_kod: _mainpage._caridetaybilgileri.cari.cari_kod,
                    siparisler_orderby: Siparis.enum_sip_orderby.siparis_tarihi,
                    onceki_siparisler_ust_limit: 500,
                    arama: e_arama.Text,
                    teslim_durumu: teslim_durumu,
                    siparis_tip: Siparis.enum_sip_tip.satis,
                    CariGrupNo: _mainpage._caridetaybilgileri.Parametreler.CariGrupNo,
                    FirmaNo: _mainpage._caridetaybilgileri.Parametreler.FirmaNo,
                    SubeNo: _mainpage._caridetaybilgileri.Parametreler.SubeNo,
                    SorumlulukMerkeziDetayli: _mainpage._caridetaybilgileri.Parametreler.SorumlulukMerkeziDetayli,
                    SorumlulukMerkeziKodu: _mainpage._caridetaybilgileri.Parametreler.SorumlulukMerkeziKodu,
                    Erisim_Sorumluluk_Kodu: 0);


                EkranGuncelle();
            }
        }

        /// <summary>
        /// Runs on every text change, so each keystroke or deletion issues a new query with the
        /// full entry text and the stored status filter, and unlike the picker handler it never
        /// skips a reload.
        /// </summary>
        private void E_arama_TextChanged(object sender, TextChangedEventArgs e)
        {
            _mainpage._caridetaybilgileri.onceki_siparisler = Siparis.SiparislerSqlite.GetSiparisSatirlariByCariKod(
                    cari_kod: _mainpage._caridetaybilgileri.cari.cari_kod,
                    siparisler_orderby: Siparis.enum_sip_orderby.siparis_tarihi,
                    onceki_siparisler_ust_limit: 500,
                    arama: e_arama.Text,
                    teslim_durumu: teslim_durumu,
                    siparis_tip: Siparis.enum_sip_tip.satis,
                    CariGrupNo: _mainpage._caridetaybilgileri.Parametreler.CariGrupNo,
                    FirmaNo: _mainpage._caridetaybilgileri.Parametreler.FirmaNo,
                    SubeNo: _mainpage._caridetaybilgileri.Parametreler.SubeNo,
                    SorumlulukMerkeziDetayli: _mainpage._caridetaybilgileri.Parametreler.SorumlulukMerkeziDetayli,
                    SorumlulukMerkeziKodu: _mainpage._caridetaybilgileri.Parametreler.SorumlulukMerkeziKodu,
                    Erisim_Sorumluluk_Kodu: 0);

            EkranGuncelle();
        }

        /// <summary>
        /// Public, so the owning page can bind the list after it fills onceki_siparisler itself.
        /// The template is assigned before ItemsSource, so rows are built from
        /// CariOncekiSiparislerCellYeni, and a new template object is assigned on each call.
        /// </summary>
        public void EkranGuncelle()
        {
            lv_onceki_siparisler.ItemTemplate = new DataTemplate(() => (new Gorunumler.Sayfalar.CariOncekiSiparislerCellYeni()));
            lv_onceki_siparisler.ItemsSource = _mainpage._caridetaybilgileri.onceki_siparisler;
        }
    }
}
