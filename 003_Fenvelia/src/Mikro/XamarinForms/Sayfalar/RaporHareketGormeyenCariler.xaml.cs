/*
 * Lists current accounts with no movements, read from local SQLite for the CariPersonelKodu
 * parameter. The list can be filtered by code or by the first title line. A search needs at least
 * two characters; shorter text restores the full list. The update button runs Guncelleme, then
 * clears the search and reloads. The Popup field lets the back button close an open popup before
 * leaving the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvelia.Mikro.Rapor.HareketsizCariler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class RaporHareketGormeyenCariler : ContentPage
    {
        /// <summary>
        /// _listitems_hepsi keeps the last loaded result; _listitems is the displayed list, which
        /// is either that same list or a filtered copy.
        /// </summary>
        List<RaporHareketsizCariler> _listitems_hepsi = null;
        List<RaporHareketsizCariler> _listitems = null;
        public PopupGorunumBase Popup = null;
        string _arama_text = "";

        double width = 0;
        double height = 0;

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            GC.Collect();
        }
        public RaporHareketGormeyenCariler()
        {
            InitializeComponent();

            v_navigasyon.GuncellemeGoster = true;

            v_navigasyon.BaslikText = AppResource.anamenu_hareket_gormeyen_cariler;
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";

            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;
            v_navigasyon.OnGuncelleClicked += Navigasyon_OnGuncelleClicked;

            
            e_arama.TextChanged += E_arama_TextChanged;
            lv_liste.ItemSelected += Lv_liste_ItemSelected;

            lv_liste.HasUnevenRows = true;
            // Every row uses RaporHareketGormeyenCarilerCell and is sized by its own content,
            // because HasUnevenRows is set.
            lv_liste.ItemTemplate = new DataTemplate(() => {return new RaporHareketGormeyenCarilerCell(); });
            RaporOlustur();
        }

        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The handler runs again with null once the selection is cleared, so it returns early
            // then.
            if (e.SelectedItem == null)
                return;


            lv_liste.SelectedItem = null;
        }

        public void RaporOlustur()
        {
            _listitems = null;

            // The query is filtered by the user's CariPersonelKodu parameter value.
            _listitems = RaporHareketsizCarilerSqlite.GetHareketsizCariler(AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);

            // Both fields point to the same list after loading, so the search's count check treats
            // the list as unfiltered.
            _listitems_hepsi = _listitems;

            EkranGuncelle();
        }


        private void E_arama_TextChanged(object sender, TextChangedEventArgs e)
        {
            _arama_text = e_arama.Text.ToUpper();

            if (_listitems_hepsi == null)
            {
                return;
            }


            // Below two characters the full list returns. It is rebound only when the counts
            // differ: for example, 4 of 20 accounts shown gives 4 ≠ 20, so the list is reset.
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
            // A new list is built on each keystroke from the full list, so narrowing or widening
            // the text always starts from every account.
            _listitems = new List<RaporHareketsizCariler>();

            foreach (RaporHareketsizCariler s in _listitems_hepsi)
            {
                // A case-insensitive substring match is made on cari_kodu or cari_unvan1.
                if (s.cari_kodu.ToUpper().Contains(_arama_text) || s.cari_unvan1.ToUpper().Contains(_arama_text))
                {
                    _listitems.Add(s);
                }
            }
            

            EkranGuncelle();

        }

        public void EkranGuncelle()
        {
            // Setting null first makes the ListView rebind even when the same reference is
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
            // _Hide returns true, and the default back handling is always suppressed.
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
            {
                Popup.Dispose();
            }
            Popup = null;
            GC.Collect();
        }


        public void HataGoster(string baslik, string text)
        {

            Acr.UserDialogs.UserDialogs.Instance.HideLoading();

            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // The list is rebound only when the width or height actually changes, not on every
            // layout pass.
            if (this.width == width && this.height == height)
                return;

            this.width = width;
            this.height = height;

            EkranGuncelle();
        }

        private void Navigasyon_OnGuncelleClicked()
        {
            
            // The document send, sync and parameter update steps are all requested.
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
            // The search is cleared before reloading, so the new data is shown unfiltered.
            e_arama.Text = "";
            RaporOlustur();
        }
    }
}
