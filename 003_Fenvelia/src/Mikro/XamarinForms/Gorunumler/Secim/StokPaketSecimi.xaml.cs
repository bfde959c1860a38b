/*
 * Shows a popup where the user picks one or more items from the list held in the settings object
 * and sets a package quantity, then reports the choice through OnPaketSelected. The constructor
 * only stores references; Show loads the XAML, wires the navigation bar, the list and the
 * plus/minus icons, and builds the list. ListeOlustur rebuilds the bound collection from the
 * shared settings by sorting, then filtering by search text, then marking preset codes. Search and
 * sort changes write into the settings and rebuild. In single-select mode a row tap reports at
 * once; in multi-select mode taps toggle marks and the confirm button reports them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class StokPaketSecimi : PopupGorunumBase
    {
        /// <summary>
        /// Collection currently bound to lv_liste, replaced on every rebuild; it holds the same
        /// item objects as _settings.liste, so Selected flags set by taps survive later sorts and
        /// searches.
        /// </summary>
        private CustomObservableCollection<GenelList> _liste = null;
        /// <summary>
        /// Shared with the caller and changed here: SearchString, SiralamaSekli and secili_kodlar
        /// are overwritten as the user works.
        /// </summary>
        private GenelListSecimiSettings _settings = null;

        /// <summary>
        /// PaketMiktar is clamped to at least 1 before any raise.
        /// </summary>
        public delegate void StokPaketSecimiSecimiHandler(StokPaketSecimi sender, string Tag, List<GenelList> SelectedItem, int PaketMiktar);
        public event StokPaketSecimiSecimiHandler OnPaketSelected = null;

        /// <summary>
        /// Controls do not exist until Show runs InitializeComponent, so no control is touched
        /// here.
        /// </summary>
        public StokPaketSecimi(ContentPage parent_page, AbsoluteLayout parent_view, GenelListSecimiSettings settings)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
        }

        public void Show()
        {
            InitializeComponent();

            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                return new GenelListSecimiCell(_settings.KodGoster, _settings.TextSize);
            });


            if (_settings.BaslikOzel != "")
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            else
                v_navigasyon._BaslikText = AppResource.genel_aciklama;

            v_navigasyon._MultiSelect = _settings.MultiSelect;
            v_navigasyon._SearchString = _settings.SearchString;

            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;

            lv_liste.ItemSelected += Lv_liste_ItemSelected;


            TapGestureRecognizer arti_tap = new TapGestureRecognizer();
            arti_tap.Tapped += i_arti_GestureRecognizer_Tapped;
            i_arti.GestureRecognizers.Add(arti_tap);

            TapGestureRecognizer eksi_tap = new TapGestureRecognizer();
            eksi_tap.Tapped += i_eksi_GestureRecognizer_Tapped;
            i_eksi.GestureRecognizers.Add(eksi_tap);


            if (_settings.AramaGoster == false)
                v_navigasyon._AramaGoster = false;

            // The content box is centred by proportional position 0.5,0.5 and sized from the
            // percentage settings, while the popup itself fills the whole parent layout.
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

        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            // The sort popup is removed first; the list is rebuilt only when the chosen code
            // differs from the current sort, so picking the current option costs nothing.
            anayapi.Children.Remove(sender);
            Popup = null;

            // The option codes "0" to "3" are cast straight to the enum, so their order must match
            // the enum's numeric values.
            if ((int)_settings.SiralamaSekli != (int.Parse(SelectedItem[0].Kod)))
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
            // Reported items are new objects built from Kod and Text only, not the list's own
            // instances.
            List<GenelList> selected_items = new List<GenelList>();

            foreach (GenelList x in _liste)
            {
                if (x.Selected == true)
                {
                    GenelList temp = new GenelList(x.Kod, x.Text);
                    selected_items.Add(temp);
                }
            }


            // Text that is not a whole number keeps the default; for example "2.5" or an empty
            // entry gives 1, and "0" or "-3" is raised to 1.
            int PaketMiktar = 1;
            try { PaketMiktar = int.Parse(e_miktar.Text); } catch { }
            if (PaketMiktar < 1)
                PaketMiktar = 1;

            // The popup is not hidden here; closing it after confirmation is left to the listener.
            if (OnPaketSelected != null)
                OnPaketSelected(this, _settings.Tag, selected_items, PaketMiktar);
        }

        private void V_navigasyon_OnSiralamaClicked()
        {
            GenelListSecimiSettings siralama_settings = new GenelListSecimiSettings()
            {
                secili_kodlar = "",
                MultiSelect = false,
                BaslikOzel = AppResource.genel_listeleme_secenekleri,
                liste = new List<GenelList>(),
                GenislikYuzdesi = 95,
                YukseklikYuzdesi = 95,
                AramaGoster = false,
                KodGoster = false
            };

            siralama_settings.liste.Add(new GenelList("0", "Koda göre artan"));
            siralama_settings.liste.Add(new GenelList("1", "Koda göre azalan"));
            siralama_settings.liste.Add(new GenelList("2", "İsme göre artan"));
            siralama_settings.liste.Add(new GenelList("3", "İsme göre azalan"));

            // The sort list is shown inside anayapi and kept in Popup so Popup_OnCancel can
            // dispose it.
            GenelListSecimi gls_passed = new GenelListSecimi(_parent_page, anayapi, siralama_settings);
            Popup = gls_passed;
            gls_passed.OnItemSelected += Siralama_OnItemSelected;
            gls_passed.OnCancel += Popup_OnCancel;
            gls_passed.Show();
        }

        private void i_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            try
            {
                double miktar = 0.0;
                // The entry may hold a dot or a comma as separator; a comma is swapped for a dot
                // before parsing with the invariant culture, and the formatted result is shown
                // with a dot. A non-numeric text leaves the field unchanged because the exception
                // is swallowed.
                if (e_miktar.Text != "")
                    miktar = double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);


                // Example: "2,5" parses as 2.5 and becomes 3.5. ToString uses the current culture,
                // so any comma it produces is turned back into a dot.
                miktar = miktar + 1;

                string miktar_txt = miktar.ToString().Replace(",", ".");

                e_miktar.Text = miktar_txt;
            }
            catch
            { }
        }

        private void i_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            try
            {
                double miktar = 0.0;
                if (e_miktar.Text != "")
                    miktar = double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);


                miktar = miktar - 1;
                // The value never drops below 1; an empty entry gives 0, then -1, then 1.
                if (miktar < 1) miktar = 1;

                string miktar_txt = miktar.ToString().Replace(",", ".");

                e_miktar.Text = miktar_txt;
            }
            catch
            { }
        }

        private void ListeOlustur()
        {
            // The old collection is detached before a new one is built, so the list view never
            // shows a half-built list.
            this._liste = null;
            lv_liste.ItemsSource = null;

            this._liste = new CustomObservableCollection<GenelList>();
            List<GenelList> liste_siralanmis = _settings.liste;
            GenelListSecimiSettings.enum_SiralamaSekli siralama_sekli = _settings.SiralamaSekli;
            switch (siralama_sekli)
            {
                case GenelListSecimiSettings.enum_SiralamaSekli.KodArtan:
                    // Codes are compared as strings, not numbers, so "10" sorts before "2"; an
                    // unmatched enum value keeps the settings order.
                    liste_siralanmis = liste_siralanmis.OrderBy(o => o.Kod).ToList();
                    break;
                case GenelListSecimiSettings.enum_SiralamaSekli.KodAzalan:
                    liste_siralanmis = liste_siralanmis.OrderByDescending(o => o.Kod).ToList();
                    break;


                case GenelListSecimiSettings.enum_SiralamaSekli.TextArtan:
                    liste_siralanmis = liste_siralanmis.OrderBy(o => o.Text).ToList();
                    break;
                case GenelListSecimiSettings.enum_SiralamaSekli.TextAzalan:
                    liste_siralanmis = liste_siralanmis.OrderByDescending(o => o.Text).ToList();
                    break;

            }

            foreach (GenelList gel in liste_siralanmis)
                _liste.Add(gel);


            // The search ignores case by upper-casing both sides and keeps items whose code or
            // text contains the search text anywhere.
            if (_settings.SearchString != "")
            {
                string temp_str = _settings.SearchString.ToUpper();

                CustomObservableCollection<GenelList> filtrelenmis = new CustomObservableCollection<GenelList>();

                foreach (GenelList x in _liste)
                {
                    if (x.Kod.ToUpper().Contains(temp_str) == true || x.Text.ToUpper().Contains(temp_str) == true)
                    {
                        filtrelenmis.Add(x);
                    }
                }

                _liste = filtrelenmis;
            }


            // secili_kodlar is a comma-separated list of exact codes, applied after filtering, so
            // a code hidden by the initial search is not marked.
            if (_settings.secili_kodlar != "")
            {
                string[] parcala_kod = _settings.secili_kodlar.Split(',');
                foreach (string x in parcala_kod)
                {
                    foreach (GenelList con in _liste)
                    {
                        if (con.Kod == x)
                            con.Selected = true;
                    }
                }

                // Cleared after one use so later rebuilds do not re-mark items the user has since
                // deselected.
                _settings.secili_kodlar = "";
            }


            lv_liste.ItemsSource = _liste;
        }

        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null below raises this event again with null, and this guard
            // ends that second call.
            if (e.SelectedItem == null)
                return;
            // Single-select reports the tapped list item itself, unlike the confirm button, which
            // sends copies.
            if (_settings.MultiSelect == false)
            {
                int PaketMiktar = 1;
                try { PaketMiktar = int.Parse(e_miktar.Text); } catch { }
                if (PaketMiktar < 1)
                    PaketMiktar = 1;

                List<GenelList> gel = new List<GenelList>();
                gel.Add((GenelList)e.SelectedItem);

                if (OnPaketSelected != null)
                    OnPaketSelected(this, _settings.Tag, gel, PaketMiktar);
            }
            else
            {
                if (e.SelectedItem != null)
                {
                    if (((GenelList)e.SelectedItem).Selected == true)
                        ((GenelList)e.SelectedItem).Selected = false;
                    else
                        ((GenelList)e.SelectedItem).Selected = true;

                    // The toggle changes a property of an existing item, so the collection is told
                    // to refresh that row's cell.
                    _liste.ReportItemChange(((GenelList)e.SelectedItem));
                    ((ListView)sender).SelectedItem = null;
                }
            }

            // The selection is cleared so the same row can be tapped again and fire this event
            // again.
            lv_liste.SelectedItem = null;
        }

        private void Popup_OnCancel()
        {
            // Only the sort popup is kept in Popup; it is disposed and the reference cleared so a
            // later sort request starts fresh.
            if (Popup != null)
                Popup.Dispose();

            Popup = null;
            GC.Collect();
        }
    }
}
