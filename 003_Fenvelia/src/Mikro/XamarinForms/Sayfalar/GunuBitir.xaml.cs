/*
 * Lets the user confirm a GunuBitir record, in the same way as the GuneBasla page but with the
 * Gunu_Bitirme_* parameters. The page shows its opening time, a parameter-driven message and a km
 * entry that can be hidden. The confirm button opens the offline records SQLite store just for the
 * call to GuneBaslaBitirSqlite.GunuBitir, passing the km text, the CariPersonelKodu parameter and
 * the note. On success it sets AppBase._Action to "servisbaslat" and pops the page; on failure it
 * shows an error and the page stays. Any exit goes through a confirmation dialog, except that a
 * hardware back press only hides an open popup.
 */
using Acr.UserDialogs;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class GunuBitir : ContentPage
    {
        /// <summary>
        /// Fixed when the page is built; later confirmation does not refresh the displayed time.
        /// </summary>
        DateTime Saat;
        public PopupGorunumBase Popup = null;
        double width = 0;
        double height = 0;

        public GunuBitir()
        {         
            InitializeComponent();

            v_navigasyon.GuncellemeGoster = false;
            v_navigasyon.BaslikText = AppResource.ziyaret_gunu_bitirme;
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
     
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;

            Saat = DateTime.Now;
            l_baslik_saat.Text = AppResource.genel_saat + " :";
            l_mesaj.Text = AppBase.KullaniciParametreleri._GetParametre("Gunu_Bitirme_Mesaji")._GetString;
            // No zero padding: 18:07:00 is displayed as 18:7:0.
            l_saat.Text = Saat.Hour.ToString() + ":" + Saat.Minute.ToString() + ":" + Saat.Second.ToString();

            b_onayla.Text = AppResource.ziyaret_gunu_bitir;

            // Because the entry is pre-filled, GunuBitir still receives "0" when
            // Gunu_Bitirme_Km_Sor hides the km row.
            e_arac_km.Text = "0";

            if (AppBase.KullaniciParametreleri._GetParametre("Gunu_Bitirme_Km_Sor")._GetBoolean == false)
            {
                s_arac_km.IsVisible = false;
            }          
            
            b_onayla.Clicked += B_onayla_Clicked;
        }

        private void B_onayla_Clicked(object sender, EventArgs e)
        {
            SqliteHelper db = new SqliteHelper();
            db.Open(AppBase.GetOfflineKayitlarDbPath(), false);
            // The store is opened per click and closed as soon as GunuBitir returns a result.
            bool Sonuc = GuneBaslaBitirSqlite.GunuBitir(
                db.GetConnection(),
                e_arac_km.Text,
                AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString,
                e_mesaj.Text);           
            db.Close();
            db.Dispose();
            db = null;

            if (Sonuc)
            {     
                // Sets the same "servisbaslat" action as the GuneBasla page does on success, then
                // leaves the page.
                AppBase._Action = "servisbaslat";
                Navigation.PopAsync();
            }
            else
            {
                HataGoster(AppResource.genel_hata, AppResource.genel_kayit_edilemedi);
            }
        }

        void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        /// <summary>
        /// The press is always reported as handled, so an open popup is hidden instead of the page
        /// leaving.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (Popup == null)
            {
                Kapat();
            }
            else
            {
                // When _Hide returns false the popup stays assigned, and the next back press tries
                // again.
                if (Popup._Hide())
                {
                    Popup = null;
                }
            }

            return true;
        }

        async void Kapat()
        {
            // The page leaves only when the yes button is chosen.
            if (await DisplayAlert(AppResource.genel_onay, AppResource.genel_cikis_yapmak_istiyor_musunuz, AppResource.genel_evet, AppResource.genel_vazgec))
            {
                CikisYap();
            }
        }

        private void CikisYap()
        {
            Navigation.PopAsync();
            System.GC.Collect();
        }

        public void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }

            Popup = null;
            System.GC.Collect();
        }

        public void HataGoster(string baslik, string text)
        {
            // Any loading overlay is dismissed before the unawaited error alert is shown.
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // The stored size is kept but not used for layout in this page.
            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            System.GC.Collect();
        }
    }
}
