/*
 * Shows a customer's order lines from local SQLite storage in a popup and reports the rows the
 * user picks through OnSiparisEvrakSatirSelected. After construction, Show must be called: it
 * builds the XAML, wires the navigation bar's confirm, cancel, filter, sort and search events,
 * sizes the content from the settings percentages and adds itself over the whole parent layout.
 * Search text, delivery-status filter and sort order are written back into the shared settings
 * object, and each change rebuilds the list through ListeOlustur. Filter and sort choices open a
 * nested single-select GenelListSecimi inside anayapi, which is held in Popup until an item is
 * chosen or the user cancels.
 */
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.CustomCells;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class SiparisEvrakSatirSecimi : PopupGorunumBase
    {
        /// <summary>
        /// Replaced by a new collection every time ListeOlustur runs, and confirm reads the
        /// Selected flag of whatever rows it holds at that moment.
        /// </summary>
        CustomObservableCollection<SIPARISLER> _liste;
        /// <summary>
        /// This is the caller's object, not a copy. The search, filter and sort handlers write into
        /// it, so it keeps the latest choices between list rebuilds.
        /// </summary>
        SiparisEvrakSecimiSettings _settings;

        /// <summary>
        /// Handlers receive this popup, the Tag from settings and the chosen rows. In single-select
        /// mode the list always has exactly one row.
        /// </summary>
        public delegate void SiparisEvrakSatirSecimiHandler(SiparisEvrakSatirSecimi sender, String Tag, List<SIPARISLER> SelectedItem);
        public event SiparisEvrakSatirSecimiHandler OnSiparisEvrakSatirSelected;

        /// <summary>
        /// The constructor only stores references and builds no UI. The event is raised without a
        /// null check, so a handler must be attached before the user can confirm or tap a row.
        /// </summary>
        public SiparisEvrakSatirSecimi(ContentPage parent_page, AbsoluteLayout parent_view, SiparisEvrakSecimiSettings settings)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
        }

        public void Show()
        {
            InitializeComponent();
            
            // A non-empty custom title from settings takes the place of the default resource
            // title.
            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.evrakgirisi_siparis_karsilama;
            }

            v_navigasyon._MultiSelect = _settings.MultiSelect;
            v_navigasyon._FilitrelemeGoster = true;
            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnFilitreleClicked += V_navigasyon_OnFilitreleClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;
            lv_liste.ItemSelected += Lv_liste_ItemSelected;

            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() => new SiparisSatirCell(false));

            // The proportional rectangle centres s_hersey. For example, GenislikYuzdesi 90 and
            // YukseklikYuzdesi 80 give (0.5, 0.5, 0.9, 0.8), while the popup itself covers the
            // whole parent view.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100d, _settings.YukseklikYuzdesi / 100d));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            ListeOlustur();
        }

        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
            // The text is stored in settings so that later filter or sort rebuilds keep the search
            // applied.
            _settings.SearchString = SearchString;
            ListeOlustur();
        }

        private void V_navigasyon_OnOnaylaClicked()
        {
            // Walks the whole current list rather than the ListView selection, because
            // multi-select marks rows through their Selected flag. The result may be empty.
            List<SIPARISLER> SelectedItems = new List<SIPARISLER>();
            foreach (SIPARISLER row in _liste)
            {
                if (row.Selected)
                {
                    SelectedItems.Add(row);
                }
            }

            OnSiparisEvrakSatirSelected(this, _settings.Tag, SelectedItems);
        }

        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            // The nested popup is removed from anayapi and Popup is cleared, so Popup_OnCancel
            // will not dispose it a second time.
            anayapi.Children.Remove(sender);
            Popup = null;
            // The chosen Kod, "0" to "2", is cast to enum_sip_orderby. The list reloads only when
            // this changes the order, so picking "1" while the order is already 1 does nothing.
            if ((int)_settings.SiparisSiralamaSekli != int.Parse(SelectedItem[0].Kod))
            {
                _settings.SiparisSiralamaSekli = (enum_sip_orderby)int.Parse(SelectedItem[0].Kod);
                ListeOlustur();
            }
            sender.Dispose(); sender = null; GC.Collect();
        }

        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        private void V_navigasyon_OnFilitreleClicked()
        {
            // Builds a single-select list whose codes "0" to "3" are cast to siparis_teslim_durumu
            // in Filitrele_OnItemSelected.
            GenelListSecimiSettings oSettings = new GenelListSecimiSettings();
            oSettings.secili_kodlar = "";
            oSettings.MultiSelect = false;
            oSettings.BaslikOzel = AppResource.genel_listeleme_secenekleri;
            oSettings.liste = new List<GenelList>();
            oSettings.GenislikYuzdesi = 95;
            oSettings.YukseklikYuzdesi = 95;
            oSettings.AramaGoster = false;
            oSettings.KodGoster = false;
            oSettings.liste.Add(new GenelList("0", AppResource.enum_siparis_teslim_durumu_secenekleri_Hepsi));
            oSettings.liste.Add(new GenelList("1", AppResource.enum_siparis_teslim_durumu_secenekleri_Bekleyen));
            oSettings.liste.Add(new GenelList("2", AppResource.enum_siparis_teslim_durumu_secenekleri_Tamamlanan));
            oSettings.liste.Add(new GenelList("3", AppResource.enum_siparis_teslim_durumu_secenekleri_Vazgeçilen));
            GenelListSecimi oPopup = new GenelListSecimi(_parent_page, anayapi, oSettings);
            Popup = oPopup;
            oPopup.OnItemSelected += Filitrele_OnItemSelected;
            oPopup.OnCancel += Popup_OnCancel;
            oPopup.Show();
        }
        private void Filitrele_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            // Unlike sorting, this handler reloads even when the same status is picked again.
            _settings.TeslimDurumu = (siparis_teslim_durumu)int.Parse(SelectedItem[0].Kod);
            ListeOlustur();
            sender.Dispose(); sender = null; GC.Collect();
        }

        private void V_navigasyon_OnSiralamaClicked()
        {
            GenelListSecimiSettings oSettings = new GenelListSecimiSettings();
            oSettings.secili_kodlar = "";
            oSettings.MultiSelect = false;
            oSettings.BaslikOzel = AppResource.genel_listeleme_secenekleri;
            oSettings.liste = new List<GenelList>();
            oSettings.GenislikYuzdesi = 95;
            oSettings.YukseklikYuzdesi = 95;
            oSettings.AramaGoster = false;
            oSettings.KodGoster = false;
            oSettings.liste.Add(new GenelList("0", "Seri sıra"));
            oSettings.liste.Add(new GenelList("1", "Sipariş tarihi"));
            oSettings.liste.Add(new GenelList("2", "Teslim tarihi"));
            GenelListSecimi oPopup = new GenelListSecimi(_parent_page, anayapi, oSettings);
            Popup = oPopup;
            oPopup.OnItemSelected += Siralama_OnItemSelected;
            oPopup.OnCancel += Popup_OnCancel;
            oPopup.Show();
        }

        private void ListeOlustur()
        {
            // ItemsSource is cleared before the query, so the view never shows the old collection
            // while it is being replaced.
            _liste = null;
            lv_liste.ItemsSource = null;
            // The query takes its customer code, sort order, search text, delivery status, order
            // type and warehouse from settings, so a change to any of them shows only after this
            // method runs.
            List<SIPARISLER> rows = SiparislerSqlite.GetSiparisSatirlariByCariKod(_settings.CariKodu, _settings.SiparisSiralamaSekli, 5000, _settings.SearchString,_settings.TeslimDurumu,_settings.SiparisTipi, -1, -1, -1, false,"", 0, _settings.DepoNo);
            _liste = new CustomObservableCollection<SIPARISLER>();
            foreach (SIPARISLER row in rows)
            {
                _liste.Add(row);
            }
            lv_liste.ItemsSource = _liste;
        }

        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null at the end of this method raises ItemSelected again
            // with null, and this return ignores that second call.
            if (e.SelectedItem == null)
                return;

            // In single-select mode the tapped row is reported at once, with no confirm step.
            if (!_settings.MultiSelect)
            {
                List<SIPARISLER> SelectedItems = new List<SIPARISLER>();
                SelectedItems.Add((SIPARISLER)lv_liste.SelectedItem);

                OnSiparisEvrakSatirSelected(this, _settings.Tag, SelectedItems);
            }            
            else if (e.SelectedItem != null)
            {
                // In multi-select mode each tap flips the row's Selected flag. ReportItemChange
                // then lets its cell redraw.
                if ((e.SelectedItem as SIPARISLER).Selected)
                {
                    (e.SelectedItem as SIPARISLER).Selected = false;
                }
                else
                {
                    (e.SelectedItem as SIPARISLER).Selected = true;
                }
                _liste.ReportItemChange((e.SelectedItem as SIPARISLER));
                ((ListView)sender).SelectedItem = null;
            }

            // Clearing the selection lets the same row be tapped again, to toggle it or pick it
            // once more.
            lv_liste.SelectedItem = null;
        }
        private void Popup_OnCancel()
        {
            // Both nested popups use this cancel handler, which disposes and forgets whichever one
            // is open.
            if (Popup != null) { Popup.Dispose(); }
            Popup = null; GC.Collect();
        }
    }
}
