/*
 * Shows a popup list of Kasa records loaded from SQLite, which the user can sort, search and pick
 * from in single or multi-select mode. The constructor only stores its arguments. Show builds the
 * XAML controls, wires the navigation and list events and adds the popup to the parent layout, so
 * it must be called before anything else. Each search or sort change calls ListeOlustur, which
 * rebuilds the bound collection from the database. The _secili_kodlar set carries selections
 * across these rebuilds. Results reach the caller as full Kasa objects through OnItemSelected,
 * either at once on a tap (single-select) or on confirm (multi-select).
 */
using CarouselView.FormsPlugin.Abstractions;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Kasalar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class KasaSecimi : PopupGorunumBase
    {
        /// <summary>
        /// The collection currently bound to lv_liste. ListeOlustur replaces it on every rebuild,
        /// so it holds only the items that pass the current search.
        /// </summary>
        CustomObservableCollection<KasaListItem> _liste;
        public delegate void KasaSecimiHandler(KasaSecimi sender, string Tag, List<Kasa> SelectedItem);
        public event KasaSecimiHandler OnItemSelected;
        KasaSecimiSettings _settings;
        /// <summary>
        /// Selected codes kept across rebuilds. A choice survives a re-sort, and survives a search
        /// that hides the item, because the set is updated only for items still in the list.
        /// </summary>
        HashSet<string> _secili_kodlar = new HashSet<string>();

        /// <summary>
        /// Only stores the arguments. The controls do not exist until Show runs
        /// InitializeComponent.
        /// </summary>
        public KasaSecimi(ContentPage parent_page, AbsoluteLayout parent_view, KasaSecimiSettings settings)
        {
            this._parent_page = parent_page;
            this._parent_view = parent_view;
            this._settings = settings;
        }

        public void Show()
        {
            InitializeComponent();

            // The summary-table flag is read once per Show and captured by every cell the template
            // creates.
            bool OzetTablodanOku = false;
            if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_CARI_HESAP_HAREKETLERI_OZET")._GetBoolean)
            {
                OzetTablodanOku = true;
            }
            
            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                return new KasaSecimiCell(_settings.bakiye_goster,OzetTablodanOku);
            });

            // An empty BaslikOzel falls back to the localized default title.
            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.evrakgirisi_kasa_secimi;
            }
            v_navigasyon._MultiSelect = _settings.MultiSelect;
            v_navigasyon._SearchString = _settings.SearchString;
            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;
            lv_liste.ItemSelected += Lv_liste_ItemSelected;

            // The percentage settings are divided by 100 to give proportional bounds, with
            // s_hersey centred at 0.5, 0.5.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100, _settings.YukseklikYuzdesi / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // The popup itself covers the whole parent view, and the sized content sits centred
            // inside it.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
            ListeOlustur();
        }

        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
            _settings.SearchString = SearchString;
            ListeOlustur();
        }

        /// <summary>
        /// The sort popup returns one item whose Kod is the integer value of KasaSiralamaSekli; for
        /// example, "3" becomes ISIMAZALAN. The list is rebuilt only when the chosen order differs
        /// from the current one.
        /// </summary>
        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            // The sort popup was added to anayapi, so it is removed from there before it is
            // disposed.
            anayapi.Children.Remove(sender);
            Popup = null;

            if ((int)_settings.SiralamaSekli != int.Parse(SelectedItem[0].Kod))
            {
                _settings.SiralamaSekli = (KasaSecimiSettings.KasaSiralamaSekli)int.Parse(SelectedItem[0].Kod);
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
        /// Collects only the Selected items in the current, possibly search-filtered, _liste and
        /// loads each full Kasa by its code. Codes saved in _secili_kodlar but hidden by the search
        /// are not returned.
        /// </summary>
        private void V_navigasyon_OnOnaylaClicked()
        {
            List<Kasa> liste = new List<Kasa>();
            foreach(KasaListItem item in _liste)
            {
                if (item.Selected)
                {
                    liste.Add(KasaSqlite.GetKasa(item.kas_kod));
                }
            }
            OnItemSelected(this,_settings.Tag, liste);
        }

        /// <summary>
        /// Builds four fixed options whose codes 0–3 are parsed back by Siralama_OnItemSelected as
        /// KasaSiralamaSekli values. The popup is hosted inside this popup's anayapi.
        /// </summary>
        private void V_navigasyon_OnSiralamaClicked()
        {
            GenelListSecimiSettings siralamaSettings = new GenelListSecimiSettings();
            siralamaSettings.secili_kodlar = "";
            siralamaSettings.MultiSelect = false;
            siralamaSettings.BaslikOzel = AppResource.genel_listeleme_secenekleri;
            siralamaSettings.liste = new List<GenelList>();
            siralamaSettings.GenislikYuzdesi = 95;
            siralamaSettings.YukseklikYuzdesi = 95;
            siralamaSettings.AramaGoster = false;
            siralamaSettings.KodGoster = false;
            siralamaSettings.liste.Add(new GenelList("0", "Koda göre artan"));
            siralamaSettings.liste.Add(new GenelList("1", "Koda göre azalan"));
            siralamaSettings.liste.Add(new GenelList("2", "İsme göre artan"));
            siralamaSettings.liste.Add(new GenelList("3", "İsme göre azalan"));

            GenelListSecimi secim = new GenelListSecimi(_parent_page, anayapi, siralamaSettings);
            Popup = secim;
            secim.OnItemSelected += Siralama_OnItemSelected;
            secim.OnCancel += Popup_OnCancel;
            secim.Show();
        }

        void ListeOlustur()
        {
            // Before the old items are dropped, their selection state is written to
            // _secili_kodlar; removing unselected codes makes a deselection persist.
            if (_liste != null)
            {
                foreach (var item in _liste)
                {
                    if (item.Selected) _secili_kodlar.Add(item.kas_kod); else _secili_kodlar.Remove(item.kas_kod);
                }
            }
            _liste = null;
            lv_liste.ItemsSource = null;
            _liste = new CustomObservableCollection<KasaListItem>();
            // Items are reloaded from SQLite on every rebuild, so they are new objects whose
            // selection must be reapplied at the end.
            List<KasaListItem> liste = KasaSqlite.GetKasaGenelList(_settings.kasatipi, _settings.firmano, _settings.listelenecek_kasa_kodlari);

            // Any other SiralamaSekli value matches no case and leaves the database order
            // unchanged.
            switch (_settings.SiralamaSekli)
            {
                case KasaSecimiSettings.KasaSiralamaSekli.KODARTAN:
                    liste = liste.OrderBy(o => o.kas_kod).ToList();
                    break;
                case KasaSecimiSettings.KasaSiralamaSekli.KODAZALAN:
                    liste = liste.OrderByDescending(o => o.kas_kod).ToList();
                    break;
                case KasaSecimiSettings.KasaSiralamaSekli.ISIMARTAN:
                    liste = liste.OrderBy(o => o.kas_isim).ToList();
                    break;
                case KasaSecimiSettings.KasaSiralamaSekli.ISIMAZALAN:
                    liste = liste.OrderByDescending(o => o.kas_isim).ToList();
                    break;
            }
            foreach (var item in liste)
            {
                _liste.Add(item);
            }
            // Case-insensitive substring match on code or name; for example, search "ab" matches
            // code "KAB01".
            if (_settings.SearchString != "")
            {
                string search = _settings.SearchString.ToUpper();
                CustomObservableCollection<KasaListItem> filtered = new CustomObservableCollection<KasaListItem>();
                foreach (var item in _liste)
                {
                    if (item.kas_kod.ToUpper().Contains(search) || item.kas_isim.ToUpper().Contains(search))
                    {
                        filtered.Add(item);
                    }
                }
                _liste = filtered;
            }
            // The comma-separated preselection from the settings is applied once, then cleared so
            // later rebuilds rely only on _secili_kodlar; "K1,K2" adds both codes.
            if (_settings.secili_kasa_kodlari != "")
            {
                string[] secili_kodlar = _settings.secili_kasa_kodlari.Split(',');
                foreach (string kod in secili_kodlar)
                {
                    _secili_kodlar.Add(kod);
                    foreach (var item in _liste)
                    {
                        if (item.kas_kod == kod)
                        {
                            item.Selected = true;
                        }
                    }
                }
                _settings.secili_kasa_kodlari = "";
            }
            // Reapplies the saved selection to the freshly loaded items before binding.
            foreach (var item in _liste)
            {
                if (_secili_kodlar.Contains(item.kas_kod)) item.Selected = true;
            }
            lv_liste.ItemsSource = _liste;
        }

        void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return; //ItemSelected is called on deselection, which results in SelectedItem being set to null

            // In single-select mode a tap ends the choice at once with a one-element list.
            if (!_settings.MultiSelect)
            {
                List<Kasa> liste = new List<Kasa>();
                liste.Add(KasaSqlite.GetKasa(((KasaListItem)e.SelectedItem).kas_kod));
                OnItemSelected(this, _settings.Tag, liste);
            }
            else
            {
                if (e.SelectedItem != null)
                {
                    if (((KasaListItem)e.SelectedItem).Selected)
                    {
                        ((KasaListItem)e.SelectedItem).Selected = false;
                    }
                    else
                    {
                        ((KasaListItem)e.SelectedItem).Selected = true;
                    }
                    // Refreshes the row so its cell rebinds and shows the new check state.
                    // Clearing SelectedItem lets the same row be tapped again, and the null event
                    // this raises is ignored by the early return.
                    _liste.ReportItemChange((KasaListItem)e.SelectedItem);
                    ((ListView)sender).SelectedItem = null;
                }
            }
        }

        /// <summary>
        /// Disposes whichever child popup (the sort chooser) is open and clears the reference.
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
