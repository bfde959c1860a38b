/*
 * Shows a searchable list of kasa items loaded from local SQLite and opens a statement page for
 * the one the user taps. The full list lives in _listitems_hepsi, and _listitems is the view bound
 * to the ListView: it is either the same list or a filtered copy built by the search box. Tapping
 * a row stores its code and currency in fields and opens a date-range popup. The popup's callback
 * reads those fields to load the statement, either from SQLite or from a server, and then pushes
 * RaporEkstre. The Popup field tracks whichever popup is open so that the hardware back button
 * closes it instead of the page, and the update button runs a sync before the list is rebuilt.
 */
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.CariHesapHareketleri;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Kasalar;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.Senkronizasyon;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RaporKasaDurum : ContentPage
    {
        #region [ Degiskenler ]

        /// <summary>
        /// Unfiltered result of RaporOlustur; searches always filter from this list, never from the
        /// current view.
        /// </summary>
        private List<KasaListItem> _listitems_hepsi;
        /// <summary>
        /// Either the same reference as _listitems_hepsi or a new filtered list; EkranGuncelle
        /// binds whatever it holds.
        /// </summary>
        private List<KasaListItem> _listitems;

        private ServisKontrolu servis_kontrolu;

        /// <summary>
        /// Non-null while a popup is open; OnBackButtonPressed uses it to decide between hiding the
        /// popup and leaving the page.
        /// </summary>
        public PopupGorunumBase Popup;

        private String _arama_text;

        /// <summary>
        /// Set on row selection and read later by the date-range callback, so a new selection
        /// overwrites the pending one.
        /// </summary>
        private String kas_kod;
        private int doviz_cinsi;

        #endregion

        #region [ Genel metodlar ]

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            GC.Collect();
        }
        public RaporKasaDurum()
        {
            InitializeComponent();

            v_navigasyon.GuncellemeGoster = true;
            v_navigasyon.BaslikText = AppBase.KullaniciParametreleri._GetParametre("RaporIsimKasaDurumAnalizi")._GetString;
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";

            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;
            v_navigasyon.OnGuncelleClicked += Navigasyon_OnGuncelleClicked;

            e_arama.TextChanged += E_arama_TextChanged;

            lv_liste.ItemSelected += Lv_liste_ItemSelected;
            // Captured by the template lambda below, so every cell gets the value read once at
            // construction; later parameter changes need a new page.
            Boolean OzetTablodanOku = false;
            if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_CARI_HESAP_HAREKETLERI_OZET")._GetBoolean)
            {
                OzetTablodanOku = true;
            }

            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                // Each cell gets a fixed 1900–2050 range, wide enough to cover all movements
                // regardless of the range later picked in the popup.
                return new RaporKasaDurumCell(new DateTime(1900, 1, 1), new DateTime(2050, 12, 31), OzetTablodanOku);

            });

            RaporOlustur();
        }

        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return;

            // The selected row is cast to KasaListItem (a Kasa) to read the code and currency, so
            // list items must be KasaListItem instances; both are kept in fields for the date-range
            // callback that fires later.
            kas_kod = ((KasaListItem)e.SelectedItem).kas_kod;
            doviz_cinsi = ((KasaListItem)e.SelectedItem).kas_doviz_cinsi;

            // Start and end both default to today at midnight, so an untouched popup asks for a
            // single day.
            RaporBaslangicBitisTarihiSecimi secimview = new RaporBaslangicBitisTarihiSecimi(
                this,
                anayapi,
                enum_tarih_cinsi.Gun,
                new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day),
                new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day));

            Popup = secimview;

            secimview.OnRaporBaslangicBitisTarihiSelected += Secimview_OnRaporBaslangicBitisTarihiSelected;
            secimview.OnOpenPopup += Secimview_OnOpenPopup;
            secimview.OnClosePopup += Secimview_OnClosePopup;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();

            // Clearing the selection lets the same row be tapped again; it also re-raises
            // ItemSelected with null, which the check at the top ignores.
            lv_liste.SelectedItem = null;

        }

        private void Secimview_OnClosePopup()
        {
            Popup = null;
        }

        private void Secimview_OnOpenPopup(PopupGorunumBase view)
        {
            Popup = view;
        }

        private void Secimview_OnRaporBaslangicBitisTarihiSelected(RaporBaslangicBitisTarihiSecimi sender, DateTime baslangic, DateTime bitis)
        {
            List<CariHesapEkstre> ch_ekstre = new List<CariHesapEkstre>();
            // When movements are synced locally the statement comes from SQLite; otherwise it is
            // fetched from the server; a service check failure leaves an empty statement that is
            // still opened, while a request failure shows an error instead.
            if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_CARI_HESAP_HAREKETLERI")._GetBoolean)
            {
                ch_ekstre = CariHesapHareketleriSqlite.GetCariHesapEkstre(
                    kas_kod, enum_cha_cari_cins.KASA_HESABI, "0",
                    baslangic, bitis);
            }
            else
            {
                // The statement is requested only when the service check succeeds; any other
                // result skips the request and opens the statement with the empty list.
                servis_kontrolu = new ServisKontrolu(31067);

                if (servis_kontrolu.Sonuc == enum_servis_kontrol_sonuc.BASARILI)
                {
                    try
                    {
                        ch_ekstre = CariHesapHareketleriRestclient.GetCariHesapEkstre(servis_kontrolu.ServisAdresi,
                        AppBase._FirmaID, AppBase._KullaniciAdi, AppBase._Sifre,
                        kas_kod, enum_cha_cari_cins.KASA_HESABI, "0",
                        baslangic, bitis);
                    }
                    catch (Exception ex)
                    {
                        // Returning here means no statement page is pushed after a request
                        // exception.
                        HataGoster(v_navigasyon.BaslikText, ex.Message);
                        return;
                    }
                }
            }

            RaporEkstre page = new RaporEkstre(ch_ekstre, kas_kod, doviz_cinsi);
            Navigation.PushAsync(page, false);

        }
        public void RaporOlustur()
        {
            // The view is reset before reloading so it never keeps pointing at a filtered list
            // built from the old data.
            _listitems = null;
            _listitems_hepsi = KasaSqlite.GetKasaGenelList(
                enum_kas_tip.TUMU,
                -1,
                AppBase.KullaniciParametreleri._GetParametre("RaporKasaDurumGorebilecegiKasalar")._GetString);

            _listitems = _listitems_hepsi;


            EkranGuncelle();
        }

        private void E_arama_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Upper-casing both sides makes matching case-insensitive. Below two characters the
            // full list is restored, but only when the counts differ. For example, deleting back
            // from "AB", which showed 3 of 10 items, to "A" rebinds all 10, while typing the first
            // letter into an unfiltered list does nothing.
            _arama_text = e_arama.Text.ToUpper();

            if (_listitems_hepsi != null)
            {
                if (_arama_text.Length < 2)
                {
                    if (_listitems.Count != _listitems_hepsi.Count)
                    {
                        _listitems = _listitems_hepsi;
                        EkranGuncelle();
                    }
                    return;
                }

                _listitems = null;
                // A new list is built instead of clearing the old one, because _listitems may be
                // the same object as _listitems_hepsi.
                _listitems = new List<KasaListItem>();

                foreach (KasaListItem mdl in _listitems_hepsi)
                {
                    // An item is kept if either its code or its name contains the search text.
                    if (mdl.kas_kod.ToUpper().Contains(_arama_text) || mdl.kas_isim.ToUpper().Contains(_arama_text))
                        _listitems.Add(mdl);
                }
                EkranGuncelle();

            }


        }
        public void EkranGuncelle()
        {
            // Assigning null first forces the ListView to rebind even when _listitems is the same
            // reference as before.
            lv_liste.ItemsSource = null;
            lv_liste.ItemsSource = _listitems;
        }
        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }
        /// <summary>
        /// Always returns true, so the system never pops the page on its own. With no popup the
        /// page closes through Kapat; otherwise Popup is cleared only when _Hide reports success.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (Popup == null)
            {
                Kapat();
            }
            else
            {
                if (Popup._Hide())
                {
                    Popup = null;
                }
            }
            return true;
        }

        private void Kapat()
        {
            Navigation.PopAsync();
        }
        public void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();

            Popup = null;
            GC.Collect();
        }
        public void HataGoster(String baslik, String text)
        {
            // Any loading indicator is hidden first so that the alert is not left behind it.
            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        private double width;
        private double height;
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // The page size is cached so the list is rebound only on a real size change, not on
            // every allocation pass.
            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;

                EkranGuncelle();
            }

        }
        private void Navigasyon_OnGuncelleClicked()
        {
            // The toolbar update runs all three steps: sending documents, syncing and refreshing
            // parameters.
            GuncellemeCalistir(true, true, true);
        }

        private void GuncellemeCalistir(Boolean EvrakGonder, Boolean SenkronizeEt, Boolean ParametreGuncelle)
        {
            Guncelleme guncelleme = new Guncelleme(this, anayapi, null);
            guncelleme.OnGuncellemeBitti += Guncelleme_OnGuncellemeBitti;
            guncelleme.StartGuncelleme(EvrakGonder, SenkronizeEt, ParametreGuncelle);
        }

        private void Guncelleme_OnGuncellemeBitti(Boolean LisansHatasi)
        {
            // Clearing the search text triggers E_arama_TextChanged, and RaporOlustur then reloads
            // the full list from the freshly synced data.
            e_arama.Text = "";
            RaporOlustur();
        }

        #endregion
    }
}
