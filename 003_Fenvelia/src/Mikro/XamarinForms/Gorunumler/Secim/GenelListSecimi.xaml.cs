/*
 * A pop-up picker that shows the code/text pairs from its settings, lets the user search, re-sort
 * and tick one or several entries, and reports the choice through OnItemSelected together with the
 * settings' Tag. The constructor only stores the host page, host layout and settings. Show builds
 * the XAML, wires the navigation bar and list events, lays the pop-up over the whole host layout
 * and calls ListeOlustur. ListeOlustur rebuilds the bound collection from the settings after every
 * search or sort change. The Selected flag on the shared GenelList objects carries multi-select
 * state across those rebuilds, and sorting opens a second instance of this same class as a
 * single-select pop-up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GenelListSecimi : PopupGorunumBase
    {
        /// <summary>
        /// Raised with this pop-up, the settings' Tag and the chosen items: on every tap in
        /// single-select mode, or when the confirm button is pressed in multi-select mode.
        /// </summary>
        public event GenelListSecimiHandler OnItemSelected;
        public delegate void GenelListSecimiHandler(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem);
        /// <summary>
        /// Replaced rather than edited on each ListeOlustur call; it holds the same GenelList
        /// objects as _settings.liste, possibly filtered and reordered.
        /// </summary>
        private CustomObservableCollection<GenelList> _liste;
        /// <summary>
        /// Mutated while the pop-up is open: SearchString, SiralamaSekli and secili_kodlar change
        /// as the user searches, sorts and as preselection is applied.
        /// </summary>
        GenelListSecimiSettings _settings;

        public GenelListSecimi(ContentPage parent_page, AbsoluteLayout parent_view, GenelListSecimiSettings settings)
        {
            this._parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
        }
        public void Show()
        {
            // InitializeComponent runs here rather than in the constructor, so lv_liste,
            // v_navigasyon and s_hersey exist only after Show has been called.
            InitializeComponent();

            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() => { return new GenelListSecimiCell(_settings.KodGoster, _settings.TextSize); });

            // An empty BaslikOzel falls back to the generic description resource as the title.
            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.genel_aciklama;
            }

            v_navigasyon._MultiSelect = _settings.MultiSelect;
            v_navigasyon._SearchString = _settings.SearchString;
            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;
            lv_liste.ItemSelected += Lv_liste_ItemSelected;

            if (!_settings.AramaGoster)
            {
                v_navigasyon._AramaGoster = false;
            }

            // Centres the inner content at (0.5, 0.5) and sizes it from the settings' width and
            // height percentages in proportional units.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100, _settings.YukseklikYuzdesi / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);

            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            ListeOlustur();
        }

        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
            _settings.SearchString = SearchString;
            ListeOlustur();
        }

        /// <summary>
        /// Handles the pick from the sorting pop-up: it is detached from anayapi first, then its
        /// Kod is parsed back into enum_SiralamaSekli; the list is rebuilt only when that differs
        /// from the current order, e.g. choosing "2" while already sorted by 2 skips the rebuild.
        /// </summary>
        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            if ((int)_settings.SiralamaSekli != int.Parse(SelectedItem[0].Kod))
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
            // The list view is unbound before the collection is cleared.
            lv_liste.ItemsSource = null;
            _liste.Clear();

            _Hide();
        }

        private void V_navigasyon_OnOnaylaClicked()
        {
            // Reads _settings.liste rather than _liste, so items ticked earlier but hidden by the
            // current search are still returned; the caller gets new GenelList objects built from
            // Kod and Text, not the list items themselves.
            List<GenelList> l = new List<GenelList>();
            foreach (var item in _settings.liste)
            {
                if (item.Selected)
                {
                    GenelList o = new GenelList(item.Kod, item.Text);
                    l.Add(o);
                }
            }

            OnItemSelected(this, _settings.Tag, l);
        }

        private void V_navigasyon_OnSiralamaClicked()
        {
            GenelListSecimiSettings gs = new GenelListSecimiSettings();
            gs.secili_kodlar = "";
            gs.MultiSelect = false;
            gs.BaslikOzel = AppResource.genel_listeleme_secenekleri;
            gs.liste = new List<GenelList>();
            gs.GenislikYuzdesi = 95;
            gs.YukseklikYuzdesi = 95;
            gs.AramaGoster = false;
            gs.KodGoster = false;

            // These Kod strings are parsed as enum_SiralamaSekli numbers in
            // Siralama_OnItemSelected, so they must follow the enum's numbering.
            gs.liste.Add(new GenelList("0", "Koda göre artan"));
            gs.liste.Add(new GenelList("1", "Koda göre azalan"));
            gs.liste.Add(new GenelList("2", "İsme göre artan"));
            gs.liste.Add(new GenelList("3", "İsme göre azalan"));
            gs.liste.Add(new GenelList("4", "Sıralama yapma"));

            // The sorting pop-up is hosted in this pop-up's own anayapi layout, not in the
            // original host view, and is kept in Popup so a cancel can dispose it.
            GenelListSecimi gls = new GenelListSecimi(_parent_page, anayapi, gs);
            Popup = gls;
            gls.OnItemSelected += Siralama_OnItemSelected;
            gls.OnCancel += Popup_OnCancel;
            gls.Show();
        }
        private void ListeOlustur()
        {
            _liste = null;
            lv_liste.ItemsSource = null;

            _liste = new CustomObservableCollection<GenelList>();

            // OrderBy builds a new list but keeps the same item objects, so Selected flags set on
            // displayed rows also land in _settings.liste.
            List<GenelList> temp_liste = _settings.liste;

            // Any SiralamaSekli value without a case below keeps the settings' original order.
            switch (_settings.SiralamaSekli)
            {
                case GenelListSecimiSettings.enum_SiralamaSekli.Kod_Artan:
                    temp_liste = temp_liste.OrderBy(o => o.Kod).ToList();
                    break;

                case GenelListSecimiSettings.enum_SiralamaSekli.Kod_Azalan:
                    temp_liste = temp_liste.OrderByDescending(o => o.Kod).ToList();
                    break;

                case GenelListSecimiSettings.enum_SiralamaSekli.Aciklama_Artan:
                    temp_liste = temp_liste.OrderBy(o => o.Text).ToList();
                    break;

                case GenelListSecimiSettings.enum_SiralamaSekli.Aciklama_Azalan:
                    temp_liste = temp_liste.OrderByDescending(o => o.Text).ToList();
                    break;
            }

            foreach (var item in temp_liste)
            {
                _liste.Add(item);
            }

            // Case-insensitive substring match on either Kod or Text, e.g. searching "ab" keeps an
            // item with Kod "XAB1" or Text "Tablo".
            if (_settings.SearchString != "")
            {
                string Aranan = _settings.SearchString.ToUpper();
                CustomObservableCollection<GenelList> filtreli = new CustomObservableCollection<GenelList>();
                foreach (GenelList item in _liste)
                {
                    if (item.Kod.ToUpper().Contains(Aranan) || item.Text.ToUpper().Contains(Aranan))
                    {
                        filtreli.Add(item);
                    }
                }

                _liste = filtreli;
            }

            // Comma-separated preselected codes, e.g. "A,B" ticks every row whose Kod is exactly
            // "A" or "B"; only rows that survived the search filter are checked.
            if (_settings.secili_kodlar != "")
            {
                string[] secili_kodlar = _settings.secili_kodlar.Split(new char[] { ',' });
                foreach (var item in secili_kodlar)
                {
                    foreach (GenelList genelList in _liste)
                    {
                        if (genelList.Kod == item)
                        {
                            genelList.Selected = true;
                        }
                    }
                }
                // Cleared after one use so later rebuilds after a search or sort do not re-tick
                // items the user has since unticked.
                _settings.secili_kodlar = "";
            }

            lv_liste.ItemsSource = _liste;
        }

        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Resetting SelectedItem at the end of this handler raises the event again with null,
            // which this return absorbs.
            if (e.SelectedItem == null)
            {
                return;
            }

            // In single-select mode the tapped item itself is sent at once, without waiting for
            // the confirm button.
            if (!_settings.MultiSelect)
            {
                List<GenelList> l = new List<GenelList>();
                l.Add((GenelList)e.SelectedItem);
                OnItemSelected(this, _settings.Tag, l);
            }
            else
            {
                if (e.SelectedItem != null)
                {
                    if (((GenelList)e.SelectedItem).Selected)
                    {
                        ((GenelList)e.SelectedItem).Selected = false;
                    }
                    else
                    {
                        ((GenelList)e.SelectedItem).Selected = true;
                    }
                    // The cell reads Selected only when its binding context changes, so the change
                    // is reported to the collection for the marker to be redrawn.
                    _liste.ReportItemChange((GenelList)e.SelectedItem);
                    ((ListView)sender).SelectedItem = null;
                }
            }
            // Clearing the selection lets the same row be tapped again, since ItemSelected fires
            // only when the selected item changes.
            lv_liste.SelectedItem = null;
        }
        /// <summary>
        /// Disposes the child pop-up held in Popup (the sorting pop-up wired in
        /// V_navigasyon_OnSiralamaClicked) when it is cancelled, and drops the reference.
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
