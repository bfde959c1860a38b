/*
 * Shows a popup list of inter-depot order documents and reports the chosen ones through
 * OnDepolarArasiSiparisEvrakSelected. Show wires the navigation bar's confirm, cancel, filter,
 * search and sort actions. Every change, and the first load, goes through ListeOlustur.
 * ListeOlustur queries SQLite by series, source and target depot, sort order and delivery status,
 * then applies the search text in memory. Filter and sort choices come from nested single-select
 * GenelListSecimi popups placed inside anayapi and tracked in Popup. When a choice is made, the
 * popup is removed and disposed and the settings are updated before the list is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class DepolarArasiSiparisEvrakSecimi : Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar.PopupGorunumBase
    {
        /// <summary>
        /// SelectedItem holds the list rows themselves, not records reloaded from the database: one
        /// row for a single-select tap, or each checked visible row on confirm.
        /// </summary>
        public delegate void DepolarArasiSiparisEvrakSecimiHandler(DepolarArasiSiparisEvrakSecimi sender, string Tag, List<Fenvelia.Mikro.Evraklar.SiparisEvrakListItem> SelectedItem);
        public event DepolarArasiSiparisEvrakSecimiHandler OnDepolarArasiSiparisEvrakSelected;
        
        /// <summary>
        /// Stores its arguments only; the view's controls are built later in Show.
        /// </summary>
        public DepolarArasiSiparisEvrakSecimi(ContentPage parent_page, AbsoluteLayout parent_view, Fenvelia.Mikro.DepolarArasiSiparisler.DepolarArasiSiparisEvrakSecimiSettings settings)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
        }

        /// <summary>
        /// _liste holds the rows currently bound to lv_liste. It is replaced on every ListeOlustur
        /// call, and the confirm handler reads it.
        /// </summary>
        CustomObservableCollection<Fenvelia.Mikro.Evraklar.SiparisEvrakListItem> _liste;
        Fenvelia.Mikro.DepolarArasiSiparisler.DepolarArasiSiparisEvrakSecimiSettings _settings;
        /// <summary>
        /// InitializeComponent runs here, so Show must be called before any XAML control is used.
        /// </summary>
        public void Show()
        {
            InitializeComponent();

            // A non-empty BaslikOzel overrides the default order-fulfilment title.
            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.evrakgirisi_siparis_karsilama;
            }
            v_navigasyon._MultiSelect = _settings.MultiSelect;

            // This picker turns on the filter button, which opens the delivery-status choice.
            v_navigasyon._FilitrelemeGoster = true;

            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnFilitreleClicked += V_navigasyon_OnFilitreleClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;
            lv_liste.ItemSelected += Lv_liste_ItemSelected;
            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                // Rows use SiparisEvrakCell, constructed with false.
                return new CustomCells.SiparisEvrakCell(false);
            });

            // The percentages are divided by 100 to give proportional width and height, and the
            // content is centred.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100, _settings.YukseklikYuzdesi / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);

            // The popup covers the whole parent layout.
            this._parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            ListeOlustur();
        }

        /// <summary>
        /// Saves the search text into the settings and rebuilds, so later sort or filter rebuilds
        /// keep the same text.
        /// </summary>
        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
            _settings.SearchString = SearchString;
            ListeOlustur();
        }

        /// <summary>
        /// Only rows left after the current search are examined, so anything ticked and then hidden
        /// by the search text is not returned.
        /// </summary>
        private void V_navigasyon_OnOnaylaClicked()
        {
            List<Fenvelia.Mikro.Evraklar.SiparisEvrakListItem> secili_satirlar = new List<Fenvelia.Mikro.Evraklar.SiparisEvrakListItem>();

            foreach (var s in _liste)
            {
                if (s.Selected == true)
                {
                    secili_satirlar.Add(s);
                }
            }
            OnDepolarArasiSiparisEvrakSelected(this, _settings.Tag, secili_satirlar);
        }

        /// <summary>
        /// Removes the sort popup from anayapi and rebuilds only when the parsed Kod ("0", "1" or
        /// "2") differs from the current enum_sip_orderby value.
        /// </summary>
        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            if ((int)this._settings.SiparisSiralamaSekli != int.Parse(SelectedItem[0].Kod))
            {
                this._settings.SiparisSiralamaSekli = (Fenvelia.Mikro.Siparis.enum_sip_orderby)int.Parse(SelectedItem[0].Kod);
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
        /// Offers four delivery-status choices with codes "0" to "3". Filtrele_OnItemSelected casts
        /// the chosen code to siparis_teslim_durumu.
        /// </summary>
        private void V_navigasyon_OnFilitreleClicked()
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

            gls.liste.Add(new Fenvelia.Mikro.Utility.GenelList("0", AppResource.enum_siparis_teslim_durumu_secenekleri_Hepsi));
            gls.liste.Add(new Fenvelia.Mikro.Utility.GenelList("1", AppResource.enum_siparis_teslim_durumu_secenekleri_Bekleyen));
            gls.liste.Add(new Fenvelia.Mikro.Utility.GenelList("2", AppResource.enum_siparis_teslim_durumu_secenekleri_Tamamlanan));
            gls.liste.Add(new Fenvelia.Mikro.Utility.GenelList("3", AppResource.enum_siparis_teslim_durumu_secenekleri_Vazgeçilen));

            GenelListSecimi gls_popup = new GenelListSecimi(this._parent_page, this.anayapi, gls);
            this.Popup = gls_popup;
            gls_popup.OnItemSelected += Filitrele_OnItemSelected;
            gls_popup.OnCancel += Popup_OnCancel;
            gls_popup.Show();
        }

        /// <summary>
        /// Unlike the sort handler, this one rebuilds even when the same status is chosen again.
        /// </summary>
        private void Filitrele_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            _settings.TeslimDurumu = (Fenvelia.Mikro.Siparis.siparis_teslim_durumu)int.Parse(SelectedItem[0].Kod);
            ListeOlustur();

            // Closes and disposes the popup, then forces a collection to release it.
            sender.Dispose();
            sender = null;
            GC.Collect();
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

            gls.liste.Add(new Fenvelia.Mikro.Utility.GenelList("0", "Seri sıra"));
            gls.liste.Add(new Fenvelia.Mikro.Utility.GenelList("1", "Sipariş tarihi"));
            gls.liste.Add(new Fenvelia.Mikro.Utility.GenelList("2", "Teslim tarihi"));

            // The popup is hosted inside this view's anayapi and stored in Popup so a cancel can
            // dispose it.
            GenelListSecimi gls_popup = new GenelListSecimi(this._parent_page, this.anayapi, gls);
            this.Popup = gls_popup;
            gls_popup.OnItemSelected += Siralama_OnItemSelected;
            gls_popup.OnCancel += Popup_OnCancel;
            gls_popup.Show();
        }

        /// <summary>
        /// Sorting and status filtering happen in the SQLite query. Only the search text is applied
        /// here. No Selected flags are carried over between rebuilds in this class.
        /// </summary>
        private void ListeOlustur()
        {
            this._liste = null;
            this.lv_liste.ItemsSource = null;

            // Each call queries the database again with the current series, depots, sort and
            // status from the settings.
            var query = Fenvelia.Mikro.Evraklar.DepolarArasiSiparislerSqlite.GetDepolarArasiSiparisEvrakList(_settings.EvrakSeri, _settings.KaynakDepo, _settings.HedefDepo, _settings.SiparisSiralamaSekli, _settings.TeslimDurumu);

            _liste = new CustomObservableCollection<Fenvelia.Mikro.Evraklar.SiparisEvrakListItem>();
            foreach (var x in query)
            {
                _liste.Add(x);
            }
            // The search matches case-insensitively against the document sequence number turned
            // into text. For example, "12" keeps sequences 12, 112 and 1203.
            if (_settings.SearchString != "")
            {
                string s_upper = _settings.SearchString.ToUpper();
                CustomObservableCollection<Fenvelia.Mikro.Evraklar.SiparisEvrakListItem> new_liste = new CustomObservableCollection<Fenvelia.Mikro.Evraklar.SiparisEvrakListItem>();
                foreach (var s in _liste)
                {
                    if (s.sip_evrakno_sira.ToString().ToUpper().Contains(s_upper) ||
                       s.sip_evrakno_sira.ToString().ToUpper().Contains(s_upper))
                    {
                        new_liste.Add(s);
                    }
                }
                _liste = new_liste;
            }
            this.lv_liste.ItemsSource = _liste;
        }

        void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem further down raises this event again with null, and the early
            // return skips that call.
            if (e.SelectedItem == null) return;

            if (_settings.MultiSelect == false)
            {
                List<Fenvelia.Mikro.Evraklar.SiparisEvrakListItem> secili_satirlar = new List<Fenvelia.Mikro.Evraklar.SiparisEvrakListItem>();
                // Reads the row from lv_liste.SelectedItem, which at this point holds the same
                // item as e.SelectedItem, and reports it straight away without a confirm step.
                secili_satirlar.Add((Fenvelia.Mikro.Evraklar.SiparisEvrakListItem)lv_liste.SelectedItem);

                OnDepolarArasiSiparisEvrakSelected(this, _settings.Tag, secili_satirlar);
            }
            else
            {
                if (e.SelectedItem != null)
                {
                    if (((Fenvelia.Mikro.Evraklar.SiparisEvrakListItem)e.SelectedItem).Selected == true)
                    {
                        ((Fenvelia.Mikro.Evraklar.SiparisEvrakListItem)e.SelectedItem).Selected = false;
                    }
                    else
                    {
                        ((Fenvelia.Mikro.Evraklar.SiparisEvrakListItem)e.SelectedItem).Selected = true;
                    }

                    // Tells the collection the row changed so its cell redraws the new Selected
                    // state.
                    this._liste.ReportItemChange((Fenvelia.Mikro.Evraklar.SiparisEvrakListItem)e.SelectedItem);

                    ((ListView)sender).SelectedItem = null;
                }
            }
            // Clearing the selection lets the same row be tapped again to toggle it.
            lv_liste.SelectedItem = null;
        }

        /// <summary>
        /// Disposes whichever nested filter or sort popup was cancelled, if any, and clears the
        /// reference.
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
