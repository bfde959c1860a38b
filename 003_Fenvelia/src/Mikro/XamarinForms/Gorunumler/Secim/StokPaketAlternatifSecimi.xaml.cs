/*
 * Shows a list of package alternatives in a popup over the parent page and reports the one the
 * user picks through OnPaketAlternatifSelected. The constructor only stores its arguments; Show
 * builds the XAML, wires the navigation bar and list events, adds the popup to the parent layout
 * and fills the list through ListeOlustur. Search text and sort order live in the shared settings
 * object, and each change rebuilds the whole list from settings.liste. A choice is reported either
 * at once by a tap in single-select mode or by the confirm button in multi-select mode; either way
 * only the first chosen item's Kod is passed on, parsed as an int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Extensions;
using Fenvelia.Mikro.Utility;
using Plugin.Media.Abstractions;
using Plugin.Media;
using FFImageLoading.Config;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class StokPaketAlternatifSecimi : Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar.PopupGorunumBase
    {
        #region DELEGATES

        /// <summary>
        /// Package code, amount and price are passed back as given to the constructor; satir_no is
        /// the chosen item's Kod parsed as an int, so every Kod in the list must be an integer
        /// string.
        /// </summary>
        public delegate void StokPaketAlternatifSecimiSecimiHandler(StokPaketAlternatifSecimi sender, string pak_kod, int paket_miktar, double paket_fiyati, int satir_no, string tag, bool barkod_okuma);

        #endregion
        public event StokPaketAlternatifSecimiSecimiHandler OnPaketAlternatifSelected;

        /// <summary>
        /// The list currently bound to lv_liste, already sorted and filtered; confirm reads the
        /// Selected flags from here.
        /// </summary>
        private CustomObservableCollection<GenelList> _liste;


        #region INIT

        GenelListSecimiSettings _settings;
        string _pak_kod;
        int _paket_miktar;
        double _paket_fiyati;
        bool _barkod_okuma = false;
        /// <summary>
        /// Controls do not exist yet here because InitializeComponent runs only in Show, so Show
        /// must be called before the popup is used.
        /// </summary>
        public StokPaketAlternatifSecimi(ContentPage parent_page, AbsoluteLayout parent_view, GenelListSecimiSettings settings, string pak_kod, int paket_miktar, double paket_fiyati, bool barkod_okuma)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _pak_kod = pak_kod;
            _paket_miktar = paket_miktar;
            _paket_fiyati = paket_fiyati;
            _barkod_okuma = barkod_okuma;
            _settings = settings;
        }
        public void Show()
        {
            InitializeComponent();

            lv_liste.HasUnevenRows = true;
            // Each row gets its own cell built with the settings' code-visibility flag and text
            // size.
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                return new Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.GenelListSecimiCell(_settings.KodGoster, _settings.TextSize);
            }
            );

            if (_settings.BaslikOzel != "")
                this.v_navigasyon._BaslikText = _settings.BaslikOzel;
            else
                this.v_navigasyon._BaslikText = AppResource.genel_aciklama;

            this.v_navigasyon._MultiSelect = _settings.MultiSelect;
            
            this.v_navigasyon._SearchString = _settings.SearchString;
            this.v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            this.v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            this.v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            this.v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;
            
            lv_liste.ItemSelected += Lv_liste_ItemSelected;

            if (!_settings.AramaGoster)
                this.v_navigasyon._AramaGoster = false;           


            // The content panel is sized by the settings' width and height percentages divided by
            // 100 as proportional bounds centered at 0.5, 0.5, while the popup itself covers the
            // whole parent layout.
            AbsoluteLayout.SetLayoutBounds(this.s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100, _settings.YukseklikYuzdesi / 100));
            AbsoluteLayout.SetLayoutFlags(this.s_hersey, AbsoluteLayoutFlags.All);
            this._parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            ListeOlustur();
        }

    

        #endregion


        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
               
                // The new text is kept in the settings so the rebuild filters by it.
                _settings.SearchString = SearchString;
                ListeOlustur();

        }

        void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            // The sort popup is removed from this view's layout and disposed after the new order
            // is stored.
            anayapi.Children.Remove(sender);
            this.Popup = null;
            // The chosen Kod ("0" to "3" from V_navigasyon_OnSiralamaClicked) is cast to
            // enum_SiralamaSekli; the list is rebuilt only when the order really changed.
            if (_settings.SiralamaSekli != (GenelListSecimiSettings.enum_SiralamaSekli)int.Parse(SelectedItem[0].Kod))
            {
                _settings.SiralamaSekli = (GenelListSecimiSettings.enum_SiralamaSekli)int.Parse(SelectedItem[0].Kod);
                ListeOlustur();
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        private void V_navigasyon_OnVazgecClicked()
        {
            this._Hide();
        }

        private void V_navigasyon_OnOnaylaClicked()
        {
            // Copies are collected so the handler gets only Kod and Text, not the list's own
            // items.
            List<GenelList> SelectedItem = new List<GenelList>();

            foreach (GenelList item in _liste)
            {
                if (item.Selected)
                {
                    GenelList sItem = new GenelList(item.Kod, item.Text);
                    SelectedItem.Add(sItem);
                }

            }

            if (OnPaketAlternatifSelected != null && SelectedItem.Count > 0)
                //şimdilik paket alternatifi sadece 1 onay verilebilecek şekilde ayarlıyoruz!
                OnPaketAlternatifSelected(this, _pak_kod, _paket_miktar, _paket_fiyati, int.Parse(SelectedItem[0].Kod), _settings.Tag, _barkod_okuma);
            
        }

        private void V_navigasyon_OnSiralamaClicked()
        {
            GenelListSecimiSettings _settings_siralama = new GenelListSecimiSettings();
            _settings_siralama.secili_kodlar = "";
            _settings_siralama.MultiSelect = false;
            _settings_siralama.BaslikOzel = AppResource.genel_listeleme_secenekleri;


            _settings_siralama.liste = new List<GenelList>();

            _settings_siralama.GenislikYuzdesi = 95;
            _settings_siralama.YukseklikYuzdesi = 95;
            _settings_siralama.AramaGoster = false;
            _settings_siralama.KodGoster = false; //HEDEF EKRANDA KOD GÖSTERİLMESİN

            _settings_siralama.liste.Add(new GenelList("0", "Koda göre artan"));
            _settings_siralama.liste.Add(new GenelList("1", "Koda göre azalan"));
            _settings_siralama.liste.Add(new GenelList("2", "İsme göre artan"));
            _settings_siralama.liste.Add(new GenelList("3", "İsme göre azalan"));
            

            // The sort popup is placed in anayapi and kept in Popup so Popup_OnCancel can dispose
            // it.
            GenelListSecimi v_siralama = new GenelListSecimi(this._parent_page, this.anayapi, _settings_siralama);
            this.Popup = v_siralama;

            v_siralama.OnItemSelected += Siralama_OnItemSelected;
            v_siralama.OnCancel += Popup_OnCancel;
            v_siralama.Show();
        }

        private void ListeOlustur()
        {

            // Rebuilds the bound list from settings.liste: sort, then filter, then apply
            // preselected codes, then rebind; ItemsSource is cleared first so the view lets go of
            // the old collection.
            _liste = null;

           lv_liste.ItemsSource = null;
            _liste = new CustomObservableCollection<GenelList>();


            // An order not matched by the switch keeps the settings list in its given order.
            List<GenelList> List = _settings.liste;

            switch (_settings.SiralamaSekli)
            {
                case GenelListSecimiSettings.enum_SiralamaSekli.KodaGoreArtan:
                    List = _settings.liste.OrderBy(o => o.Kod).ToList();
                    break;
                case GenelListSecimiSettings.enum_SiralamaSekli.KodaGoreAzalan:
                    List = _settings.liste.OrderByDescending(o => o.Kod).ToList();
                    break;
                case GenelListSecimiSettings.enum_SiralamaSekli.IsmeGoreArtan:
                    List = _settings.liste.OrderBy(o => o.Text).ToList();
                    break;
                case GenelListSecimiSettings.enum_SiralamaSekli.IsmeGoreAzalan:
                    List = _settings.liste.OrderByDescending(o => o.Text).ToList();
                    break;
            }

            foreach (var item in List)
            {
                _liste.Add(item);
            }

            // The filter runs after sorting, so the matches keep the chosen order; it matches
            // case-insensitively on code or text, e.g. "ab" becomes "AB" and matches an item whose
            // Text is "Cabin".
            if (_settings.SearchString != "")
            {
                string ARANAN_DEGER = _settings.SearchString.ToUpper();

                CustomObservableCollection<GenelList> _QueryLst = new CustomObservableCollection<GenelList>();


                foreach (var item in _liste)
                {
                    if (item.Kod.ToUpper().Contains(ARANAN_DEGER) ||
                       item.Text.ToUpper().Contains(ARANAN_DEGER))
                        _QueryLst.Add(item);
                }

                _liste = _QueryLst;
            }


            // Comma-separated codes are marked Selected once; clearing the string afterwards stops
            // later rebuilds from search or sort from marking them again.
            if (_settings.secili_kodlar != "")
            {
                string[] secili_kodlar = _settings.secili_kodlar.Split(',');
                foreach (string secili_kod in secili_kodlar)
                {
                    foreach (var item in _liste)
                    {
                        if (item.Kod == secili_kod)
                            item.Selected = true;

                    }
                }

                _settings.secili_kodlar = "";
            }


            lv_liste.ItemsSource = _liste;

        }

        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return;

            // In single-select mode a tap reports the item at once; in multi-select mode it only
            // toggles the item's Selected flag and tells the collection to refresh that row.
            if (_settings.MultiSelect == false)
            {
                List<GenelList> SelectedItem = new List<GenelList>();
                SelectedItem.Add((GenelList)e.SelectedItem);

                if (OnPaketAlternatifSelected != null)
                    //şimdilik paket alternatifi sadece 1 onay verilebilecek şekilde ayarlıyoruz!
                    OnPaketAlternatifSelected(this, _pak_kod, _paket_miktar, _paket_fiyati, int.Parse(SelectedItem[0].Kod), _settings.Tag, _barkod_okuma);
            }
            else
            {
                if (e.SelectedItem != null)
                {
                    if (((GenelList)e.SelectedItem).Selected)
                        ((GenelList)e.SelectedItem).Selected = false;
                    else ((GenelList)e.SelectedItem).Selected = true;

                    _liste.ReportItemChange((GenelList)e.SelectedItem);
                    ((ListView)sender).SelectedItem = null;
                }
            }

            // Clearing the selection lets the same row raise ItemSelected again when tapped next.
            lv_liste.SelectedItem = null;
        }


        private void Popup_OnCancel()
        {
            if (this.Popup != null)
                this.Popup.Dispose();

            this.Popup = null;
            GC.Collect();
        }


    }
}
