/*
 * Shows a popup list of order documents read from SQLite, filtered by a settings object, and
 * reports the chosen documents to the owner through OnSiparisEvrakSelected. The constructor only
 * stores the page, the host layout and the settings. Show then builds the controls, wires the
 * navigation bar, list and gear-icon handlers, places the popup over the host layout and fills the
 * list. Every filter, sort, date or search change writes into the shared _settings and calls
 * ListeOlustur, which rebuilds _liste from scratch. The date, delivery-status and sort choices
 * each open a GenelListSecimi popup inside anayapi, and its single selection comes back as a code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.CustomCells;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class SiparisEvrakSecimi : PopupGorunumBase
    {

        /// <summary>
        /// Raised with the settings Tag and the chosen documents. In single-select mode this is a
        /// one-item list; when the confirm button is pressed it is every marked item of the current
        /// list.
        /// </summary>
        public delegate void SiparisEvrakSecimiHandler(SiparisEvrakSecimi sender, string Tag, List<SiparisEvrakListItem> SelectedItem);
        public event SiparisEvrakSecimiHandler OnSiparisEvrakSelected;

        /// <summary>
        /// The current list bound to lv_liste. It is replaced on each rebuild, and after a search
        /// it holds only the matching items.
        /// </summary>
        CustomObservableCollection<SiparisEvrakListItem> _liste;
        /// <summary>
        /// Hidden date pickers used only to open the platform date dialog from the gear menu. Their
        /// DateSelected handlers write the chosen date into _settings and rebuild the list.
        /// </summary>
        DatePicker dp_baslangic_tarihi;
        DatePicker dp_bitis_tarihi;
        /// <summary>
        /// Shared state for the whole popup. Filters, dates, search text and sort order are read
        /// from and written back into this object, so the caller's instance sees the changes.
        /// </summary>
        SiparisEvrakSecimiSettings _settings;

        /// <summary>
        /// Only stores references. No XAML element exists until Show runs InitializeComponent, so
        /// Show must be called before any other member is used.
        /// </summary>
        public SiparisEvrakSecimi(ContentPage parent_page, AbsoluteLayout parent_view, SiparisEvrakSecimiSettings settings)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
        }
        public void Show()
        {
            InitializeComponent();

            // An empty BaslikOzel falls back to the resource title.
            if(_settings.BaslikOzel!="")
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            else
                v_navigasyon._BaslikText = AppResource.evrakgirisi_siparis_karsilama;

            v_navigasyon._MultiSelect = _settings.MultiSelect;
            v_navigasyon._FilitrelemeGoster = true;

            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnFilitreleClicked += V_navigasyon_OnFilitreleClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;


            // The pickers are added to anayapi while invisible. Calling Focus on them later opens
            // the date dialog without showing the control itself.
            dp_baslangic_tarihi = new DatePicker();
            dp_baslangic_tarihi.IsVisible = false;
            dp_bitis_tarihi = new DatePicker();
            dp_bitis_tarihi.IsVisible = false;

            dp_baslangic_tarihi.DateSelected += Dp_baslangic_tarihi_DateSelected;
            dp_bitis_tarihi.DateSelected += Dp_bitis_tarihi_DateSelected;

            anayapi.Children.Add(dp_baslangic_tarihi);
            anayapi.Children.Add(dp_bitis_tarihi);


            lv_liste.ItemSelected += Lv_liste_ItemSelected;

            b_hepsini_sec.Text = AppResource.genel_tumunu_sec;
            b_hepsini_sec.Clicked += B_hepsini_sec_Clicked; ;

            lv_liste.HasUnevenRows = true;
            // Each row gets its own SiparisEvrakCell, and CariUnvanGoster tells the cell whether
            // to show the customer title.
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                SiparisEvrakCell _siparis_evrak_cell = new SiparisEvrakCell(_settings.CariUnvanGoster);

                return _siparis_evrak_cell;
            });

            TapGestureRecognizer tap_ayarlar = new TapGestureRecognizer();
            tap_ayarlar.Tapped += i_ayarlar_GestureRecognizer_Tapped;
            i_ayarlar.GestureRecognizers.Add(tap_ayarlar);

            // Proportional bounds centre the content. For example, GenislikYuzdesi 90 and
            // YukseklikYuzdesi 80 give a box 0.9 wide and 0.8 high around the point (0.5, 0.5).
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100d, _settings.YukseklikYuzdesi / 100d));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // The popup itself covers the whole host layout (0, 0, 1, 1 proportional) and sits
            // over whatever is beneath it.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            ListeOlustur();
        }

        /// <summary>
        /// Marks every item currently in _liste, which after a search is only the matching subset.
        /// ReportItemChange lets each cell redraw its selected look.
        /// </summary>
        private void B_hepsini_sec_Clicked(object sender, EventArgs e)
        {
            foreach (var _item in _liste)
            {
                _item.Selected = true;
                _liste.ReportItemChange(_item);
            }
        }

        /// <summary>
        /// Opens a single-choice menu whose codes "0" and "1" select the start or end date to edit.
        /// The answer arrives in Secimview_OnItemSelected.
        /// </summary>
        private void i_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings _GenelListSecimiSettings = new GenelListSecimiSettings();
            _GenelListSecimiSettings.secili_kodlar = "";
            _GenelListSecimiSettings.MultiSelect = false;
            _GenelListSecimiSettings.BaslikOzel = AppResource.genel_ayarlar;

            _GenelListSecimiSettings.liste = new List<GenelList>();
            _GenelListSecimiSettings.liste.Add(new GenelList("0", AppResource.genel_baslangic_tarihini_degistir));
            _GenelListSecimiSettings.liste.Add(new GenelList("1", AppResource.genel_bitis_tarihini_degistir));

            _GenelListSecimiSettings.GenislikYuzdesi = 95;
            _GenelListSecimiSettings.YukseklikYuzdesi = 95;
            _GenelListSecimiSettings.AramaGoster = false;
            _GenelListSecimiSettings.KodGoster = false;
            _GenelListSecimiSettings.TextSize = 18;

            GenelListSecimi secimview = new GenelListSecimi(_parent_page, anayapi, _GenelListSecimiSettings);
            Popup = secimview;
            secimview.OnItemSelected += Secimview_OnItemSelected;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();
        }

        private void Secimview_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            // The menu is removed from anayapi and disposed before the chosen code is acted on.
            // SelectedItem[0] is the one choice made in single-select mode.
            anayapi.Children.Remove(sender);
            Popup = null;
            sender.Dispose();
            sender = null;
            GC.Collect();

            switch (SelectedItem[0].Kod)
            {
                case "0":
                    {
                        // The handler is detached while Date is loaded from _settings, so setting
                        // the current value does not raise DateSelected and rebuild the list. It
                        // is reattached before Focus opens the dialog.
                        dp_baslangic_tarihi.DateSelected -= Dp_baslangic_tarihi_DateSelected;
                        dp_baslangic_tarihi.Date = _settings.baslangic_tarihi;
                        dp_baslangic_tarihi.DateSelected += Dp_baslangic_tarihi_DateSelected;
                        dp_baslangic_tarihi.Focus();
                        break;
                    }
                case "1":
                    {
                        dp_bitis_tarihi.DateSelected -= Dp_bitis_tarihi_DateSelected;
                        dp_bitis_tarihi.Date = _settings.bitis_tarihi;
                        dp_bitis_tarihi.DateSelected += Dp_bitis_tarihi_DateSelected;
                        dp_bitis_tarihi.Focus();
                        break;
                    }
            }
        }

        /// <summary>
        /// A new start date is stored and the list is rebuilt for the new range. The end-date
        /// handler below does the same for bitis_tarihi.
        /// </summary>
        private void Dp_baslangic_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            _settings.baslangic_tarihi = e.NewDate;
            ListeOlustur();
        }

        private void Dp_bitis_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            _settings.bitis_tarihi = e.NewDate;
            ListeOlustur();
        }

        /// <summary>
        /// Each text change re-queries SQLite and filters again, so every keystroke searches fresh
        /// data.
        /// </summary>
        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
            _settings.SearchString = SearchString;
            ListeOlustur();
        }

        /// <summary>
        /// Collects the marked items of the current _liste. Items that were marked but are hidden
        /// by the search text are not included.
        /// </summary>
        private void V_navigasyon_OnOnaylaClicked()
        {
            List<SiparisEvrakListItem> _items = new List<SiparisEvrakListItem>();

            foreach (var _item in _liste)
            {
                if (_item.Selected)
                {
                    _items.Add(_item);
                }
            }

            OnSiparisEvrakSelected(this, _settings.Tag, _items);
            return;
        }

        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            // The code is parsed to an int and compared with the current sort, and choosing the
            // sort already in use skips the rebuild. For example, code "1" becomes
            // enum_sip_orderby value 1.
            if ((int)_settings.SiparisSiralamaSekli != int.Parse(SelectedItem[0].Kod))
            {
                _settings.SiparisSiralamaSekli = (enum_sip_orderby)int.Parse(SelectedItem[0].Kod);
                ListeOlustur();
            }


            sender.Dispose();
            sender = null;
            GC.Collect();

        }
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        /// <summary>
        /// Offers delivery-status codes 0 to 3. Filitrele_OnItemSelected casts the chosen code to
        /// siparis_teslim_durumu.
        /// </summary>
        private void V_navigasyon_OnFilitreleClicked()
        {
            GenelListSecimiSettings _GenelListSecimiSettings = new GenelListSecimiSettings();
            _GenelListSecimiSettings.secili_kodlar = "";
            _GenelListSecimiSettings.MultiSelect = false;
            _GenelListSecimiSettings.BaslikOzel = AppResource.genel_listeleme_secenekleri;

            _GenelListSecimiSettings.liste = new List<GenelList>();
            _GenelListSecimiSettings.GenislikYuzdesi = 95;
            _GenelListSecimiSettings.YukseklikYuzdesi = 95;
            _GenelListSecimiSettings.AramaGoster = false;
            _GenelListSecimiSettings.KodGoster = false;
            _GenelListSecimiSettings.liste.Add(new GenelList("0", AppResource.enum_siparis_teslim_durumu_secenekleri_Hepsi));
            _GenelListSecimiSettings.liste.Add(new GenelList("1", AppResource.enum_siparis_teslim_durumu_secenekleri_Bekleyen));
            _GenelListSecimiSettings.liste.Add(new GenelList("2", AppResource.enum_siparis_teslim_durumu_secenekleri_Tamamlanan));
            _GenelListSecimiSettings.liste.Add(new GenelList("3", AppResource.enum_siparis_teslim_durumu_secenekleri_Vazgeçilen));
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, anayapi, _GenelListSecimiSettings);
            Popup = secimview;
            secimview.OnItemSelected += Filitrele_OnItemSelected;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();
        }


        private void Filitrele_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            // Unlike sorting, a status choice always rebuilds the list, even when it equals the
            // current status.
            _settings.TeslimDurumu = (siparis_teslim_durumu)int.Parse(SelectedItem[0].Kod);
            ListeOlustur();
            sender.Dispose();
            sender = null;
            GC.Collect();

        }
        /// <summary>
        /// Offers sort codes 0 to 2, which Siralama_OnItemSelected casts to enum_sip_orderby.
        /// </summary>
        private void V_navigasyon_OnSiralamaClicked()
        {
            GenelListSecimiSettings _GenelListSecimiSettings = new GenelListSecimiSettings();
            _GenelListSecimiSettings.secili_kodlar = "";
            _GenelListSecimiSettings.MultiSelect = false;
            _GenelListSecimiSettings.BaslikOzel = AppResource.genel_listeleme_secenekleri;

            _GenelListSecimiSettings.liste = new List<GenelList>();
            _GenelListSecimiSettings.GenislikYuzdesi = 95;
            _GenelListSecimiSettings.YukseklikYuzdesi = 95;
            _GenelListSecimiSettings.AramaGoster = false;
            _GenelListSecimiSettings.KodGoster = false;
            _GenelListSecimiSettings.liste.Add(new GenelList("0", "Seri sıra"));
            _GenelListSecimiSettings.liste.Add(new GenelList("1", "Sipariş tarihi"));
            _GenelListSecimiSettings.liste.Add(new GenelList("2", "Teslim tarihi"));    
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, anayapi, _GenelListSecimiSettings);
            Popup = secimview;
            secimview.OnItemSelected += Siralama_OnItemSelected;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();
        }


        /// <summary>
        /// Rebuilds the list in three steps. It detaches the old source, loads documents from
        /// SiparislerSqlite using every filter in _settings, and then narrows them by the search
        /// text if there is one.
        /// </summary>
        void ListeOlustur()
        {
            _liste = null;
            lv_liste.ItemsSource = null;

            // The label shows the current start and end dates, both formatted as dd.MM.yyyy.
            l_teslimtarihi.Text = AppResource.evrakgirisi_teslim_tarihi + " : " + _settings.baslangic_tarihi.ToString("dd.MM.yyyy") + " - " + _settings.bitis_tarihi.ToString("dd.MM.yyyy");

            var temp = SiparislerSqlite.GetSiparisEvrakList(_settings.SiparisTipi, _settings.SiparisCinsi, _settings.EvrakSeri, _settings.CariKodu, _settings.SiparisSiralamaSekli, _settings.TeslimDurumu, _settings.DepoNo, _settings.baslangic_tarihi, _settings.bitis_tarihi, _settings.DisTicaretDahilMi);
            _liste = new CustomObservableCollection<SiparisEvrakListItem>();
            foreach (var _alt in temp)
            {
                _liste.Add(_alt);
            }


            // Matching ignores case because both sides are uppercased. A document with series "A"
            // and number 12 matches "a", "12", "a12" and "a-1" through the combined forms, and it
            // also matches any part of its customer code or title.
            if (_settings.SearchString != "")
            {
                
                var arama = _settings.SearchString.ToUpper();
                CustomObservableCollection<SiparisEvrakListItem> temp132465 = new CustomObservableCollection<SiparisEvrakListItem>();
                foreach (var stok in _liste)
                {
                    if (stok.sip_evrakno_seri.ToUpper().Contains(arama) ||
                    stok.sip_evrakno_sira.ToString().ToUpper().Contains(arama) ||
                    (stok.sip_evrakno_seri + stok.sip_evrakno_sira.ToString()).ToUpper().Contains(arama) ||
                    (stok.sip_evrakno_seri + "-" + stok.sip_evrakno_sira.ToString()).ToUpper().Contains(arama) ||
                    stok.sip_musteri_kod.ToUpper().Contains(arama) ||
                    stok.Cari_unvan.ToUpper().Contains(arama)
                    )
                    {
                        temp132465.Add(stok);
                    }
                }
                _liste = temp132465;
            }


            lv_liste.ItemsSource = _liste;
        }

        /// <summary>
        /// Resetting SelectedItem to null raises this event again with a null item, and the first
        /// check returns on it.
        /// </summary>
        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return;

            // In single-select mode the tapped document is reported at once as a one-item list.
            if (!_settings.MultiSelect)
            {

                List<SiparisEvrakListItem> temp = new List<SiparisEvrakListItem>();
                temp.Add((SiparisEvrakListItem)lv_liste.SelectedItem);
                OnSiparisEvrakSelected(this, _settings.Tag, temp);
            }
            else
            {
                if (e.SelectedItem != null)
                {
                    // In multi-select mode the tap toggles the item's Selected flag instead of
                    // reporting it. ReportItemChange redraws the cell, and clearing SelectedItem
                    // lets the same row be tapped again to toggle it back.
                    if (((SiparisEvrakListItem)e.SelectedItem).Selected)
                    {
                        ((SiparisEvrakListItem)e.SelectedItem).Selected = false;
                    }
                    else
                    {
                        ((SiparisEvrakListItem)e.SelectedItem).Selected = true;
                    }
                    _liste.ReportItemChange((SiparisEvrakListItem)e.SelectedItem);
                    ((ListView)sender).SelectedItem = null;
                }
            }
            lv_liste.SelectedItem = null;
        }

        /// <summary>
        /// Shared cancel handler for all three menus. It disposes whichever popup is open and
        /// clears the reference.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }
            Popup = null;
            GC.Collect();
        }

    }
}
