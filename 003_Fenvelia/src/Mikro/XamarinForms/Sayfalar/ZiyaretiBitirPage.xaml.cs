/*
 * Loads the current day's visit record from a file named from the firm ID, user name and date,
 * then hands it by reference to a ZiyaretiBitirView placed full-size in the anayapi layout. When
 * the page disappears, the view is removed and dropped. When it appears, a new view is built over
 * the same _ziyaret, refreshed and moved below the top bar. A back press asks for confirmation
 * before popping the page, unless a popup is open, in which case it tries to hide the popup
 * instead.
 */
using System;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZiyaretiBitirPage : ContentPage
    {
        public Gorunumler.Parcalar.PopupGorunumBase Popup;
        ZiyaretiBitirView ziyaretibitir_view;
        Temsilciler.Ziyaret _ziyaret;
        double width = 0;
        double height = 0;
        /// <summary>
        /// Starts false, so the first size change only sets it. Width and height stay 0, so the
        /// next allocation of any size counts as a change and refreshes the view.
        /// </summary>
        bool Guncelle;

        public ZiyaretiBitirPage()
        {
            Guncelle = false;

            InitializeComponent();

            v_navigasyon.GuncellemeGoster = false;
            v_navigasyon.BarkodGoster = false;
            v_navigasyon.BaslikText = AppResource.anamenu_ziyareti_bitir;
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;

            _ziyaret = new Temsilciler.Ziyaret();

            // Month and day are not zero-padded, so month 3 appears as "_3_" and not "_03_".
            string fn = "ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + ".zyr";
            // Any failure here, such as a missing file, is swallowed and the empty Ziyaret from
            // above stays in use. The end time is set only when the read succeeds.
            try
            {
                FileStream s = new FileStream(AppBase.FenveliaPlatformTools.GetFileNameWithPath(fn), FileMode.Open);
                _ziyaret = Temsilciler.Ziyaret.ReadFromStream(s);

                s.Close(); s.Dispose(); s = null;

                _ziyaret.zyrt_Bitis_Saati = DateTime.Now;
            }
            catch
            {
            }

            // Covers ReadFromStream returning null, so the view always gets a non-null record.
            if (_ziyaret == null)
                _ziyaret = new Temsilciler.Ziyaret();

            ziyaretibitir_view = new ZiyaretiBitirView(ref _ziyaret, false);
            AbsoluteLayout.SetLayoutBounds(ziyaretibitir_view, new Rectangle(0, 0, 1, 1)); AbsoluteLayout.SetLayoutFlags(ziyaretibitir_view, AbsoluteLayoutFlags.All);
            anayapi.Children.Add(ziyaretibitir_view);
        }

        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        protected override bool OnBackButtonPressed()
        {
            // With no popup, a back press goes to the exit confirmation. With a popup, it is
            // cleared only when _Hide returns true, so a failed hide keeps it for the next press.
            if (Popup == null)
                Kapat();
            else
            if (Popup._Hide())
                Popup = null;

            // Returning true stops the system's own back navigation; leaving the page goes only
            // through CikisYap.
            return true;
        }

        private async void Kapat()
        {
            // DisplayAlert yields true only for the "evet" button, so cancelling leaves the page
            // open.
            if (await DisplayAlert(AppResource.genel_onay, AppResource.genel_cikis_yapmak_istiyor_musunuz,
                       AppResource.genel_evet, AppResource.genel_vazgec))
            {
                CikisYap();
            }
        }

        private void CikisYap()
        {
            Navigation.PopAsync();
            GC.Collect();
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
            // Closes any loading indicator first so it does not sit over the error alert, which is
            // not awaited.
            UserDialogs.Instance.HideLoading();

            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // The stored size is updated only inside the Guncelle branch, so the skipped first
            // allocation is not recorded.
            if (this.width != width || this.height != height)
            {
                if (Guncelle)
                {
                    this.width = width;
                    this.height = height;

                    if (ziyaretibitir_view == null)
                        ziyaretibitir_view = new ZiyaretiBitirView(ref _ziyaret, false);

                    if (ziyaretibitir_view != null)
                        ziyaretibitir_view.EkranGuncelle();
                }

                Guncelle = true;
            }
            // Pushes the view below the top bar. This runs on every allocation that has a view,
            // including the first.
            double ustH = ust.Height;
            if (ziyaretibitir_view != null)
                ziyaretibitir_view.Margin = new Thickness(0, ustH, 0, 0);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // A new view is built when the page appears without one, over the same _ziyaret.
            if (ziyaretibitir_view == null)
                ziyaretibitir_view = new ZiyaretiBitirView(ref _ziyaret, false);
            if (!anayapi.Children.Contains(ziyaretibitir_view))
            {
                AbsoluteLayout.SetLayoutBounds(ziyaretibitir_view, new Rectangle(0, 0, 1, 1)); AbsoluteLayout.SetLayoutFlags(ziyaretibitir_view, AbsoluteLayoutFlags.All);
                anayapi.Children.Add(ziyaretibitir_view);
            }

            if (ziyaretibitir_view != null)
                ziyaretibitir_view.EkranGuncelle();

            double ustH = ust.Height;
            // ziyaretibitir_view is non-null here because it is created above when missing.
            ziyaretibitir_view.Margin = new Thickness(0, ustH, 0, 0);
        }

        protected override void OnDisappearing()
        {
            try
            {
                // Clearing the field makes OnAppearing build a new view the next time the page is
                // shown.
                if (ziyaretibitir_view != null)
                    anayapi.Children.Remove(ziyaretibitir_view);
                ziyaretibitir_view = null;
            }
            catch { }

            base.OnDisappearing();

            GC.Collect();
        }
    }
}
