/*
 * Shows a statement list handed in by the caller; the page loads no data itself. Each row's cell
 * is built with the account code and currency it was given. The back button closes an open popup
 * first, and otherwise leaves the page.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.CariHesapHareket;
// using Fenvelia.Mikro.Erisim; (names no namespace of the tree)
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class RaporEkstre : ContentPage
    {
        /// <summary>
        /// This is the list the caller passed in, shown as is; the page never filters or reloads
        /// it.
        /// </summary>
        List<CariHesapEkstre> _listitems = null;
        public PopupGorunumBase Popup = null;

        double width = 0;
        double height = 0;

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            System.GC.Collect();
        }
        public RaporEkstre(List<CariHesapEkstre> ekstre,string hesap_kodu, int doviz_cinsi)
        {
            _listitems = ekstre;

            InitializeComponent();

            // The update button is hidden because this page has nothing to refresh.
            v_navigasyon.GuncellemeGoster = false;

            v_navigasyon.BaslikText = "Ekstre";
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";

            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;

            lv_liste.ItemSelected += Lv_liste_ItemSelected;

            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                // Each cell receives the account code and currency, which the cell may use for
                // display.
                return new RaporEkstreCell(hesap_kodu,doviz_cinsi);
            });

            EkranGuncelle();
        }

        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The handler runs again with null after the selection is cleared below, so it returns
            // early then.
            if (e.SelectedItem == null)
                return;


          
            // Selection is cleared so a tapped row does not stay highlighted; tapping a row has no
            // other effect.
            lv_liste.SelectedItem = null;
        }

       
        public void EkranGuncelle()
        {
            // Setting null first forces a rebind even when the same list is assigned again.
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
            // _Hide returns true, and true is always returned so default back handling is skipped.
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
            System.GC.Collect();
        }


        public void HataGoster(string baslik, string text)
        {

            Acr.UserDialogs.UserDialogs.Instance.HideLoading();

            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // The list is rebound only when the width or height actually changes.
            if (this.width == width && this.height == height)
                return;

            this.width = width;
            this.height = height;

            EkranGuncelle();
        }
       
    }
}
