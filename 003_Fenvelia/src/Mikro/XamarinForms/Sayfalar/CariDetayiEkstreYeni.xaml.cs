/*
 * Shows a customer's account statement in a list and offers a settings menu to change the date
 * range, email the statement, print it on a dot-matrix printer, or share it as PDF, XLS, JPG or
 * CSV. All data comes from the parent page's `_caridetaybilgileri`, and `EkranGuncelle` binds it
 * to the label and list. Popups are created here, registered in `_mainpage.Popup`, and added to
 * the `_anayapi` layout. Each selection handler removes the popup from that layout before acting.
 * Sharing and mailing run on the thread pool, and their completion events hop back to the main
 * thread to hide the loading indicator and report results. Tapping a non-header row looks up the
 * matching document and opens it in `EvrakGirisi`.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Acr.UserDialogs;


using Fenvelia.Mikro.CariHesaplar.CariEkstresi;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Interface;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Fenvelia.Mikro.XamarinForms.AppBase;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CariDetayiEkstreYeni : ContentView
    {
        /// <summary>
        /// The parent page supplies the statement data, the popup slot, error display and the
        /// date-picker openers used by the menu.
        /// </summary>
        private CariDetayi _mainpage;
        /// <summary>
        /// This is the layout that hosts popups; the selection handlers remove finished popups from
        /// its `Children`.
        /// </summary>
        private AbsoluteLayout _anayapi;
        /// <summary>
        /// Holds the most recent share task; each `EkstrePaylas` call replaces it with a new
        /// instance.
        /// </summary>
        CariEkstrePaylasTask tas_ekstre_paylas = null;
        #region ImageTaps
        public CariDetayiEkstreYeni(CariDetayi mainpage, AbsoluteLayout anayapi)
        {
            InitializeComponent();
            _mainpage = mainpage;
            _anayapi = anayapi;
            lv_ekstre.ItemSelected += Lv_ekstre_ItemSelected;
            #region Ayarlar
            var i_ayarlar_GestureRecognizer = new TapGestureRecognizer();
            i_ayarlar_GestureRecognizer.Tapped += i_ayarlar_GestureRecognizer_Tapped;
            i_ayarlar.GestureRecognizers.Add(i_ayarlar_GestureRecognizer);
            #endregion
            // Uneven rows let each `CariDetayiEkstreCell` size itself to its content instead of a
            // fixed row height.
            lv_ekstre.HasUnevenRows = true;
            lv_ekstre.ItemTemplate = new DataTemplate(() =>
            {
                return new CariDetayiEkstreCell();
            });
        }
        #endregion
        /// <summary>
        /// Builds a single-choice menu in which each item's `Kod` is the menu enum's integer value
        /// as a string. `Secimview_OnItemSelected` parses that value back into the enum, so the two
        /// must stay in step.
        /// </summary>
        private void i_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_ayarlar;
            settings.liste = new System.Collections.Generic.List<GenelList>();
            settings.liste.Add(new GenelList(((int)enum_cari_ekstre_menu_secenekleri.BaslangicTarihiniDegistir).ToString(), AppResource.genel_baslangic_tarihini_degistir));
            settings.liste.Add(new GenelList(((int)enum_cari_ekstre_menu_secenekleri.BitisTarihiniDegistir).ToString(), AppResource.genel_bitis_tarihini_degistir));
            settings.liste.Add(new GenelList(((int)enum_cari_ekstre_menu_secenekleri.EPostaGonder).ToString(), AppResource.genel_eposta_gonder));            
            // This entry uses a literal label rather than an `AppResource` string.
            settings.liste.Add(new GenelList(((int)enum_cari_ekstre_menu_secenekleri.YazdirirNoktaVurusluText).ToString(), "Yazdır (Nokta vuruşlu)"));
            settings.liste.Add(new GenelList(((int)enum_cari_ekstre_menu_secenekleri.EkstrePaylasPDF).ToString(), AppResource.genel_pdf_paylas));
            settings.liste.Add(new GenelList(((int)enum_cari_ekstre_menu_secenekleri.EkstrePaylasXLS).ToString(), AppResource.genel_xls_paylas));
            settings.liste.Add(new GenelList(((int)enum_cari_ekstre_menu_secenekleri.EkstrePaylasJPG).ToString(), AppResource.genel_jpg_paylas));
            settings.liste.Add(new GenelList(((int)enum_cari_ekstre_menu_secenekleri.EkstrePaylasCSV).ToString(), AppResource.genel_csv_paylas));
            // The popup takes 95% of the width and height, with search and codes hidden.
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = false;
            settings.KodGoster = false;
            settings.TextSize = 18;
            var Secimview = new GenelListSecimi(_mainpage, _anayapi, settings);
            // Assigning `Popup` lets the parent page track the open popup; cancelling goes through
            // the parent's `Popup_OnCancel`.
            _mainpage.Popup = Secimview;
            Secimview.OnItemSelected += Secimview_OnItemSelected;
            Secimview.OnCancel += _mainpage.Popup_OnCancel;
            Secimview.Show();
        }
        private void Secimview_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            // The menu is torn down before acting: it is removed from the layout, the popup slot
            // is cleared, and the menu is disposed. This leaves the slot free for the date picker
            // or email popup that the chosen action may open.
            _anayapi.Children.Remove(sender);
            _mainpage.Popup = null;
            sender.Dispose();
            sender = null;
            GC.Collect();
            // With `MultiSelect` off, only `SelectedItem[0]` is read. For example, choosing the
            // PDF entry gives the `Kod` of `EkstrePaylasPDF`, which is parsed back and leads to
            // `EkstrePaylas("pdf")`. Values not listed fall to `default` and do nothing.
            switch ((enum_cari_ekstre_menu_secenekleri)(int.Parse(SelectedItem[0].Kod)))
            {
                case enum_cari_ekstre_menu_secenekleri.BaslangicTarihiniDegistir:
                    _mainpage.CariEkstreBaslangicTarihiAc();
                    break;
                case enum_cari_ekstre_menu_secenekleri.BitisTarihiniDegistir:
                    _mainpage.CariEkstreBitisTarihiAc();
                    break;
                case enum_cari_ekstre_menu_secenekleri.EPostaGonder:
                    EkstreMailGonder();
                    break;                
                case enum_cari_ekstre_menu_secenekleri.YazdirirNoktaVurusluText:
                    NoktaVurusluYazdir();
                    break;
                case enum_cari_ekstre_menu_secenekleri.EkstrePaylasPDF:
                    EkstrePaylas("pdf");
                    break;
                case enum_cari_ekstre_menu_secenekleri.EkstrePaylasXLS:
                    EkstrePaylas("xls");
                    break;
                case enum_cari_ekstre_menu_secenekleri.EkstrePaylasJPG:
                    EkstrePaylas("jpg");
                    break;
                case enum_cari_ekstre_menu_secenekleri.EkstrePaylasCSV:
                    EkstrePaylas("csv");
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows the loading indicator and starts the share task on the thread pool with the
        /// current statement data. The indicator is hidden only in
        /// `Tas_ekstre_paylas_OnCariEkstrePaylasTaskBitti`.
        /// </summary>
        public void EkstrePaylas(string format)
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            // This base name is handed to the task; the saved file name is built separately in the
            // completion handler.
            string FormDosyaAdi = "cari_ekstre";
            System.Threading.Tasks.Task.Run(() =>
            {
                tas_ekstre_paylas = new CariEkstrePaylasTask();
                tas_ekstre_paylas.OnCariEkstrePaylasTaskBitti += Tas_ekstre_paylas_OnCariEkstrePaylasTaskBitti;
                tas_ekstre_paylas.Baslat(_mainpage._caridetaybilgileri, format, FormDosyaAdi);
            });
        }
        /// <summary>
        /// `Baslat` is started inside `Task.Run`, so this event can arrive on a worker thread. All
        /// UI and file work is therefore marshalled to the main thread.
        /// </summary>
        private void Tas_ekstre_paylas_OnCariEkstrePaylasTaskBitti(
            object sender,
            string Format,
            string cevap,
            MemoryStream SonucMS)
        {
            Device.BeginInvokeOnMainThread(new Action(() =>
            {
                try
                {
                    // Failures while hiding the indicator are swallowed so the result is still
                    // handled.
                    UserDialogs.Instance.HideLoading();
                }
                catch { }
                // Any reply starting with "Hata" counts as an error: the message is shown and no
                // file is written.
                if (cevap.StartsWith("Hata"))
                {
                    _mainpage.HataGoster(AppResource.genel_hata, cevap);
                    return;
                }
                // The file goes into the platform download folder. Its name is `cari_ektre_`, then
                // the current time in the pattern `yyyy.MM.dd.mm.ss`, then the format as
                // extension; for example, format "csv" gives a name ending in ".csv".
                string fontFilePath = System.IO.Path.Combine(FenveliaPlatformTools.GetDownloadPath(), "cari_ektre_" + DateTime.Now.ToString("yyyy.MM.dd.mm.ss") + "." + Format);
                // A leftover file with the same name is deleted first. A failed delete is ignored
                // because `FileMode.Create` below truncates the file anyway.
                if (System.IO.File.Exists(fontFilePath))
                {
                    try
                    {
                        System.IO.File.Delete(fontFilePath);
                    }
                    catch (Exception) { }
                }
                using (System.IO.FileStream fileStream = File.Open(fontFilePath, System.IO.FileMode.Create))
                {
                    // The stream is copied through a buffer sized to its full length. `Position`
                    // is reset to 0 first, because the task may have left it at the end after
                    // writing.
                    byte[] buffer = new byte[SonucMS.Length];
                    SonucMS.Position = 0;
                    SonucMS.Read(buffer, 0, (int)SonucMS.Length);
                    fileStream.Write(buffer, 0, buffer.Length);
                    // The handler closes the result stream once it is copied.
                    SonucMS.Close();
                }
                // Opens the saved file with the platform's default viewer; the returned task is
                // not awaited.
                Launcher.OpenAsync(new OpenFileRequest
                {
                    File = new ReadOnlyFile(fontFilePath)
                });
            }));
        }
        /// <summary>
        /// Header rows (`BaslikMi`) open nothing. For any other row, the statement's document type
        /// is mapped to a general document type, and the document is loaded by series, sequence,
        /// type and currency.
        /// </summary>
        private void Lv_ekstre_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }
            if (!((Fenvelia.Mikro.CariHesaplar.CariEkstresi.CariEkstre)e.SelectedItem).BaslikMi)
            {                
                // The alternative currency code comes from the user parameters and is passed to
                // the document lookup.
                int AlternatifDovizCinsi = KullaniciParametreleri._GetParametre("AlternatifDovizCinsi")._GetInt;
                // `Siparis` stays as the type for any `cha_evrak_tip` not matched below.
                enum_GenelEvrakTipleri evrak_tip = enum_GenelEvrakTipleri.Siparis;
                switch (((Fenvelia.Mikro.CariHesaplar.CariEkstresi.CariEkstre)e.SelectedItem).cha_evrak_tip)
                {
                    case enum_cha_evrak_tip.ALINTEKLIF:
                        evrak_tip = enum_GenelEvrakTipleri.AlisTeklifi;
                        break;
                    case enum_cha_evrak_tip.ACIKK:
                        evrak_tip = enum_GenelEvrakTipleri.Irsaliye;
                        break;
                    case enum_cha_evrak_tip.SATINALMASIP:
                        evrak_tip = enum_GenelEvrakTipleri.AlisSiparit;
                        break;
                    case enum_cha_evrak_tip.ALINANFIYATF:
                        evrak_tip = enum_GenelEvrakTipleri.AlisFaturasi;
                        break;
                    case enum_cha_evrak_tip.SATISTEKLIF:
                        evrak_tip = enum_GenelEvrakTipleri.SatisTeklifi;
                        break;
                    case enum_cha_evrak_tip.SIPARIS:
                        evrak_tip = enum_GenelEvrakTipleri.SatisSiparisi;
                        break;
                    default:
                        break;
                }
                // Looks up the document with the pending order kind and the uninvoiced dispatch
                // kind as filters, along with the row's series and sequence number.
                Evrak evrakbilgileri = EvrakSqlite.GetEvrak(
                    ((Fenvelia.Mikro.CariHesaplar.CariEkstresi.CariEkstre)e.SelectedItem).cha_evrakno_seri,
                    ((Fenvelia.Mikro.CariHesaplar.CariEkstresi.CariEkstre)e.SelectedItem).cha_evrakno_sira,
                    evrak_tip,
                    AlternatifDovizCinsi,                    
                    enum_sip_cins.Bekleyen,
                    enum_sth_cins.FaturalanmamisIrsaliye);
                // A missing document, or one whose `EvrakNoSira` is 0, is reported as unsuitable
                // and not opened.
                if (evrakbilgileri == null)
                {
                    _mainpage.HataGoster(AppResource.genel_hata, AppResource.caridetay_evrak_uygun_degil);
                    return;
                }
                // The document is flagged `Aktarilacak` before the form receives it.
                evrakbilgileri.aktarimdurumu = enum_EvrakAktarimDurumu.Aktarilacak;
                if (evrakbilgileri.EvrakNoSira == 0)
                {
                    _mainpage.HataGoster(AppResource.genel_hata, AppResource.caridetay_evrak_uygun_degil);
                    return;
                }
                var form = new EvrakGirisi(evrakbilgileri);
                // Opens the entry form without animation.
                Navigation.PushAsync(form, false);
            }
            // Clearing the selection lets the same row be tapped again. The `ItemSelected` event
            // this raises carries null and is dropped by the check at the top.
            lv_ekstre.SelectedItem = null;
        }
        /// <summary>
        /// Refreshes the date-range label and rebinds the list. Call it after the parent page
        /// reloads `_caridetaybilgileri`, for example after a date change.
        /// </summary>
        public void EkranGuncelle()
        {
            // Both dates use `dd.MM.yyyy` and are joined as "start - end" after the localized date
            // caption.
            l_ekstretarihi.Text = AppResource.genel_tarih + " : " + _mainpage._caridetaybilgileri.Parametreler.cari_ekstre_baslangic_tarihi.ToString("dd.MM.yyyy") + " - " +
                _mainpage._caridetaybilgileri.Parametreler.cari_ekstre_bitis_tarihi.ToString("dd.MM.yyyy");
            lv_ekstre.ItemsSource = _mainpage._caridetaybilgileri.cari_ekstre;
        }
        #region Yazdirma
        /// <summary>
        /// Reads the printer name, line delay, three header lines and three footer lines from user
        /// parameters. It turns the statement into text lines with `CariEkstreYazdirmaHelper`, then
        /// prints through the platform `IPrintToDotMatrix` service. If either init or print fails,
        /// the service's error message is shown as a four-second toast. The printer object is
        /// disposed in every path.
        /// </summary>
        public void NoktaVurusluYazdir()
        {
            string YazdirmaCariEkstreBluetoothAygitIsmi = KullaniciParametreleri._GetParametre("YazdirmaCariEkstreBluetoothAygitIsmi")._GetString;
            int YazdirmaCariEkstreSatirlarArasiBeklemeSuresi = KullaniciParametreleri._GetParametre("YazdirmaCariEkstreSatirlarArasiBeklemeSuresi")._GetInt;
            string YazdirmaCariEkstreUstBilgi1 = KullaniciParametreleri._GetParametre("YazdirmaCariEkstreUstBilgi1")._GetString;
            string YazdirmaCariEkstreUstBilgi2 = KullaniciParametreleri._GetParametre("YazdirmaCariEkstreUstBilgi2")._GetString;
            string YazdirmaCariEkstreUstBilgi3 = KullaniciParametreleri._GetParametre("YazdirmaCariEkstreUstBilgi3")._GetString;
            string YazdirmaCariEkstreAltBilgi1 = KullaniciParametreleri._GetParametre("YazdirmaCariEkstreAltBilgi1")._GetString;
            string YazdirmaCariEkstreAltBilgi2 = KullaniciParametreleri._GetParametre("YazdirmaCariEkstreAltBilgi2")._GetString;
            string YazdirmaCariEkstreAltBilgi3 = KullaniciParametreleri._GetParametre("YazdirmaCariEkstreAltBilgi3")._GetString;
            List<string> CariEkstreListString = CariEkstreYazdirmaHelper.GetEkstreNoktaVurusluText(
                _mainpage._caridetaybilgileri.cari_ekstre,
                _mainpage._caridetaybilgileri.cari,
                YazdirmaCariEkstreUstBilgi1,
                YazdirmaCariEkstreUstBilgi2,
                YazdirmaCariEkstreUstBilgi3,
                YazdirmaCariEkstreAltBilgi1,
                YazdirmaCariEkstreAltBilgi2,
                YazdirmaCariEkstreAltBilgi3
                );
            // The platform-specific printer implementation is resolved at run time through
            // `DependencyService`.
            IPrintToDotMatrix Dotmatrix = DependencyService.Get<IPrintToDotMatrix>();
            // Init receives the Bluetooth device name and the delay between lines; printing is
            // attempted only if init succeeds.
            if (Dotmatrix.InitPrinter(
                YazdirmaCariEkstreBluetoothAygitIsmi,
                YazdirmaCariEkstreSatirlarArasiBeklemeSuresi))
            {
                // Raw start and end command strings, the text encoder number, the per-page send
                // flag and the count of extra trailing lines are read only once the printer is
                // ready.
                string YazdirmaBaslangicHexKomutlari = KullaniciParametreleri._GetParametre("YazdirmaBaslangicHexKomutlari")._GetString;
                string YazdirmaBitisHexKomutlari = KullaniciParametreleri._GetParametre("YazdirmaBitisHexKomutlari")._GetString;
                int YazdirmaTextEncoder = KullaniciParametreleri._GetParametre("YazdirmaTextEncoder")._GetInt;
                bool YazdirmaSayfaBasinaGonder = KullaniciParametreleri._GetParametre("YazdirmaSayfaBasinaGonder")._GetBoolean;
                int YazdirmaSonunaEklenecekSatirSayisi = KullaniciParametreleri._GetParametre("YazdirmaSonunaEklenecekSatirSayisi")._GetInt;
                if (!Dotmatrix.Print(CariEkstreListString,
                    YazdirmaBaslangicHexKomutlari,
                    YazdirmaBitisHexKomutlari,
                    YazdirmaTextEncoder,
                    YazdirmaSayfaBasinaGonder,
                    YazdirmaSonunaEklenecekSatirSayisi))
                {
                    UserDialogs.Instance.Toast(Dotmatrix.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
                }
            }
            else
            {
                UserDialogs.Instance.Toast(Dotmatrix.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
            }
            Dotmatrix.Dispose();
            Dotmatrix = null;
        }
        #endregion
        #region Mail Gonder
        /// <summary>
        /// Opens the email popup with the customer's address prefilled, along with the subject,
        /// message and file format stored in user parameters. The user's edits come back through
        /// `Epostagondermeview_OnEPostaGondermeSelected`.
        /// </summary>
        public void EkstreMailGonder()
        {
            string cari_eposta_adresi = _mainpage._caridetaybilgileri.cari.cari_Email;
            string CariEkstreKonu = KullaniciParametreleri._GetParametre("CariEkstreKonu")._GetString;
            string CariEkstreMesaj = KullaniciParametreleri._GetParametre("CariEkstreMesaj")._GetString;
            string CariEkstreDosyaFormati = KullaniciParametreleri._GetParametre("CariEkstreDosyaFormati")._GetString;
            var EPostaGondermeview = new EPostaGonderme(_mainpage, _anayapi, AppResource.genel_eposta_gonderme, cari_eposta_adresi, CariEkstreKonu, CariEkstreMesaj, CariEkstreDosyaFormati);
            _mainpage.Popup = EPostaGondermeview;
            EPostaGondermeview.OnEPostaGondermeSelected += Epostagondermeview_OnEPostaGondermeSelected;
            EPostaGondermeview.OnCancel += _mainpage.Popup_OnCancel;
            EPostaGondermeview.Show();
        }
        /// <summary>
        /// Removes the popup first, then validates recipients. A valid request starts the mail task
        /// on the thread pool. The popup is disposed in both branches.
        /// </summary>
        private void Epostagondermeview_OnEPostaGondermeSelected(
            EPostaGonderme sender,
            string alicilar,
            string konu,
            string mesaj,
            string format)
        {
            _anayapi.Children.Remove(sender);
            _mainpage.Popup = null;
            // Only an exactly empty recipient string is rejected; any other value is passed to the
            // mail task unchanged.
            if (alicilar == "")
            {
                _mainpage.HataGoster(AppResource.genel_hata, AppResource.genel_eposta_gonderme_adres_hatasi);
            }
            else
            {
                // The indicator stays up until `Task_ekstre_gonder_OnCariEkstreMailGonderBitti`
                // hides it.
                UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
                System.Threading.Tasks.Task.Run(() =>
                {
                    CariEkstreMailGonderTask tas_ekstre_gonder = new CariEkstreMailGonderTask();
                    tas_ekstre_gonder.OnCariEkstreMailGonderBitti += Task_ekstre_gonder_OnCariEkstreMailGonderBitti;
                    tas_ekstre_gonder.Baslat(
                        _mainpage._caridetaybilgileri,
                        alicilar,
                        konu,
                        mesaj,
                        format);
                });
            }
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        /// <summary>
        /// Runs on the main thread. Whatever reply the mail task returns, success or error, is
        /// shown in the same dialog under the "result" title.
        /// </summary>
        private void Task_ekstre_gonder_OnCariEkstreMailGonderBitti(object sender, string Cevap)
        {
            Device.BeginInvokeOnMainThread(new Action(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch { }
                _mainpage.HataGoster(AppResource.genel_sonuc, Cevap);
            }));
        }
        #endregion
    }
}
