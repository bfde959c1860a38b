/*
 * Shows a searchable list of banks read from local SQLite storage. Selecting a bank opens a popup
 * that asks for a date range. The bank's statement is then loaded, either from the local SQLite
 * table or from a REST service depending on a sync parameter, and shown on a pushed RaporEkstre
 * page. The Popup field tracks the open popup so the back button closes it before the page. The
 * update button runs Guncelleme, then clears the search and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvelia.Mikro.Bankalar;
// using Fenvelia.Mikro.CariHesap; (names no namespace of the tree)
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.Enumler;
// using Fenvelia.Mikro.Erisim; (names no namespace of the tree)
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.Senkronizasyon;
// using Fenvelia.Mikro.Sifredegistir; (names no namespace of the tree)
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class RaporBankaDurum : ContentPage
    {
        /// <summary>
        /// _listitems_hepsi holds the full result of the last RaporOlustur; _listitems is what the
        /// ListView shows, which is either the same list or a filtered copy built by the search.
        /// </summary>
        List<BankaListItem> _listitems_hepsi = null;
        List<BankaListItem> _listitems = null;
        private ServisKontrolu servis_kontrolu = null;
        /// <summary>
        /// While this is non-null, OnBackButtonPressed hides the popup instead of leaving the page.
        /// </summary>
        public PopupGorunumBase Popup = null;
        string _arama_text = "";
        private string _cari_grupnolari;
        /// <summary>
        /// ban_kod and doviz_cinsi are saved when a bank is tapped, because the date-range callback
        /// only carries the dates and still needs the bank.
        /// </summary>
        string ban_kod;
        int doviz_cinsi;

        /// <summary>
        /// Last size seen by OnSizeAllocated; starting at 0 means the first real allocation always
        /// rebinds the list.
        /// </summary>
        double width = 0;
        double height = 0;

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            GC.Collect();
        }
        public RaporBankaDurum(string cari_grupnolari)
        {
            _cari_grupnolari = cari_grupnolari;

            InitializeComponent();

            v_navigasyon.GuncellemeGoster = true;
           
            v_navigasyon.BaslikText = AppBase.KullaniciParametreleri._GetParametre("RaporIsimBankaDurumAnalizi")._GetString;
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";

            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;
            v_navigasyon.OnGuncelleClicked += Navigasyon_OnGuncelleClicked;

            e_arama.TextChanged += E_arama_TextChanged;
            lv_liste.ItemSelected += Lv_liste_ItemSelected;

            Boolean OzetTablodanOku = false;
            // Each cell is told whether to read from the summary table; this is true only when the
            // summary sync parameter is set.
            if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_CARI_HESAP_HAREKETLERI_OZET")._GetBoolean)
            {
                OzetTablodanOku = true;
            }

            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                // Cells get a fixed range from 1 Jan 1900 to 31 Dec 2050, so each row covers the
                // whole history rather than the range picked later.
                return new RaporBankaDurumCell(_cari_grupnolari, new DateTime(1900,1,1),new DateTime(2050,12,31), OzetTablodanOku);
            });

            // The list is built only after ItemTemplate is set, so the first binding already uses
            // the custom cell.
            RaporOlustur();
        }

        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection at the end of this handler raises ItemSelected again with
            // null; returning here stops the popup from opening a second time.
            if (e.SelectedItem == null)
                return;

            
            ban_kod = ((Banka)e.SelectedItem).ban_kod;
            
            doviz_cinsi=((Banka)e.SelectedItem).ban_doviz_cinsi;


            // Both start and end default to today's date with no time part.
            RaporBaslangicBitisTarihiSecimi view = new RaporBaslangicBitisTarihiSecimi(this, anayapi, enum_tarih_cinsi.tarih, new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day), new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day));

            Popup = view;
            view.OnRaporBaslangicBitisTarihiSelected += Secimview_OnRaporBaslangicBitisTarihiSelected;
            view.OnOpenPopup += Secimview_OnOpenPopup;
            view.OnClosePopup += Secimview_OnClosePopup;
            view.OnCancel += Popup_OnCancel;
            view.Show();

           

            // Clearing the selection lets the same bank be tapped again.
            lv_liste.SelectedItem = null;
        }

        private void Secimview_OnRaporBaslangicBitisTarihiSelected(RaporBaslangicBitisTarihiSecimi sender, DateTime baslangic, DateTime bitis)
        {
            // Starts as an empty list so the statement page always gets a list, even when the
            // service check fails.
            List<CariHesapEkstre> ekstre = new List<CariHesapEkstre>();
            // When statement movements are synced, the statement is read locally; otherwise it
            // comes from the remote service.
            if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_CARI_HESAP_HAREKETLERI")._GetBoolean)
            {

                ekstre = CariHesapHareketleriSqlite.GetCariHesapEkstre(ban_kod, enum_cha_cari_cins.Banka, _cari_grupnolari, baslangic, bitis);
            }
            else
            {
                // Only a Tamam result leads to the REST call; any other result leaves ekstre empty
                // and an empty statement page still opens.
                servis_kontrolu = new ServisKontrolu(31067);
                if (servis_kontrolu.Sonuc == enum_servis_kontrol_sonuc.Tamam)
                {
                    try
                    {
                        ekstre = CariHesapHareketleri.CariHesapHareketleriRestclient.GetCariHesapEkstre(servis_kontrolu.ServisAdresi, AppBase._FirmaID, AppBase._KullaniciAdi, AppBase._Sifre, ban_kod, enum_cha_cari_cins.Banka, _cari_grupnolari, baslangic, bitis);
                    }
                    catch (Exception ex)
                    {
                        // A failed REST call shows the error under the page title and returns
                        // without opening the statement page.
                        HataGoster(v_navigasyon.BaslikText, ex.Message);
                        return;
                    }

                }
            }

            // The bank code and currency are passed on for the statement cells.
            RaporEkstre page = new RaporEkstre(ekstre, ban_kod, doviz_cinsi);
            Navigation.PushAsync(page, false);

        }

        private void Secimview_OnClosePopup()
        {
            Popup = null;
        }

        private void Secimview_OnOpenPopup(PopupGorunumBase view)
        {
            Popup = view;
        }

        public void RaporOlustur()
        {
            _listitems = null;

            // -1, -1 and the RaporBankaDurumGorebilecegiBankalar parameter string are passed
            // straight to the local bank query.
            _listitems_hepsi = BankaSqlite.GetBankaGenelList(-1, -1, AppBase.KullaniciParametreleri._GetParametre("RaporBankaDurumGorebilecegiBankalar")._GetString);

           // Both fields now point to the same list, so the search's count check sees them as
           // equal until a filter builds a new list.
           _listitems = _listitems_hepsi;

           EkranGuncelle();

        }

        
        private void E_arama_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The text is upper-cased, and the code and name are upper-cased too, so matching
            // ignores case.
            _arama_text = e_arama.Text.ToUpper();

            if (_listitems_hepsi == null)
            {
                return;
            }


            // Below two characters the full list comes back, but the list is only rebound when it
            // was filtered. For example, 3 of 10 banks shown means 3 ≠ 10, so the list is reset.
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
            // A new list is built on each keystroke from the full list, so _listitems_hepsi is
            // never changed. For example, typing "ZIR" after "ZI" scans all banks again.
            _listitems = new List<BankaListItem>();

            foreach (BankaListItem s in _listitems_hepsi)
            {
                // A bank matches when the text appears anywhere in its code or its name.
                if (s.ban_kod.ToUpper().Contains(_arama_text) || s.ban_ismi.ToUpper().Contains(_arama_text))
                {
                    _listitems.Add(s);
                }
            }

            EkranGuncelle();

        }

        public void EkranGuncelle()
        {
            // Setting null first makes the ListView rebind even when the same list reference is
            // assigned again.
            lv_liste.ItemsSource = null;
            lv_liste.ItemsSource = _listitems;
        }
       

        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        protected override bool OnBackButtonPressed()
        {
            // With no popup the page closes; otherwise the popup reference is dropped only if
            // _Hide returns true.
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
            // Returning true always suppresses the platform's default back handling.
            return true;
        }

        private void Kapat()
        {
            Navigation.PopAsync();
        }
        public void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }
            Popup = null;
            GC.Collect();
        }


        public void HataGoster(string baslik, string text)
        {

            // Any loading indicator is hidden before the alert so it does not stay over the
            // dialog.
            Acr.UserDialogs.UserDialogs.Instance.HideLoading();

            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // OnSizeAllocated can fire many times; the list is rebound only when the width or
            // height actually changes.
            if (this.width == width && this.height == height)
                return;

            this.width = width;
            this.height = height;

            EkranGuncelle();
        }

        private void Navigasyon_OnGuncelleClicked()
        {
            
            GuncellemeCalistir(true, true, true);
        }
        private void GuncellemeCalistir(Boolean EvrakGonder, Boolean SenkronizeEt, Boolean ParametreGuncelle)
        {

            // The page and its anayapi layout are passed so the update can show its progress on
            // this page.
            Guncelleme guncelleme = new Guncelleme(this, anayapi, null);
            guncelleme.OnGuncellemeBitti += Guncelleme_OnGuncellemeBitti;
            guncelleme.StartGuncelleme(EvrakGonder, SenkronizeEt, ParametreGuncelle);
        }
        private void Guncelleme_OnGuncellemeBitti(Boolean LisansHatasi)
        {
            // Clearing the search first means the rebuilt list appears unfiltered.
            e_arama.Text = "";
            RaporOlustur();
        }
    }
}
