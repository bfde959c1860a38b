/*
 * Shows a depot picker as a popup over a parent AbsoluteLayout and reports the chosen depots
 * through OnItemSelected. Show builds the view and wires the navigation bar; after that, each
 * search, sort change and the first load goes through ListeOlustur, which reloads depots from
 * SQLite, removes hidden ones, sorts, filters and binds the list. Checked codes are kept in
 * _secili_kodlar so ticks survive each rebuild. Picking a row in single-select mode, or confirming
 * in multi-select mode, loads full Depo records by code and raises the event. Sort options open in
 * a nested GenelListSecimi held in Popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class DepoSecimi : Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar.PopupGorunumBase
    {
        /// <summary>
        /// SelectedItem carries one Depo for a single-select tap, or every checked visible row on
        /// confirm in multi-select mode; Tag is passed back unchanged from the settings.
        /// </summary>
        public delegate void DepoSecimiHandler(DepoSecimi sender, string Tag, List<Fenvelia.Mikro.Depolar.Depo> SelectedItem);
        public event DepoSecimiHandler OnItemSelected;

        /// <summary>
        /// Only stores its arguments; no controls exist until Show calls InitializeComponent.
        /// </summary>
        public DepoSecimi(ContentPage parent_page, AbsoluteLayout parent_view, Fenvelia.Mikro.Depolar.DepoSecimiSettings settings)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
        }

        CustomObservableCollection<Utility.GenelList> _liste;
        /// <summary>
        /// Codes of rows ticked in earlier builds of the list; ListeOlustur writes to it before
        /// discarding _liste and reads it when ticking the new rows.
        /// </summary>
        HashSet<string> _secili_kodlar = new HashSet<string>();
        Fenvelia.Mikro.Depolar.DepoSecimiSettings _settings;
        /// <summary>
        /// Must run before anything touches the XAML controls, because InitializeComponent is
        /// called here and not in the constructor.
        /// </summary>
        public void Show()
        {
            InitializeComponent();
            this.lv_liste.HasUnevenRows = true;
            this.lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                return new GenelListSecimiCell(true, this._settings.TextSize);
            });
            // A non-empty BaslikOzel replaces the default depot-picker title.
            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.genel_depo_secimi;
            }
            v_navigasyon._MultiSelect = _settings.MultiSelect;
            v_navigasyon._SearchString = _settings.SearchString;
            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;
            lv_liste.ItemSelected += Lv_liste_ItemSelected;

            // The width and height percentages are divided by 100 to give proportional bounds, and
            // the content is centred at 0.5, 0.5.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100, _settings.YukseklikYuzdesi / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);

            // The popup itself covers the whole parent, so the area around s_hersey sits over the
            // page beneath.
            this._parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            ListeOlustur();
        }

        /// <summary>
        /// Stores the new text in the settings so later rebuilds, such as after a sort change, keep
        /// the filter.
        /// </summary>
        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
            _settings.SearchString = SearchString;
            ListeOlustur();
        }

        /// <summary>
        /// Closes the sort popup first, then rebuilds only when the chosen order differs from the
        /// current one. The chosen Kod ("0" to "3") is parsed and cast straight to
        /// DepoSiralamaSekli.
        /// </summary>
        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            if ((int)this._settings.SiralamaSekli != int.Parse(SelectedItem[0].Kod))
            {
                this._settings.SiralamaSekli = (Fenvelia.Mikro.Depolar.DepoSecimiSettings.DepoSiralamaSekli)int.Parse(SelectedItem[0].Kod);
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

        /// <summary>
        /// Only rows in the current _liste are checked, so depots ticked earlier but now hidden by
        /// the search text stay in _secili_kodlar and are left out. Each depot is reloaded from
        /// SQLite by parsing Kod as an int.
        /// </summary>
        private void V_navigasyon_OnOnaylaClicked()
        {
            List<Fenvelia.Mikro.Depolar.Depo> secili_depolar = new List<Fenvelia.Mikro.Depolar.Depo>();

            foreach (var s in _liste)
            {
                if (s.Selected == true)
                {
                    secili_depolar.Add(Fenvelia.Mikro.Depolar.DepoSqlite.GetDepo(int.Parse(s.Kod)));
                }
            }

            OnItemSelected(this, _settings.Tag, secili_depolar);
        }

        private void V_navigasyon_OnSiralamaClicked()
        {
            Fenvelia.Mikro.Utility.GenelListSecimiSettings gls = new Fenvelia.Mikro.Utility.GenelListSecimiSettings();
            gls.secili_kodlar = "";
            gls.MultiSelect = false;
            gls.BaslikOzel = AppResource.genel_listeleme_secenekleri;
            gls.liste = new List<Fenvelia.Mikro.Utility.GenelList>();
            gls.GenislikYuzdesi = 95;
            gls.YukseklikYuzdesi = 95;
            gls.AramaGoster = false;
            gls.KodGoster = false;

            gls.liste.Add(new Fenvelia.Mikro.Utility.GenelList("0", "Koda göre artan"));
            gls.liste.Add(new Fenvelia.Mikro.Utility.GenelList("1", "Koda göre azalan"));
            gls.liste.Add(new Fenvelia.Mikro.Utility.GenelList("2", "İsme göre artan"));
            gls.liste.Add(new Fenvelia.Mikro.Utility.GenelList("3", "İsme göre azalan"));

            // The sort popup is added to anayapi inside this view, not to the page. Keeping it in
            // Popup lets Popup_OnCancel dispose it.
            GenelListSecimi gls_popup = new GenelListSecimi(this._parent_page, this.anayapi, gls);
            this.Popup = gls_popup;
            gls_popup.OnItemSelected += Siralama_OnItemSelected;
            gls_popup.OnCancel += Popup_OnCancel;
            gls_popup.Show();
        }

        /// <summary>
        /// Rebuilds the bound list in a fixed order: save ticks, load, remove hidden depots, sort,
        /// restore ticks, filter by search text, apply one-time preselection, then bind.
        /// </summary>
        private void ListeOlustur()
        {
            // The ticks must be saved before _liste is replaced. Unticked rows are removed from
            // the set, and rows filtered out of the old list keep whatever state they had.
            if (this._liste != null)
            {
                foreach (var o in this._liste)
                {
                    if (o.Selected == true) _secili_kodlar.Add(o.Kod); else _secili_kodlar.Remove(o.Kod);
                }
            }
            this._liste = null;
            this.lv_liste.ItemsSource = null;

            _liste = new CustomObservableCollection<Utility.GenelList>();
            var query = Fenvelia.Mikro.Depolar.DepoSqlite.GetDepoGenelList(this._settings.firmano, this._settings.SadeceNakliyeDepolar);

            // The user parameter is a comma-separated code list, such as "3,7", which removes
            // codes "3" and "7". Matching is exact string equality, so a part like " 7" matches
            // nothing.
            string[] depo_kodlari = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekDepoNolari")._GetString.Split(',');
            foreach (string depo_kodu in depo_kodlari)
            {
                query.RemoveAll(s => s.Kod == depo_kodu);
            }

            // Codes are compared as strings, so Kod_Asc puts "10" before "2".
            switch (this._settings.SiralamaSekli)
            {
                case Fenvelia.Mikro.Depolar.DepoSecimiSettings.DepoSiralamaSekli.Kod_Asc:
                    query = query.OrderBy(o => o.Kod).ToList();
                    break;

                case Fenvelia.Mikro.Depolar.DepoSecimiSettings.DepoSiralamaSekli.Kod_Desc:
                    query = query.OrderByDescending(o => o.Kod).ToList();
                    break;

                case Fenvelia.Mikro.Depolar.DepoSecimiSettings.DepoSiralamaSekli.Isim_Asc:
                    query = query.OrderBy(o => o.Text).ToList();
                    break;

                case Fenvelia.Mikro.Depolar.DepoSecimiSettings.DepoSiralamaSekli.Isim_Desc:
                    query = query.OrderByDescending(o => o.Text).ToList();
                    break;
            }

            foreach (var x in query)
            {
                // Ticks are restored before the search filter runs, so a row that comes back into
                // view shows its earlier state.
                x.Selected = _secili_kodlar.Contains(x.Kod);
                _liste.Add(x);
            }
            // Matching is case-insensitive on both sides through ToUpper, and a row is kept when
            // its code or its name contains the text.
            if (_settings.SearchString != "")
            {
                string s_upper = _settings.SearchString.ToUpper();
                CustomObservableCollection<Utility.GenelList> new_liste = new CustomObservableCollection<Utility.GenelList>();
                foreach (var s in _liste)
                {
                    if (s.Kod.ToUpper().Contains(s_upper) ||
                       s.Text.ToUpper().Contains(s_upper))
                    {
                        new_liste.Add(s);
                    }
                }
                _liste = new_liste;
            }

            // Preselection from the settings ticks only rows that passed the search filter. The
            // next rebuild then copies these ticks into _secili_kodlar.
            if (_settings.secili_depo_nolari != "")
            {
                string[] nolar= _settings.secili_depo_nolari.Split(',');
                foreach (string no in nolar)
                {
                    foreach (var o in _liste)
                    {
                        if (o.Kod == no)
                        {
                            o.Selected = true;
                        }
                    }
                }

                // Clearing the codes makes the preselection apply only on the first build, so it
                // can't re-tick rows the user has since cleared.
                _settings.secili_depo_nolari = "";
            }

            this.lv_liste.ItemsSource = _liste;
        }

        void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null below raises this event again with null, and this
            // return ignores that call.
            if (e.SelectedItem == null) return;

            if (_settings.MultiSelect == false)
            {
                List<Fenvelia.Mikro.Depolar.Depo> secili_depolar = new List<Fenvelia.Mikro.Depolar.Depo>();
                // Single-select mode fires as soon as a row is tapped, with no confirm step, and
                // reloads the depot by its numeric Kod.
                secili_depolar.Add(Fenvelia.Mikro.Depolar.DepoSqlite.GetDepo(int.Parse(((Utility.GenelList)e.SelectedItem).Kod)));

                OnItemSelected(this, _settings.Tag, secili_depolar);
            }
            else
            {
                if (e.SelectedItem != null)
                {
                    if (((Utility.GenelList)e.SelectedItem).Selected == true)
                    {
                        ((Utility.GenelList)e.SelectedItem).Selected = false;
                    }
                    else
                    {
                        ((Utility.GenelList)e.SelectedItem).Selected = true;
                    }

                    // Tells the bound collection that this item changed so the cell redraws its
                    // tick.
                    this._liste.ReportItemChange((Utility.GenelList)e.SelectedItem);

                    ((ListView)sender).SelectedItem = null;
                }
            }
            // Clearing the selection lets the same row be tapped again to toggle it back.
            lv_liste.SelectedItem = null;
        }

        /// <summary>
        /// Handles the nested popup being cancelled: it disposes the popup if one is open and then
        /// forgets it.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (this.Popup != null)
            {
                this.Popup.Dispose();
            }

            this.Popup = null;
            GC.Collect();
        }
    }
}
