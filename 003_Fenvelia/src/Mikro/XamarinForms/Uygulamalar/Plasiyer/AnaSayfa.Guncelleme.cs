/*
 * Salesperson main-page logic that starts background update jobs and reacts when they finish,
 * shows the customer of today's active visit in the navigation bar, and handles popups, resizing
 * and menu choices. Each update runner is built with this page and the root layout, subscribed to
 * its completion event, then started with the same three flags. Only the general update's
 * completion handler does work: it runs whatever follow-up action the page queued in its
 * GuncellemeSonrasi fields, then clears it. Visit detection depends on a file whose name is built
 * from the firm, the user and the current date.
 */
using System;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class AnaSayfa : global::Xamarin.Forms.ContentPage
    {
        void GuncellemeCalistir(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle)
        {
            Guncelleme guncelleme = new Guncelleme(this, anayapi, null);
            guncelleme.OnGuncellemeBitti += Guncelleme_OnGuncellemeBitti;
            guncelleme.StartGuncelleme(EvrakGonder, SenkronizeEt, ParametreGuncelle);
        }

        void StokFotografGuncellemeCalistir(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle)
        {
            StokFotografGuncelleme guncelleme = new StokFotografGuncelleme(this, anayapi);
            guncelleme.OnGuncellemeBitti += Stok_fotograf_guncelleme_OnGuncellemeBitti;
            guncelleme.StartGuncelleme(EvrakGonder, SenkronizeEt, ParametreGuncelle);
        }
        void Stok_fotograf_guncelleme_OnGuncellemeBitti()
        {
        }

        void FormDosyalariGuncellemeCalistir(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle)
        {
            FormDosyasiGuncelleme guncelleme = new FormDosyasiGuncelleme(this, anayapi);
            guncelleme.OnGuncellemeBitti += Form_Dosyasi_guncelleme_OnGuncellemeBitti;
            guncelleme.StartGuncelleme(EvrakGonder, SenkronizeEt, ParametreGuncelle);
        }
        void Form_Dosyasi_guncelleme_OnGuncellemeBitti()
        {
        }

        /// <summary>
        /// On a license error the page logs out through CikisYap, but it still refreshes the screen
        /// and runs any queued follow-up afterwards.
        /// </summary>
        void Guncelleme_OnGuncellemeBitti(bool LisansHatasi)
        {
            if (LisansHatasi == true)
                CikisYap();
            EkranGuncelle();
            if (GuncellemeSonrasiIslem != null)
            {
                // An action name not listed here matches no case and is simply cleared below.
                switch (GuncellemeSonrasiIslem)
                {
                    case "StokDetayiAc":
                        StokDetayiAc();
                        break;
                    case "CariDetayiAc":
                        CariDetayiAc();
                        break;
                    case "EvrakAc":
                        EvrakDetayAc(GuncellemeSonrasiEvrakTipi, GuncellemeSonrasiVerilenTeklifMi, SatisKontrolluIadeAlisFaturasiMi, RafTransferiMi);
                        break;
                    case "RaporAc":
                        RaporAc(GuncellemeSonrasiHangiRapor);
                        break;
                }
            }
            // Only the action name and the report name are reset, so a queued action runs once;
            // the document-type flags keep their values.
            GuncellemeSonrasiIslem = null;
            GuncellemeSonrasiHangiRapor = null;
        }
        /// <summary>
        /// Builds the same per-day file name as ZiyaretKontrolu, with month and day not
        /// zero-padded, so a visit file from an earlier day no longer counts as active.
        /// </summary>
        bool AktifZiyaretVarMi()
        {
            string ziyaret_dosyasi = "ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + ".zyr";
            if (System.IO.File.Exists(AppBase.FenveliaPlatformTools.GetFileNameWithPath(ziyaret_dosyasi)) == true)
            {
                return true;
            }
            return false;
        }
        void ZiyaretKontrolu()
        {
            // Any exception, such as a customer code with no matching record or an unreadable
            // file, is swallowed and leaves the previous visit text unchanged.
            try
            {
                string ziyaret_dosyasi = "ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + ".zyr";
                if (System.IO.File.Exists(AppBase.FenveliaPlatformTools.GetFileNameWithPath(ziyaret_dosyasi)) == true)
                {
                    System.IO.FileStream fs = new System.IO.FileStream(AppBase.FenveliaPlatformTools.GetFileNameWithPath(ziyaret_dosyasi), System.IO.FileMode.Open);
                    Temsilciler.Ziyaret shipment = Temsilciler.Ziyaret.ReadFromStream(fs);
                    fs.Close();
                    fs.Dispose();

                    bool AdresNolararaGitsinMi = false;
                    // A parameter value of 1 makes the customer lookup go by address number rather
                    // than by plain customer card.
                    if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
                        AdresNolararaGitsinMi = true;
                    CariHesaplar.Cari cari = CariHesaplar.CariSqlite.GetCariByCariKod(shipment.zyrt_Cari_Kodu, AdresNolararaGitsinMi, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
                    shipment = null;

                    string tam_unvan = cari.cari_unvan1 + " " + cari.cari_unvan2;
                    // The title is cut at its second space: "Ada Market" plus "Ltd" gives "Ada
                    // Market Ltd", with spaces at 3 and 10, so "Ada Market" is shown. With a
                    // single space the second search returns -1 and the full title is used.
                    int index = tam_unvan.IndexOf(' ', 0);
                    index = tam_unvan.IndexOf(' ', index + 1);
                    if (index > 0)
                    {
                        v_navigasyon.ZiyaretBilgisiText = AppResource.anamenu_aktif_ziyaret + " : " + tam_unvan.Substring(0, index);
                    }
                    else
                    {
                        v_navigasyon.ZiyaretBilgisiText = AppResource.anamenu_aktif_ziyaret + " : " + tam_unvan;
                    }
                }
                else
                {
                    // Without today's visit file the navigation bar shows no visit.
                    v_navigasyon.ZiyaretBilgisiText = "";
                }
            }
            catch
            {

            }
        }

        void HataGoster(string baslik, string text)
        {
            // The loading overlay is hidden first so the alert is not shown beneath it.
            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
        public void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();

            Popup = null;
            GC.Collect();
        }
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The page keeps its last size in fields, so the screen is redrawn only when the width
            // or height really changes, not on every layout pass.
            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;
                EkranGuncelle(); //explicit resize
            }
        }
        async void MenuSecimTiklandi(Gorunumler.Secim.MenuSecimi sender, Gorunumler.Parcalar.MenuSecenek selected)
        {
            if (sender != null)
            {
                // The menu was added to the root layout as a child, so removing it closes it and
                // clears the open popup reference.
                anayapi.Children.Remove(sender);
                Popup = null;
            }
            switch (selected._Tag)
            {
                case "barkod_klavye":
                    s_barkod_okuma_alani.IsVisible = true;
                    BarkodFocus();
                    break;
                // The camera choice has no action in this handler.
                case "barkod_kamera":
                    break;
            }
            try
            {
                // Disposal sits in a try block so that a failure while disposing the menu is
                // ignored.
                sender.Dispose();
                sender = null;
                GC.Collect();
            }
            catch 
            { 
            }
        }
    }
}
