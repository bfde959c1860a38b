/*
 * Shows a popup that lists the addresses of one Cari, lets the user sort and search them, and
 * reports the chosen addresses through OnItemSelected. The constructor only stores its inputs;
 * Show builds the view, wires the handlers and places the popup over the parent layout, so it must
 * run before anything else. Every search-text or sort-order change is written into the shared
 * _settings and then ListeOlustur rebuilds the visible list from scratch. Sorting is picked in a
 * nested GenelListSecimi popup hosted in anayapi, and its chosen code is turned back into the sort
 * enum.
 */
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.CariHesaplar.CariAdresleri;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class CariAdresSecimi : PopupGorunumBase
    {
        /// <summary>
        /// SelectedItem holds a single address when an item is tapped in single-select mode, or
        /// every checked visible address when Onayla is pressed.
        /// </summary>
        public delegate void CariAdresSecimiHandler(CariAdresSecimi sender, string Tag, List<CariAdres> SelectedItem);
        public event CariAdresSecimiHandler OnItemSelected;
        /// <summary>
        /// Replaced on every rebuild and holds only the sorted, filtered rows. The Selected flags
        /// live on the CariAdres objects from _cari, so checks survive a rebuild even when a row is
        /// filtered out.
        /// </summary>
        CustomObservableCollection<CariAdres> _liste;
        Cari _cari;
        bool _BaslikAlaniGoster;
        CariAdresSecimiSettings _settings;

        /// <summary>
        /// Nothing is built here: InitializeComponent runs in Show, so named elements such as
        /// lv_liste are not usable before Show.
        /// </summary>
        public CariAdresSecimi(ContentPage parent_page, AbsoluteLayout parent_view, bool BaslikAlaniGoster, CariAdresSecimiSettings settings, Cari cari)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _cari = cari;
            _BaslikAlaniGoster = BaslikAlaniGoster;
            _settings = settings;
        }

        public void Show()
        {
            InitializeComponent();

            lv_liste.HasUnevenRows = true;

            // The template runs once per created cell; each cell receives the boolean user
            // parameter and the parent page.
            this.lv_liste.ItemTemplate = new DataTemplate(() => { return new CariAdresSecimiCell(AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeCariLokasyon")._GetBoolean, _parent_page); });

            // An empty BaslikOzel falls back to the resource title.
            if (_settings.BaslikOzel != "")
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            else
                v_navigasyon._BaslikText = AppResource.evrakgirisi_cari_adres_secimi;

            v_navigasyon._MultiSelect = _settings.MultiSelect;
            v_navigasyon._BaslikAlaniGoster = _BaslikAlaniGoster;
            v_navigasyon._SearchString = _settings.SearchString;

            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;

            lv_liste.ItemSelected += Lv_liste_ItemSelected;

            // Proportional bounds centre the content: a GenislikYuzdesi of 80 gives width 0.8, and
            // x = y = .5 keeps it centred.
            AbsoluteLayout.SetLayoutBounds(this.s_hersey, new Rectangle(.5, .5, _settings.GenislikYuzdesi / 100d, _settings.YukseklikYuzdesi / 100d));
            AbsoluteLayout.SetLayoutFlags(this.s_hersey, AbsoluteLayoutFlags.All);

            // The popup itself fills the whole parent view.
            this._parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            ListeOlustur();
        }

        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
            // Stored in settings so that a later sort change rebuilds with the same filter.
            _settings.SearchString = SearchString;

            ListeOlustur();
        }

        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            // The sort popup was created with anayapi as its host, so it is removed from there.
            this.anayapi.Children.Remove(sender);

            Popup = null;

            // Kod is the string code "0" to "5" from V_navigasyon_OnSiralamaClicked, cast straight
            // to the enum, so those codes must match the enum's numeric values. Picking "Cadde"
            // gives 2; if the current order is already 2, no rebuild happens.
            if ((int)_settings.SiralamaSekli != int.Parse(SelectedItem[0].Kod))
            {
                _settings.SiralamaSekli = (CariAdresSecimiSettings.CariAdresSiralamaSekli)int.Parse(SelectedItem[0].Kod);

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
        /// Collects the checked rows from the current _liste only. The list may be empty, and this
        /// handler does not hide the popup.
        /// </summary>
        private void V_navigasyon_OnOnaylaClicked()
        {
            List<CariAdres> l = new List<CariAdres>();

            foreach (var item in _liste)
            {
                if (item.Selected == true)
                {
                    l.Add(item);
                }
            }

            if (OnItemSelected != null)
            {
                OnItemSelected(this, _settings.Tag, l);
            }
        }

        private void V_navigasyon_OnSiralamaClicked()
        {
            // A single-select list of six sort options without search or code column, at 95
            // percent of both dimensions.
            var settings = new GenelListSecimiSettings();

            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_listeleme_secenekleri;
            settings.liste = new List<GenelList>();
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = false;
            settings.KodGoster = false;

            settings.liste.Add(new GenelList("0", "Adres no"));
            settings.liste.Add(new GenelList("1", "Özel not"));
            settings.liste.Add(new GenelList("2", "Cadde"));
            settings.liste.Add(new GenelList("3", "Sokak"));
            settings.liste.Add(new GenelList("4", "İlçe"));
            settings.liste.Add(new GenelList("5", "İl"));

            var siralama = new GenelListSecimi(_parent_page, anayapi, settings);

            Popup = siralama;

            siralama.OnItemSelected += Siralama_OnItemSelected;
            siralama.OnCancel += Popup_OnCancel;
            siralama.Show();
        }

        private void ListeOlustur()
        {
            // Detaches the old source before building a new one.
            _liste = null;

            this.lv_liste.ItemsSource = null;

            _liste = new CustomObservableCollection<CariAdres>();

            // Works on a copy; OrderBy keeps ties in their original order, and an enum value not
            // matched by any case keeps the source order.
            List<CariAdres> l = _cari.CariAdresleri.ToList();

            switch (_settings.SiralamaSekli)
            {
                case CariAdresSecimiSettings.CariAdresSiralamaSekli.AdresNo:
                    l = l.OrderBy(o => o.adr_adres_no).ToList();
                    break;
                case CariAdresSecimiSettings.CariAdresSiralamaSekli.OzelNot:
                    l = l.OrderBy(o => o.adr_ozel_not).ToList();
                    break;
                case CariAdresSecimiSettings.CariAdresSiralamaSekli.Cadde:
                    l = l.OrderBy(o => o.adr_cadde).ToList();
                    break;
                case CariAdresSecimiSettings.CariAdresSiralamaSekli.Sokak:
                    l = l.OrderBy(o => o.adr_sokak).ToList();
                    break;
                case CariAdresSecimiSettings.CariAdresSiralamaSekli.Ilce:
                    l = l.OrderBy(o => o.adr_ilce).ToList();
                    break;
                case CariAdresSecimiSettings.CariAdresSiralamaSekli.Il:
                    l = l.OrderBy(o => o.adr_il).ToList();
                    break;
            }

            foreach (CariAdres o in l)
            {
                this._liste.Add(o);
            }

            // Both sides are upper-cased, so the match ignores case. An address passes if any of
            // five text fields contains the text; the address number is not searched.
            if (_settings.SearchString != "")
            {
                string SearchString = _settings.SearchString.ToUpper();

                CustomObservableCollection<CariAdres> _liste2 = new CustomObservableCollection<CariAdres>();

                foreach (CariAdres o in _liste)
                {
                    if (o.adr_ozel_not.ToUpper().Contains(SearchString) || o.adr_cadde.ToUpper().Contains(SearchString) || o.adr_sokak.ToUpper().Contains(SearchString) || o.adr_ilce.ToUpper().Contains(SearchString) || o.adr_il.ToUpper().Contains(SearchString))
                    {
                        _liste2.Add(o);
                    }
                }

                _liste = _liste2;
            }

            this.lv_liste.ItemsSource = _liste;
        }

        /// <summary>
        /// Setting SelectedItem to null below raises this event again, which the null check
        /// absorbs.
        /// </summary>
        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }

            // Single-select reports the tapped address at once.
            if (_settings.MultiSelect == false)
            {
                List<CariAdres> l = new List<CariAdres>();

                l.Add((CariAdres)e.SelectedItem);

                if (OnItemSelected != null)
                {
                    OnItemSelected(this, _settings.Tag, l);
                }
            }
            else
            {
                if (e.SelectedItem != null)
                {
                    // In multi-select mode a tap toggles the check flag instead of reporting.
                    if (((CariAdres)e.SelectedItem).Selected == true)
                    {
                        ((CariAdres)e.SelectedItem).Selected = false;
                    }
                    else
                    {
                        ((CariAdres)e.SelectedItem).Selected = true;
                    }

                    // Tells the collection this item changed so its row can show the new state.
                    _liste.ReportItemChange((CariAdres)e.SelectedItem);

                    ((ListView)sender).SelectedItem = null;
                }
            }

            // Clearing the selection allows the same row to be tapped again.
            this.lv_liste.SelectedItem = null;
        }

        /// <summary>
        /// Handles cancel of the sort popup: the order stays unchanged and the popup is disposed.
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
