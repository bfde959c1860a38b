/*
 * Shows a daily report per representative for a date range, and lets the user change the dates or
 * print the report on a dot-matrix printer. The constructor chooses the representatives from user
 * parameters and calls RaporOlustur. That method runs TemsilciGunlukRaporTask on a background
 * thread. Its completion event switches to the main thread, replaces _rapor and calls
 * EkranGuncelle to rebind the list. The settings menu opens hidden date pickers, whose handlers
 * store the new date and rebuild the report. The Popup field tracks the open popup so the back
 * button can close it before leaving the page.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Fenvelia.Mikro.CariHesaplar.CariPersoneller;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Interface;
using Fenvelia.Mikro.Rapor.TemsilciGunluk;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Xamarin.Forms;
using ListView = Xamarin.Forms.ListView;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class RaporTemsilciGunluk : ContentPage
    {
        /// <summary>
        /// Holds the dates, representatives and result rows; each finished run replaces it with the
        /// report object the task returns.
        /// </summary>
        private TemsilciGunlukRapor _rapor;
        private CariPersonel personel;
        private TemsilciGunlukRaporTask task;
        /// <summary>
        /// The popup currently shown over the page, or null when none is open; OnBackButtonPressed
        /// depends on it being kept current.
        /// </summary>
        public PopupGorunumBase Popup;
        DatePicker dp_baslangic_tarihi;
        DatePicker dp_bitis_tarihi;

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Requests a garbage collection each time the page goes out of view.
            GC.Collect();
        }

        public RaporTemsilciGunluk()
        {
            InitializeComponent();
            v_navigasyon.GuncellemeGoster = false;
            v_navigasyon.BaslikText = "Temsilci günlük raporu";
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;
            // Both pickers stay invisible but are added to the layout so the settings menu can
            // open them by focusing them.
            dp_baslangic_tarihi = new DatePicker
            {
                IsVisible = false
            };
            dp_bitis_tarihi = new DatePicker
            {
                IsVisible = false
            };
            dp_baslangic_tarihi.DateSelected += Dp_baslangic_tarihi_DateSelected;
            dp_bitis_tarihi.DateSelected += Dp_bitis_tarihi_DateSelected;
            anayapi.Children.Add(dp_baslangic_tarihi);
            anayapi.Children.Add(dp_bitis_tarihi);

            _rapor = new TemsilciGunlukRapor();
            // A non-empty CariPersonelKodu parameter limits the report to that one person;
            // otherwise the representatives come from the CariBolgeKodu and
            // GorebilecegiTemsilciler parameters.
            if (AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString != "")
            {
                string code = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
                personel = CariPersonelSqlite.GetCariPersonel(code);
                // A lookup whose cari_per_kod is empty is not added, so the report then has no
                // representatives.
                if (personel.cari_per_kod != "")
                    _rapor.Temsilciler.Add(personel);
            }
            else
                _rapor.Temsilciler.AddRange(CariPersonelSqlite.GetCariPersonelByFenveliaCariBolgeKodu(AppBase.KullaniciParametreleri._GetParametre("CariBolgeKodu")._GetString, AppBase.KullaniciParametreleri._GetParametre("GorebilecegiTemsilciler")._GetString));

            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() => { return new RaporTemsilciGunlukCell(); });

            TapGestureRecognizer gr = new TapGestureRecognizer();
            gr.Tapped += On_ayarlar_GestureRecognizer_Tapped;
            i_ayarlar.GestureRecognizers.Add(gr);
            // Builds the first report with whatever dates a new TemsilciGunlukRapor starts with.
            RaporOlustur();
        }

        public void EkranGuncelle()
        {
            // A one-day range shows a single dd.MM.yyyy date; otherwise both ends are shown,
            // joined by " - ".
            if (_rapor.Baslangic_tarihi == _rapor.Bitis_tarihi)
                l_tariharaligi.Text = AppResource.genel_tarih + " : " + _rapor.Baslangic_tarihi.ToString("dd.MM.yyyy");
            else
                l_tariharaligi.Text = AppResource.genel_tarih + " : " + _rapor.Baslangic_tarihi.ToString("dd.MM.yyyy") + " - " + _rapor.Bitis_tarihi.ToString("dd.MM.yyyy");

            // Rebinding the whole collection is how new report rows reach the list after each run.
            lv_liste.ItemsSource = _rapor.Satirlar;
        }
        private void Dp_baslangic_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            // Storing the date and rebuilding straight away means every confirmed pick starts a
            // new background run.
            _rapor.Baslangic_tarihi = e.NewDate;
            RaporOlustur();
        }

        private void Dp_bitis_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            _rapor.Bitis_tarihi = e.NewDate;
            RaporOlustur();
        }

        private void On_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Builds a single-select menu whose item codes "0", "1" and "2" are later parsed into
            // the menu enum.
            GenelListSecimiSettings stgs = new GenelListSecimiSettings();
            stgs.secili_kodlar = "";
            stgs.MultiSelect = false;
            stgs.BaslikOzel = AppResource.genel_ayarlar;
            stgs.liste = new System.Collections.Generic.List<GenelList>();
            stgs.liste.Add(new GenelList("0", AppResource.genel_baslangic_tarihini_degistir));
            stgs.liste.Add(new GenelList("1", AppResource.genel_bitis_tarihini_degistir));
            stgs.liste.Add(new GenelList("2", AppResource.genel_yazdir_nokta_vuruslu));

            stgs.GenislikYuzdesi = 95;
            stgs.YukseklikYuzdesi = 95;
            stgs.AramaGoster = false;
            stgs.KodGoster = false;
            stgs.TextSize = 18;
            GenelListSecimi view = new GenelListSecimi(this, anayapi, stgs);
            Popup = view;
            view.OnItemSelected += Ayarlar_OnItemSelected;
            view.OnCancel += Popup_OnCancel;
            view.Show();
        }

        private void Ayarlar_OnItemSelected(GenelListSecimi sender, string Tag, System.Collections.Generic.List<GenelList> SelectedItem)
        {
            // The popup is taken out of the layout and the field cleared before dispose, so the
            // back button no longer sees it.
            anayapi.Children.Remove(sender);
            Popup = null;
            // MultiSelect is false, so only the first selected item is read; its Kod string is
            // cast to the enum by numeric value.
            enum_rapor_temsilci_gunluk_menu_secenekleri secenek = (enum_rapor_temsilci_gunluk_menu_secenekleri)Int32.Parse(SelectedItem[0].Kod);
            sender.Dispose();
            sender = null;
            GC.Collect();

            switch (secenek)
            {
                case enum_rapor_temsilci_gunluk_menu_secenekleri.baslangic_tarihini_degistir:
                    // The picker is given the report's current date so it opens on that date;
                    // Focus opens its dialog.
                    dp_baslangic_tarihi.Date = _rapor.Baslangic_tarihi;
                    dp_baslangic_tarihi.Focus();
                    break;
                case enum_rapor_temsilci_gunluk_menu_secenekleri.bitis_tarihini_degistir:
                    dp_bitis_tarihi.Date = _rapor.Bitis_tarihi;
                    dp_bitis_tarihi.Focus();
                    break;
                case enum_rapor_temsilci_gunluk_menu_secenekleri.yazdir_nokta_vuruslu:
                    NoktaVurusluYazdir();
                    break;
            }
        }

        /// <summary>
        /// Keeps Popup in step with popups that report their own opening and closing.
        /// </summary>
        private void Secimview_OnClosePopup()
        {
            Popup = null;
        }

        private void Secimview_OnOpenPopup(PopupGorunumBase view)
        {
            Popup = view;
        }

        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        protected override bool OnBackButtonPressed()
        {
            // With no popup open the page is popped; otherwise the popup is asked to hide, and the
            // field is cleared only if _Hide returns true.
            if (Popup == null)
                Kapat();
            else
            {
                if (Popup._Hide())
                    Popup = null;
            }
            // Returning true consumes the hardware back press, so the system never does its own
            // navigation.
            return true;
        }

        private void Kapat()
        {
            Navigation.PopAsync();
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
            // The loading indicator is hidden first so it does not stay over the alert.
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        /// <summary>
        /// Last allocated size; starting at 0 means the first real allocation always counts as a
        /// change.
        /// </summary>
        double width = 0;
        double height = 0;
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // OnSizeAllocated can fire many times with the same size, so the screen is refreshed
            // only when width or height really changes.
            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;
                EkranGuncelle();
            }
        }
        public void NoktaVurusluYazdir()
        {
            // The device name and the delay between lines are needed before the printer is opened;
            // the other print settings are read only after it opens.
            string printerName = AppBase.KullaniciParametreleri._GetParametre("YazdirmaTemsilciGunlukRaporuBluetoothAygitIsmi")._GetString;
            int satirlararasisure = AppBase.KullaniciParametreleri._GetParametre("YazdirmaTemsilciRaporuSatirlarArasiBeklemeSuresi")._GetInt;
            System.Collections.Generic.List<string> list = _rapor.GetNoktaVurusluText();

            IPrintToDotMatrix printer = DependencyService.Get<IPrintToDotMatrix>(DependencyFetchTarget.GlobalInstance);
            // If the printer does not open or Print returns false, the printer's error message is
            // shown as a toast for 4000 ms.
            if (printer.InitPrinter(printerName, satirlararasisure))
            {
                string baslangic_hex_kodlari = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBaslangicHexKomutlari")._GetString;
                string bitis_hex_kodlari = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBitisHexKomutlari")._GetString;
                int textencoding = AppBase.KullaniciParametreleri._GetParametre("YazdirmaTextEncoder")._GetInt;
                bool sayfabasinagonder = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSayfaBasinaGonder")._GetBoolean;
                int sonunaEklenecekSatirSayisi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSonunaEklenecekSatirSayisi")._GetInt;
                if (!printer.Print(list, baslangic_hex_kodlari, bitis_hex_kodlari, textencoding, sayfabasinagonder, sonunaEklenecekSatirSayisi))
                    UserDialogs.Instance.Toast(printer.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
            }
            else
            {
                UserDialogs.Instance.Toast(printer.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
            }
            // Runs after both the success and the failure branch, so the printer is released
            // either way.
            printer.Dispose();
            printer = null;
        }

        public void RaporOlustur()
        {
            // The loading indicator stays up until OnTemsilciGunlukRaporBitti hides it.
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor, null);
            Task.Run(() =>
            {
                // A new task object and event subscription are created for each run, and the
                // current _rapor is passed in.
                task = new TemsilciGunlukRaporTask();
                task.OnTemsilciGunlukRaporBitti += OnTemsilciGunlukRaporBitti;
                task.Baslat(_rapor);
            });
        }

        private void OnTemsilciGunlukRaporBitti(object sender, TemsilciGunlukRapor rapor)
        {
            // The completion event may arrive off the main thread, so hiding the indicator and
            // updating the list are moved onto it.
            Device.BeginInvokeOnMainThread(() =>
            {
                // A failure while hiding the indicator is ignored so the new report is still
                // stored and shown.
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch { }
                _rapor = rapor;
                EkranGuncelle();
            });
        }
    }
}
