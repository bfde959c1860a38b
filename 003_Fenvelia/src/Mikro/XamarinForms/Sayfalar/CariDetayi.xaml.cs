/*
 * Shows the details of one customer account as a six-page horizontal carousel whose pages are
 * sub-views sharing `_caridetaybilgileri`. The constructor seeds that object with user parameters
 * and a statement date range. Appearing, picking a statement date, or finishing a sync calls
 * `CariDetayGuncelle`, which shows a loading dialog and starts a `CariDetayOlusturTask` on a
 * background thread. When the task reports completion, the handler moves to the main thread, takes
 * the returned data, rebuilds the carousel in `PageInit` and refreshes every page.
 * `OnDisappearing` drops the pages so the next appearance builds them again, and `_aktiftab`
 * carries the selected page across rebuilds.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Fenvelia.Mikro.CariHesaplar;
using CarouselView.FormsPlugin.Abstractions;
using System.Collections.ObjectModel;
using Fenvelia.Mikro.Utility;
using Acr.UserDialogs;
using System.Threading.Tasks;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using System.Linq;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class CariDetayi : ContentPage
    {
        /// <summary>
        /// Carousel items. `PageInit` creates this anew on each rebuild, and `OnDisappearing`
        /// clears it and sets it to null.
        /// </summary>
        ObservableCollection<View> MyItemsSource;
        CarouselViewControl _cv_controler;
        /// <summary>
        /// Open popup, if any. The back button hides this before it offers to close the page, and
        /// `Popup_OnCancel` disposes it.
        /// </summary>
        public PopupGorunumBase Popup;

        /// <summary>
        /// Carousel index in `PageInit`'s add order: 0 addresses, 1 contacts, 2 previous orders, 3
        /// summary, 4 statement, 5 collections. `PageInit` restores it after each rebuild.
        /// </summary>
        int _aktiftab;
        public CariDetayBilgileri _caridetaybilgileri;

        /// <summary>
        /// Each refresh replaces this with a fresh task instance.
        /// </summary>
        CariDetayOlusturTask task;
        /// <summary>
        /// The two pickers are never shown. `Focus()` in `CariEkstreBaslangicTarihiAc` /
        /// `CariEkstreBitisTarihiAc` opens their platform dialog.
        /// </summary>
        DatePicker dp_baslangic_tarihi;
        DatePicker dp_bitis_tarihi;

        CariDetayiAdresler adresler_view;
        CariDetayiYetkililer yetkililer_view;
        CariDetayiOncekiSiparisler oncekisiparisler_view;
        CariDetayiOzet ozet_view;
        CariDetayiEkstreYeni ekstre_view;
        CariDetayiYapilacakTahsilatlar yapilacaktahsilatlar_view;

        bool Guncelle;
        /// <summary>
        /// Stays true until `PageInit` has assigned the carousel's items and position, so position
        /// events raised during that first build do not overwrite `_aktiftab`. `OnDisappearing`
        /// sets it back to true.
        /// </summary>
        bool IlkGiris;

        /// <summary>
        /// The constructor only prepares parameters and empty controls. Carousel items appear after
        /// `OnAppearing` triggers the first data load and `PageInit` runs.
        /// </summary>
        public CariDetayi(Cari cari)
        {
            Guncelle = false;
            IlkGiris = true;

            InitializeComponent();
            // Index 3 is `ozet_view`'s slot in `PageInit`'s add order.
            _aktiftab = 3; // ÖZET SEKMESİ DEFAULT
            _caridetaybilgileri = new CariDetayBilgileri(AppBase._doviz_cinsi_tanimlari, AppBase._ana_doviz_cinsi);
            _caridetaybilgileri.cari = cari;
            // Visibility rights are loaded before the date, firm and branch values below are set.
            CariDetayBilgileriParametreGuncelle();
            ZamanAraligi zamanaraligi = new ZamanAraligi(enum_zaman_araligi.HepsiZamaninda);
            _caridetaybilgileri.Parametreler.cari_ekstre_baslangic_tarihi = zamanaraligi.Baslangic;
            // The statement ends on 31 December of the current year, even if that lies in the
            // future. It starts at the start of the `HepsiZamaninda` range.
            _caridetaybilgileri.Parametreler.cari_ekstre_bitis_tarihi = new DateTime(DateTime.Now.Year, 12, 31);
            _caridetaybilgileri.Parametreler.FirmaNo = AppBase.KullaniciParametreleri._GetParametre("CariDetayVarsayilanFirmaNo")._GetInt;
            _caridetaybilgileri.Parametreler.SubeNo = AppBase.KullaniciParametreleri._GetParametre("CariDetayVarsayilanSubeNo")._GetInt;
            _caridetaybilgileri.Parametreler.SorumlulukMerkeziDetayli = false;
            _caridetaybilgileri.Parametreler.SorumlulukMerkeziKodu = AppBase.KullaniciParametreleri._GetParametre("CariDetayVarsayilanSorumlulukMerkezi")._GetString;
            // A non-empty responsibility-centre code switches on detailed filtering. An empty code
            // leaves it false.
            if (_caridetaybilgileri.Parametreler.SorumlulukMerkeziKodu != "")
            {
                _caridetaybilgileri.Parametreler.SorumlulukMerkeziDetayli = true;
            }

            v_navigasyon.GuncellemeGoster = true;
            v_navigasyon.BaslikText = AppResource.anamenu_cari_bilgileri;
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
            v_navigasyon.OnGeriClicked += V_navigasyon_OnGeriClicked;
            v_navigasyon.OnGuncelleClicked += V_navigasyon_OnGuncelleClicked;

            #region TARİHLERDE KULLANILAN TAKVİM DATEPICKERİ
            dp_baslangic_tarihi = new DatePicker() { IsVisible = false };
            dp_bitis_tarihi = new DatePicker() { IsVisible = false };
            dp_baslangic_tarihi.DateSelected += Dp_baslangic_tarihi_DateSelected;
            dp_bitis_tarihi.DateSelected += Dp_bitis_tarihi_DateSelected;
            anayapi.Children.Add(dp_baslangic_tarihi);
            anayapi.Children.Add(dp_bitis_tarihi);
            #endregion

            #region CAROUSEL VIEW EKLENMESİ
            if (_cv_controler != null)
                anayapi.Children.Remove(_cv_controler);
            _cv_controler = new CarouselViewControl
            {
                ShowArrows = false,
                ShowIndicators = true,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = CarouselViewOrientation.Horizontal
            };
            _cv_controler.PositionSelected += _cv_controler_PositionSelected;
            // The carousel fills the whole absolute layout, proportional bounds 0,0,1,1, except a
            // 60-unit band kept free at the top.
            _cv_controler.Margin = new Thickness(0, 60, 0, 0);
            AbsoluteLayout.SetLayoutBounds(_cv_controler, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(_cv_controler, AbsoluteLayoutFlags.All);
            anayapi.Children.Add(_cv_controler);
            #endregion
        }



        /// <summary>
        /// A picked end date is applied and reloaded only when the user has the statement right.
        /// Otherwise the pick is ignored and no refresh runs.
        /// </summary>
        private void Dp_bitis_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            if (_caridetaybilgileri.Parametreler.cari_ekstre_goster)
            {
                _caridetaybilgileri.Parametreler.cari_ekstre_bitis_tarihi = e.NewDate;
                CariDetayGuncelle();
            }
        }

        /// <summary>
        /// The handler is detached while `Date` is set, so preloading the current value does not
        /// itself trigger a reload. It is reattached before the dialog opens.
        /// </summary>
        public void CariEkstreBaslangicTarihiAc()
        {
            dp_baslangic_tarihi.DateSelected -= Dp_baslangic_tarihi_DateSelected;
            dp_baslangic_tarihi.Date = _caridetaybilgileri.Parametreler.cari_ekstre_baslangic_tarihi;
            dp_baslangic_tarihi.DateSelected += Dp_baslangic_tarihi_DateSelected;
            dp_baslangic_tarihi.Focus();
        }

        public void CariEkstreBitisTarihiAc()
        {
            dp_bitis_tarihi.DateSelected -= Dp_bitis_tarihi_DateSelected;
            dp_bitis_tarihi.Date = _caridetaybilgileri.Parametreler.cari_ekstre_bitis_tarihi;
            dp_bitis_tarihi.DateSelected += Dp_bitis_tarihi_DateSelected;
            dp_bitis_tarihi.Focus();
        }

        private void Dp_baslangic_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            if (_caridetaybilgileri.Parametreler.cari_ekstre_goster)
            {
                _caridetaybilgileri.Parametreler.cari_ekstre_baslangic_tarihi = e.NewDate;
                CariDetayGuncelle();
            }
        }

        /// <summary>
        /// Remembers the page the user swiped to, so the next rebuild returns there.
        /// </summary>
        private void _cv_controler_PositionSelected(object sender, PositionSelectedEventArgs e)
        {
            if (!IlkGiris)
                _aktiftab = e.NewValue;
        }

        /// <summary>
        /// Data is reloaded on every appearance, including when returning from a page pushed on
        /// top.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            CariDetayGuncelle();
        }

        /// <summary>
        /// Sub-views are created only when null. Reloads within one visit reuse the same instances,
        /// while after `OnDisappearing` new ones are built. Each sub-view receives this page and
        /// `anayapi`. The item collection is always new, and the order of the `Add` calls defines
        /// the tab indexes used by `_aktiftab`.
        /// </summary>
        private void PageInit()
        {
            MyItemsSource = new ObservableCollection<View>();

            #region VIEW ADRESLER, YETKİLİLERR, ÖZET, EKSTRE, YAPILACAK TAHSİLATLAR OLUŞTURMA
            if (adresler_view == null)
                adresler_view = new CariDetayiAdresler(this, anayapi);

            if (yetkililer_view == null)
                yetkililer_view = new CariDetayiYetkililer(this, anayapi);

            if (oncekisiparisler_view == null)
                oncekisiparisler_view = new CariDetayiOncekiSiparisler(this, anayapi);

            if (ozet_view == null)
                ozet_view = new CariDetayiOzet(this, anayapi);

            if (ekstre_view == null)
                ekstre_view = new CariDetayiEkstreYeni(this, anayapi);

            if (yapilacaktahsilatlar_view == null)
                yapilacaktahsilatlar_view = new CariDetayiYapilacakTahsilatlar(this, anayapi);
            #endregion

            #region CAROUSEL DATASOURCE
            MyItemsSource.Add(adresler_view);
            MyItemsSource.Add(yetkililer_view);
            MyItemsSource.Add(oncekisiparisler_view);
            MyItemsSource.Add(ozet_view);
            MyItemsSource.Add(ekstre_view);
            MyItemsSource.Add(yapilacaktahsilatlar_view);
            _cv_controler.ItemsSource = MyItemsSource;
            _cv_controler.Position = _aktiftab;
            #endregion
            // Cleared only after both the `ItemsSource` and `Position` assignments, so events
            // raised by them during the first build are ignored.
            IlkGiris = false;
        }

        /// <summary>
        /// Reads the user's per-field visibility rights, the cheque risk period and the risk
        /// percentages from user parameters, and forces five descriptive fields visible. It runs in
        /// the constructor and again after each sync, so changed rights take effect on the next
        /// reload.
        /// </summary>
        private void CariDetayBilgileriParametreGuncelle()
        {
            #region PARAMETER GİT GET
            _caridetaybilgileri.Parametreler.bakiye_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariBakiye")._GetBoolean;
            _caridetaybilgileri.Parametreler.adat_vadesi_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariAdatVadesi")._GetBoolean;
            _caridetaybilgileri.Parametreler.bu_yil_cirosu_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariBuYilCirosu")._GetBoolean;
            _caridetaybilgileri.Parametreler.cari_ekstre_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariEkstre")._GetBoolean;
            _caridetaybilgileri.Parametreler.cek_riski_tutari_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariCekRiski")._GetBoolean;
            _caridetaybilgileri.Parametreler.faturalasmamis_irsaliye_tutari_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariFaturalasmamisBakiye")._GetBoolean;
            _caridetaybilgileri.Parametreler.gecen_yil_cirosu_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariGecenYilCirosu")._GetBoolean;
            _caridetaybilgileri.Parametreler.karsilanmamis_siparis_tutari_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariKarsilanmamisSiparis")._GetBoolean;
            _caridetaybilgileri.Parametreler.son_alacak_hareketi_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariSonAlacakHareketi")._GetBoolean;
            _caridetaybilgileri.Parametreler.son_borc_hareketi_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariSonBorcHareketi")._GetBoolean;
            _caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariTanimliKredisi")._GetBoolean;
            _caridetaybilgileri.Parametreler.kalan_kredisi_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariKalanKredisi")._GetBoolean;
            _caridetaybilgileri.Parametreler.onceki_siparisler_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariOncekiSiparisler")._GetBoolean;
            _caridetaybilgileri.Parametreler.yapilacak_tahsilatlar_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariYapilacakTahsilatlar")._GetBoolean;
            _caridetaybilgileri.Parametreler.yaz_boz_tahtasi_goster = AppBase.KullaniciParametreleri._GetParametre("HakGormeCariYazBozTahtasi")._GetBoolean;

            _caridetaybilgileri.Parametreler.cari_bolge_goster = true;
            _caridetaybilgileri.Parametreler.cari_grup_goster = true;
            _caridetaybilgileri.Parametreler.fiyat_listesi_goster = true;
            _caridetaybilgileri.Parametreler.odeme_plani_goster = true;
            _caridetaybilgileri.Parametreler.temsilci_adi_goster = true;
            _caridetaybilgileri.Parametreler.cek_riski_cirolanmamis_cekin_risk_suresi = AppBase.KullaniciParametreleri._GetParametre("CariCirolanmisCekinRiskSuresi")._GetInt;
            _caridetaybilgileri.Parametreler.risk_hesabi_bakiye_yuzdesi = AppBase.KullaniciParametreleri._GetParametre("risk_hesabi_bakiye_yuzdesi")._GetDouble;
            _caridetaybilgileri.Parametreler.risk_hesabi_irsaliye_yuzdesi = AppBase.KullaniciParametreleri._GetParametre("risk_hesabi_irsaliye_yuzdesi")._GetDouble;
            _caridetaybilgileri.Parametreler.risk_hesabi_siparis_yuzdesi = AppBase.KullaniciParametreleri._GetParametre("risk_hesabi_siparis_yuzdesi")._GetDouble;
            _caridetaybilgileri.Parametreler.risk_hesabi_kendi_ceki_yuzdesi = AppBase.KullaniciParametreleri._GetParametre("risk_hesabi_kendi_ceki_yuzdesi")._GetDouble;
            _caridetaybilgileri.Parametreler.risk_hesabi_musteri_ceki_yuzdesi = AppBase.KullaniciParametreleri._GetParametre("risk_hesabi_musteri_ceki_yuzdesi")._GetDouble;
            #endregion
        }

        private void V_navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        /// <summary>
        /// Sets `IlkGiris` back to true and drops all six sub-views so the next appearance builds
        /// fresh ones. The try/catch absorbs the `NullReferenceException` from
        /// `MyItemsSource.Clear()` when the page leaves before the first data load has built the
        /// collection.
        /// </summary>
        protected override void OnDisappearing()
        {
            try
            {
                IlkGiris = true;

                adresler_view = null;
                yetkililer_view = null;
                oncekisiparisler_view = null;
                ozet_view = null;
                ekstre_view = null;
                yapilacaktahsilatlar_view = null;

                MyItemsSource.Clear();
                MyItemsSource = null;
            }
            catch { }

            base.OnDisappearing();
            GC.Collect();
        }

        /// <summary>
        /// Always returns true, so the system never pops the page on its own. An open popup is
        /// hidden first, and cleared only if `_Hide` reports success. With no popup, the user is
        /// asked to confirm leaving.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (Popup == null)
                Kapat();
            else
                if (Popup._Hide())
                Popup = null;

            return true;
        }

        /// <summary>
        /// Pops the page only when the user answers yes to the confirmation. Cancelling keeps the
        /// page open.
        /// </summary>
        async void Kapat()
        {
            if (await DisplayAlert(AppResource.genel_onay, AppResource.genel_cikis_yapmak_istiyor_musunuz, AppResource.genel_evet, AppResource.genel_vazgec))
                CikisYap();
        }

        void CikisYap()
        {
            Navigation.PopAsync();
        }

        /// <summary>
        /// Requires that `PageInit` has run. Any null sub-view throws here, unlike the single-view
        /// methods below, which swallow errors.
        /// </summary>
        public void EkranHepsiniGuncelle()
        {
            adresler_view.EkranGuncelle();
            yetkililer_view.EkranGuncelle();
            oncekisiparisler_view.EkranGuncelle();
            ozet_view.EkranGuncelle();
            ekstre_view.EkranGuncelle();
            yapilacaktahsilatlar_view.EkranGuncelle();
        }

        public void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();

            Popup = null;

            GC.Collect();
        }

        private void V_navigasyon_OnGuncelleClicked()
        {
            GuncellemeCalistir(true, true, true);
        }

        /// <summary>
        /// Runs a sync with the given flags. Its completion handler rereads the rights and reloads
        /// the account whatever `LisansHatasi` holds.
        /// </summary>
        public void GuncellemeCalistir(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle)
        {
            Guncelleme g = new Guncelleme(this, anayapi, null);
            g.OnGuncellemeBitti += G_OnGuncellemeBitti;
            g.StartGuncelleme(EvrakGonder, SenkronizeEt, ParametreGuncelle);
        }

        private void G_OnGuncellemeBitti(bool LisansHatasi)
        {
            CariDetayBilgileriParametreGuncelle();
            CariDetayGuncelle();
        }

        /// <summary>
        /// Hides the loading dialog first, so the alert is not left behind it.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        /// <summary>
        /// Shows the loading dialog here. `Task_OnCariDetayBilgileriBitti` or `HataGoster` hides
        /// it. The task is created and started on a thread-pool thread, so `Baslat` does not block
        /// the UI.
        /// </summary>
        public void CariDetayGuncelle()
        {
            UserDialogs.Instance.ShowLoading(AppResource.caridetay_cari_bilgileri_olusturuluyor);

            Task.Run(() =>
            {
                task = new CariDetayOlusturTask();
                task.OnCariDetayBilgileriBitti += Task_OnCariDetayBilgileriBitti;
                task.Baslat(_caridetaybilgileri);
            });
        }

        /// <summary>
        /// The completion event can arrive off the UI thread, so all UI work is marshalled to the
        /// main thread. The order matters: `PageInit` must create the sub-views before
        /// `EkranHepsiniGuncelle` uses them.
        /// </summary>
        private void Task_OnCariDetayBilgileriBitti(object sender, CariDetayBilgileri caridetaybilgileri)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch { }
                _caridetaybilgileri = caridetaybilgileri;
                PageInit();
                EkranHepsiniGuncelle();
            });
        }

        /// <summary>
        /// The single-page refreshers swallow every exception. A call made before `PageInit` or
        /// after `OnDisappearing` has nulled the views does nothing.
        /// </summary>
        public void EkranAdreslerGuncelle()
        {
            try
            {
                adresler_view.EkranGuncelle();
            }
            catch { }
        }

        public void EkranYetkililerGuncelle()
        {
            try
            {
                yetkililer_view.EkranGuncelle();
            }
            catch { }
        }

        public void EkranOncekiSiparislerGuncelle()
        {
            try
            {
                oncekisiparisler_view.EkranGuncelle();
            }
            catch { }
        }

        public void EkranCariOzetGuncelle()
        {
            try
            {
                ozet_view.EkranGuncelle();
            }
            catch { }
        }

        public void EkranCariEkstreGuncelle()
        {
            try
            {
                ekstre_view.EkranGuncelle();
            }
            catch { }
        }

        public void EkranCariTahsilatGuncelle()
        {
            try
            {
                yapilacaktahsilatlar_view.EkranGuncelle();
            }
            catch { }
        }



    }
}
