using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Acr.UserDialogs;
using Fenvelia.Mikro.Barkodlar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Interface;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Scandit.BarcodePicker.Unified;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// The document entry page: one document (_evrak) shown in tabs, the header (detayview), the
    /// basket (sepetview), the totals and saving (kayitview), and, where the document needs them,
    /// the order fulfilment (karsilamaview) and the end of the visit (ziyaretbitirview). Every
    /// change of the document refreshes the tabs and rewrites the autosave file, which AnaSayfa
    /// offers to restore when a document of the same type is opened again.
    /// </summary>
    public partial class EvrakGirisi : ContentPage
    {
        public Evrak _evrak;
        /// <summary>
        /// A copy of the document taken before a basket line is edited; StokDuzenlemeGeriAl puts
        /// it back when the edit is cancelled or the edited line cannot be added again.
        /// </summary>
        public Evrak evrak_yedek;
        public PopupGorunumBase Popup;
        /// <summary>
        /// What to do when a started update ends: "kapat" closes the page.
        /// </summary>
        public string GuncellemeSonrasiIslem = "";

        EvrakGirisiDetay detayview;
        EvrakGirisiSepet sepetview;
        EvrakGirisiKayit kayitview;
        EvrakGirisiKarsilama karsilamaview;
        ZiyaretiBitirView ziyaretbitirview;
        Temsilciler.Ziyaret _ziyaret;

        /// <summary>
        /// The price-label printer is the dot-matrix printer service that the platform registers;
        /// one instance, so the Bluetooth connection that StokEtiketiPrinterinaBaglan opens serves
        /// every label of a run.
        /// </summary>
        IPrintToDotMatrix StokFiyatEtiketiPrintHelper => DependencyService.Get<IPrintToDotMatrix>(DependencyFetchTarget.GlobalInstance);

        double width = -1;
        double height = -1;
        bool Guncelle;

        /// <summary>
        /// The tab on screen, by its tag (karsilama, detay, sepet, kayit, ziyaret); kept when the
        /// page is drawn again.
        /// </summary>
        string _aktifsekme;

        public EvrakGirisi(Evrak evrak)
        {
            Guncelle = false;
            InitializeComponent();

            _evrak = evrak;
            _evrak.EvrakChanged += _evrak_EvrakChanged;

            v_navigasyon.GuncellemeGoster = true;
            v_navigasyon.BarkodGoster = true;
            v_navigasyon.BaslikText = AppBase.GetEvrakIsmi(_evrak.evraktipi, _evrak.VerilenTeklifMi, _evrak.SatisKontrolluIadeAlisFaturasiMi, false);
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;
            v_navigasyon.OnGuncelleClicked += Navigasyon_OnGuncelleClicked;
            v_navigasyon.OnBarkodClicked += Navigasyon_OnBarkodClicked;

            b_sekme_karsilama.Text = AppResource.evrakgirisi_karsilama;
            b_sekme_sepet.Text = AppResource.evrakgirisi_sepet;
            b_sekme_kayit.Text = AppResource.evrakgirisi_kayit;
            b_sekme_ziyaret.Text = AppResource.anamenu_ziyareti_bitir;
            b_sekme_karsilama.Clicked += B_sekme_Clicked;
            b_sekme_detay.Clicked += B_sekme_Clicked;
            b_sekme_sepet.Clicked += B_sekme_Clicked;
            b_sekme_kayit.Clicked += B_sekme_Clicked;
            b_sekme_ziyaret.Clicked += B_sekme_Clicked;

            e_barkod.Completed += E_barkod_Completed;
            b_kamera.Clicked += B_kamera_Clicked;

            // A fulfilment opens on its order list, any other document on its basket.
            _aktifsekme = KarsilamaGoster() ? "karsilama" : "sepet";

            PageInit();
            EkranHepsiniGuncelle();
        }

        /// <summary>
        /// Builds the tab views anew (the page is drawn again when its size changes) and shows the
        /// active tab.
        /// </summary>
        public void PageInit()
        {
            karsilamaview = null;
            if (KarsilamaGoster())
                karsilamaview = new EvrakGirisiKarsilama(this, anayapi);

            detayview = new EvrakGirisiDetay(this, anayapi);
            sepetview = new EvrakGirisiSepet(this, anayapi);
            kayitview = new EvrakGirisiKayit(this, anayapi);

            ziyaretbitirview = null;
            if (ZiyaretBitirAktif())
                ziyaretbitirview = new ZiyaretiBitirView(ref _ziyaret, true);

            b_sekme_karsilama.IsVisible = karsilamaview != null;
            b_sekme_ziyaret.IsVisible = ziyaretbitirview != null;

            SekmeGoster(_aktifsekme);
        }

        private void B_sekme_Clicked(object sender, EventArgs e)
        {
            if (sender == b_sekme_karsilama) SekmeGoster("karsilama");
            else if (sender == b_sekme_detay) SekmeGoster("detay");
            else if (sender == b_sekme_kayit) SekmeGoster("kayit");
            else if (sender == b_sekme_ziyaret) SekmeGoster("ziyaret");
            else SekmeGoster("sepet");
        }

        /// <summary>
        /// Shows the tab of that tag; a tag whose view is not built (no fulfilment, no visit)
        /// shows the basket.
        /// </summary>
        public void SekmeGoster(string tag)
        {
            View gorunum;
            switch (tag)
            {
                case "karsilama": gorunum = karsilamaview; break;
                case "detay": gorunum = detayview; break;
                case "kayit": gorunum = kayitview; break;
                case "ziyaret": gorunum = ziyaretbitirview; break;
                default: gorunum = sepetview; break;
            }
            if (gorunum == null)
            {
                tag = "sepet";
                gorunum = sepetview;
            }
            _aktifsekme = tag;
            v_sekme.Content = gorunum;
            b_sekme_karsilama.FontAttributes = tag == "karsilama" ? FontAttributes.Bold : FontAttributes.None;
            b_sekme_detay.FontAttributes = tag == "detay" ? FontAttributes.Bold : FontAttributes.None;
            b_sekme_sepet.FontAttributes = tag == "sepet" ? FontAttributes.Bold : FontAttributes.None;
            b_sekme_kayit.FontAttributes = tag == "kayit" ? FontAttributes.Bold : FontAttributes.None;
            b_sekme_ziyaret.FontAttributes = tag == "ziyaret" ? FontAttributes.Bold : FontAttributes.None;
        }

        /// <summary>
        /// The fulfilment tab is shown for an order fulfilment and for a return checked against
        /// the sales invoices.
        /// </summary>
        public bool KarsilamaGoster()
        {
            return _evrak.sipariskarsilamami || _evrak.SatisKontrolluIadeAlisFaturasiMi;
        }

        /// <summary>
        /// A document can be changed and saved until it is locked (opened to view) or sent.
        /// </summary>
        public bool KayitEdebilir()
        {
            return _evrak.IsEvrakDuzenlenebilir();
        }

        /// <summary>
        /// The visit-end tab is shown while today's visit (the file ZiyaretiBitirPage reads) is
        /// with this document's customer; the visit record is read into _ziyaret.
        /// </summary>
        public bool ZiyaretBitirAktif()
        {
            if (_ziyaret != null)
                return _ziyaret.zyrt_Cari_Kodu == _evrak.cari.cari_kod;
            try
            {
                string fn = "ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + ".zyr";
                string path = AppBase.FenveliaPlatformTools.GetFileNameWithPath(fn);
                if (!File.Exists(path) || string.IsNullOrEmpty(_evrak.cari.cari_kod))
                    return false;
                using (FileStream s = new FileStream(path, FileMode.Open))
                {
                    _ziyaret = Temsilciler.Ziyaret.ReadFromStream(s);
                }
                if (_ziyaret == null)
                    return false;
                _ziyaret.zyrt_Bitis_Saati = DateTime.Now;
                return _ziyaret.zyrt_Cari_Kodu == _evrak.cari.cari_kod;
            }
            catch
            {
                _ziyaret = null;
                return false;
            }
        }

        public void BarkodFocus()
        {
            if (s_barkod_okuma_alani.IsVisible)
                e_barkod.Focus();
        }

        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        /// <summary>
        /// The barcode button shows or hides the barcode field (a hand reader types into it).
        /// </summary>
        private void Navigasyon_OnBarkodClicked()
        {
            s_barkod_okuma_alani.IsVisible = !s_barkod_okuma_alani.IsVisible;
            BarkodFocus();
        }

        private void E_barkod_Completed(object sender, EventArgs e)
        {
            string barkod = e_barkod.Text;
            e_barkod.Text = "";
            if (!string.IsNullOrWhiteSpace(barkod))
                BarkodOkundu(barkod.Trim());
        }

        /// <summary>
        /// Opens the unified barcode picker. It stops after each code it reads; SepeteUrunEkle
        /// starts it again while ScanditAcik.
        /// </summary>
        private void B_kamera_Clicked(object sender, EventArgs e)
        {
            if (!ScanditAcik)
            {
                ScanditService.BarcodePicker.DidScan += BarcodePicker_DidScan;
                ScanditAcik = true;
            }
            ScanditService.BarcodePicker.StartScanningAsync(false);
        }

        void KameraKapat()
        {
            if (ScanditAcik)
            {
                ScanditService.BarcodePicker.DidScan -= BarcodePicker_DidScan;
                ScanditAcik = false;
            }
        }

        /// <summary>
        /// The picker is the app's one; a page no longer on screen (left without closing) lets the
        /// codes go to the page that is.
        /// </summary>
        private void BarcodePicker_DidScan(ScanSession session)
        {
            if (Application.Current?.MainPage?.Navigation.NavigationStack.LastOrDefault() != this)
            {
                KameraKapat();
                return;
            }
            foreach (Barcode code in session.NewlyRecognizedCodes)
            {
                string barkod = code.Data;
                Device.BeginInvokeOnMainThread(() => BarkodOkundu(barkod));
            }
        }

        /// <summary>
        /// A read barcode adds one unit of its stock, in the barcode's unit, priced as the basket
        /// prices a chosen stock. An unknown barcode is refused with the error beep.
        /// </summary>
        public void BarkodOkundu(string barkod)
        {
            if (!KayitEdebilir())
            {
                HataGoster(AppResource.genel_hata, AppResource.evrakgirisi_kilitli_evrak_kayit_edilemez);
                return;
            }
            string sto_kod = BarkodSqlite.GetStokKodu(barkod);
            if (sto_kod == "")
            {
                _evrak.Parametreler.BarkodOkumaSayisiBasarisiz++;
                HataGoster(AppResource.genel_hata, AppResource.genel_barkod + " : " + barkod + " ?");
                player.Load(GetStreamFromFile("beep_error.mp3"));
                player.Loop = false;
                player.Play();
                if (ScanditAcik)
                    ScanditService.BarcodePicker.StartScanningAsync(false);
                return;
            }
            _evrak.Parametreler.BarkodOkumaSayisiBasarili++;

            Stok stok = StokSqlite.GetStok(sto_kod, _evrak.GetToptanPerakende());
            int birim_pntr = 1;
            for (int b = 1; b <= 4; b++)
            {
                if (BarkodSqlite.GetBarkodKodu(sto_kod, b) == barkod)
                {
                    birim_pntr = b;
                    break;
                }
            }

            string fiyat_kaynaklari = "0";
            switch (_evrak.GetSatisAlis)
            {
                case enum_SatisAlis.Alis:
                    fiyat_kaynaklari = AppBase.KullaniciParametreleri._GetParametre("AlisFiyatKaynaklari")._GetString;
                    break;
                case enum_SatisAlis.Satis:
                    fiyat_kaynaklari = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
                    break;
                case enum_SatisAlis.Diger:
                    fiyat_kaynaklari = AppBase.KullaniciParametreleri._GetParametre("DigerFiyatKaynaklari")._GetString;
                    break;
            }
            stok.ekleme_bilgileri.sth_birim_pntr = birim_pntr;
            stok.ekleme_bilgileri.BirimFiyat = StokSqlite.GetFiyatFromMultiSource(stok, stok.ekleme_bilgileri.vergi_pntr, _evrak.FiyatListesi.sfl_sirano, _evrak.FiyatListesi.sfl_kdvdahil, _evrak.cari.cari_kod,
                birim_pntr, _evrak.cari.cari_Ana_cari_kodu, _evrak.cari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.EvrakTarihi, FiyatUtility.GetFiyatKaynaklariList(fiyat_kaynaklari), AppBase._vergitanimlari, _evrak.odemeplani);
            stok.ekleme_bilgileri.Miktar = 1;
            stok.ekleme_bilgileri.SatirBirlestir = AppBase.KullaniciParametreleri._GetParametre("StokSatirBirlestir")._GetBoolean;
            stok.ekleme_bilgileri.SepetteMevcutMuKontroluYap = true;
            stok.ekleme_bilgileri.proje_kodu = _evrak.proje.pro_kodu;
            stok.ekleme_bilgileri.sorumluluk_merkezi_kodu = _evrak.sorumlulukmerkezi.som_kod;

            SepetMevcutMiktarKontroluYap(new List<Stok> { stok }, true);
        }

        /// <summary>
        /// The package quantity and price the basket asked for (PaketFiyatiDegistirilebilir): the
        /// pop-up leaves the page, then the package is added at that price, its alternatives
        /// still to be chosen.
        /// </summary>
        public void Secimview_OnPaketMiktarSelected(StokPaketMiktarSecimi sender, string Tag, string pak_kod, int PaketMiktar, double PaketFiyati)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            PaketEkle(pak_kod, PaketMiktar, PaketFiyati, false, -1);
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// The back key closes an open pop-up first, otherwise asks before leaving the page.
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
        /// Leaving keeps the autosave file of an unsaved document, so AnaSayfa offers it again.
        /// </summary>
        async void Kapat()
        {
            if (await DisplayAlert(AppResource.genel_onay, AppResource.genel_cikis_yapmak_istiyor_musunuz, AppResource.genel_evet, AppResource.genel_vazgec))
            {
                KameraKapat();
                _evrak.EvrakChanged -= _evrak_EvrakChanged;
                await Navigation.PopAsync();
            }
        }
    }
}
