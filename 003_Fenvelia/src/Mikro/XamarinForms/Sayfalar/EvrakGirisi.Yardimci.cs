/*
 * Helper members of the document-entry page: they build the autosave path, close the popup, run an
 * update and react when it ends, show errors, and redraw the page on resize. The update button
 * runs all three update steps. When the update finishes, a pending "kapat" request pops the page;
 * otherwise the whole screen is refreshed.
 */
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Interface;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using System;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisi : ContentPage
    {
        /// <summary>
        /// The beep of a refused scan; StokSepeteEkleme takes the same player from CrossSimpleAudioPlayer.Current.
        /// </summary>
        Plugin.SimpleAudioPlayer.ISimpleAudioPlayer player = Plugin.SimpleAudioPlayer.CrossSimpleAudioPlayer.Current;
        /// <summary>
        /// Whether the unified barcode picker is scanning for this page; then it is started again after each add.
        /// </summary>
        bool ScanditAcik;

        public string GetAutosaveFileNameWithPath()
        {
            string EvrakTip = ((int)(_evrak.evraktipi)).ToString();
            // One file per firm, user and document type, keyed by the enum's numeric value: firm
            // "F1", user "ali" and type value 3 give "F1_ali_3.xml".
            string filename = AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + EvrakTip + ".xml";
            return AppBase.FenveliaPlatformTools.GetFileNameWithPath(filename);
        }

        public void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();
            // Nulling after Dispose makes a repeated cancel skip the Dispose call.
            Popup = null;
            GC.Collect();
            return;
        }
        
        //Guncelleme butonu
        private void Navigasyon_OnGuncelleClicked()
        {
            this.GuncellemeCalistir(true, true, true);
        }

        public void GuncellemeCalistir(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle)
        {
            // Each run builds a new Guncelleme and subscribes to its end event.
            Guncelleme guncelleme = new Guncelleme(this, anayapi, null);
            guncelleme.OnGuncellemeBitti += Guncelleme_OnGuncellemeBitti;
            guncelleme.StartGuncelleme(EvrakGonder, SenkronizeEt, ParametreGuncelle);
        }

        private void Guncelleme_OnGuncellemeBitti(bool LisansHatasi)
        {
            if (GuncellemeSonrasiIslem == "kapat")
            {
                // The request is cleared so later updates only refresh the screen.
                GuncellemeSonrasiIslem = "";
                Navigation.PopAsync();
                GC.Collect();
            }
            else
            {
                EkranHepsiniGuncelle();
            }
        }

        public void HataGoster(string baslik, string text)
        {
            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            // DisplayAlert is not awaited, so BarkodFocus runs while the alert is still open.
            DisplayAlert(baslik, text, AppResource.genel_tamam);
            BarkodFocus();
            return;
        }
        
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (this.width != width || this.height != height)
            {
                // When Guncelle is false, the size is not stored and the flag is only set, so the
                // next allocation sees a changed size and redraws.
                if (Guncelle == true)
                {
                    this.width = width;
                    this.height = height;
                    PageInit();             //sayfa tekrar çiziliyor
                    EkranHepsiniGuncelle(); //sayfa tekrar çiziliyor
                }
                Guncelle = true;
            }
        }
        private Stream GetStreamFromFile(string filename)
        {
           // The platform's IReadAsset implementation is resolved through DependencyService on
           // every call.
           return DependencyService.Get<IReadAsset>().ReadStreamFromAsset(filename);            
        }
    }
}
