/*
 * Shows a popup for picking a customer account (cari) and reports the choice to subscribers
 * through OnCariSelected and, for route-based lists, OnCariAdresSelected. The host builds it with
 * a settings object and then calls Show, which loads the XAML, wires navigation-bar and list
 * events, attaches itself to the parent layout and fills the list. Every filter, sort, search,
 * date, representative or location change ends in ListeOlustur, which reads the current listing
 * option from AppBase and fills either the plain list or the route list. Secondary choices open
 * GenelListSecimi popups on anayapi; their handlers remove and dispose the popup, update AppBase
 * or _settings, and rebuild the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.CariHesaplar.CariAdresleri;
using Fenvelia.Mikro.CariHesaplar.CariPersoneller;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Plugin.Geolocator.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class CariSecimi : PopupGorunumBase
    {
        /// <summary>
        /// Signature for the selection event: the sender popup, the Tag copied from the settings,
        /// and the customer loaded from the database for the tapped row.
        /// </summary>
        public delegate void CariSecimiHandler(CariSecimi sender, string Tag, Cari SelectedItem);
        public event CariSecimiHandler OnCariSelected;

        /// <summary>
        /// Signature for the address event, raised together with OnCariSelected only when the
        /// tapped row came from a route list and carries a CariAdres.
        /// </summary>
        public delegate void CariSecimiAdresHandler(CariSecimi sender, string Tag, CariAdres SelectedItem);
        public event CariSecimiAdresHandler OnCariAdresSelected;

        /// <summary>
        /// Guard for V_navigasyon_OnAramaTextChanged: it is cleared while a rebuild runs, so a
        /// text-changed event raised during ListeOlustur does not start a nested rebuild, and it is
        /// set back to true afterwards.
        /// </summary>
        bool aramaaktif = true;
        /// <summary>
        /// Rows for the plain customer list (lv_liste); replaced on every ListeOlustur call and set
        /// only in the default listing branch.
        /// </summary>
        CustomObservableCollection<CariListItem> _liste;
        /// <summary>
        /// Rows for the route list (lv_liste_rota); set only in the two route listing branches and
        /// null otherwise.
        /// </summary>
        CustomObservableCollection<CariRotaListItem> _liste_rota;
        /// <summary>
        /// Settings passed in by the caller and changed in place by this popup (search text, sort
        /// order, open-order switch, OzetTablodanOku), so the caller's object reflects the last
        /// state of the popup.
        /// </summary>
        Fenvelia.Mikro.CariHesaplar.CariSecimiSettings _settings;

        /// <summary>
        /// Stores the host page and layout and the settings, but builds no UI; InitializeComponent
        /// runs only in Show, so controls must not be used before Show is called.
        /// </summary>
        public CariSecimi(ContentPage parent_page, AbsoluteLayout parent_view, CariSecimiSettings settings)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            this._settings = settings;
            // OzetTablodanOku mirrors the user parameter that controls summary synchronisation of
            // account movements, overwriting whatever value the caller set.
            if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_CARI_HESAP_HAREKETLERI_OZET")._GetBoolean)
            {
                _settings.OzetTablodanOku = true;
            }
            else
            {
                _settings.OzetTablodanOku = false;
            }
        }

        /// <summary>
        /// Must be called once after construction: it creates the XAML controls, subscribes all
        /// handlers, adds the popup to the parent layout and builds the first list.
        /// </summary>
        public void Show()
        {
            InitializeComponent();
            // A non-empty BaslikOzel overrides the default localized title; an empty string falls
            // back to the resource text.
            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.carisecimi_cari_secimi;
            }
            v_navigasyon._MultiSelect = false;
            // Seeds the search box with the settings' search text, which ListeOlustur also uses as
            // the initial filter.
            v_navigasyon._SearchString = _settings.SearchString;
            v_navigasyon._FilitrelemeGoster = true;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            v_navigasyon.OnFilitreleClicked += V_navigasyon_OnFilitreleClicked;
            v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;

            // Both lists share one selection handler; it decides how to cast the row from
            // AppBase.CariListelemeSecenek, which matches the list ListeOlustur made visible.
            lv_liste.ItemSelected += Lv_liste_ItemSelected;
            lv_liste_rota.ItemSelected += Lv_liste_ItemSelected;

            lv_liste.HasUnevenRows = true;
            // Each plain-list cell receives the settings object, so cell rendering can depend on
            // the same settings as the popup.
            lv_liste.ItemTemplate = new DataTemplate(() => { return new CariSecimiCell(this._settings); });

            lv_liste_rota.HasUnevenRows = true;
            lv_liste_rota.ItemTemplate = new DataTemplate(() => { return new CariRotaSecimiCell(); });

            // Tapping the representative label opens a single-select representative picker used by
            // the representative-selected route mode.
            TapGestureRecognizer rotaya_gore_temsilci_GestureRecognizer = new TapGestureRecognizer();
            rotaya_gore_temsilci_GestureRecognizer.Tapped += Rotaya_gore_temsilci_GestureRecognizer_Tapped;
            l_rotaya_gore_temsilci.GestureRecognizers.Add(rotaya_gore_temsilci_GestureRecognizer);

            // Tapping the date label opens a hidden DatePicker for the route date used by the
            // representative-selected route mode.
            TapGestureRecognizer rotaya_gore_tarih_GestureRecognizer = new TapGestureRecognizer();
            rotaya_gore_tarih_GestureRecognizer.Tapped += Rotaya_gore_tarih_GestureRecognizer_Tapped;
            l_rotaya_gore_tarih.GestureRecognizers.Add(rotaya_gore_tarih_GestureRecognizer);

            b_lokasyon_bul.Clicked += B_lokasyon_bul_Clicked;
            l_sadece_acik_siparisi_olanlar.Text = AppResource.sadece_acik_siparisi_olanlar;
            switch_sadece_acik_siparisi_olanlar.Toggled += Switch_sadece_acik_siparisi_olanlar_Toggled;

            // The inner content is centered with proportional bounds built from the width and
            // height percentages in the settings.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100, _settings.YukseklikYuzdesi / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // The popup itself covers the whole parent layout, with the sized content drawn inside
            // it.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            // Default personnel code for the plain list comes from the user parameters;
            // multi-select representative filtering later replaces it.
            CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;

            ListeOlustur();
        }

        /// <summary>
        /// Stores the "only accounts with open orders" switch in the settings and rebuilds the
        /// list, which passes the flag to both the route and the plain queries.
        /// </summary>
        private void Switch_sadece_acik_siparisi_olanlar_Toggled(object sender, ToggledEventArgs e)
        {
            _settings._SadeceAcikSiparisiOlanlar = e.Value;
            ListeOlustur();
        }

        /// <summary>
        /// Shows a loading dialog and starts the location update without waiting for it;
        /// LokasyonGuncellemeBaslat hides the dialog on each of its exit paths.
        /// </summary>
        private void B_lokasyon_bul_Clicked(object sender, EventArgs e)
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            LokasyonGuncellemeBaslat();
        }

        /// <summary>
        /// Reads the device position and stores it in AppBase.Latitude/Longitude, then rebuilds the
        /// list so route rows get distances; on any path it hides the loading dialog.
        /// </summary>
        private async System.Threading.Tasks.Task LokasyonGuncellemeBaslat()
        {
            try
            {

                IGeolocator locator = DependencyService.Get<IGeolocator>();
                // Both the "not available" and "not enabled" checks show the same GPS-off toast
                // for two seconds and return without changing the stored position.
                if (!locator.IsGeolocationAvailable)
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Toast(AppResource.genel_gps_acik_degil, TimeSpan.FromSeconds(2));
                    return;
                }

                if (!locator.IsGeolocationEnabled)
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Toast(AppResource.genel_gps_acik_degil, TimeSpan.FromSeconds(2));
                    return;
                }

                // Asks the Geolocator plugin for about 50 metres of accuracy before requesting a
                // fix.
                locator.DesiredAccuracy = 50;

                // Waits at most ten seconds for a fix; a timeout or other error is caught below
                // and shown as the exception text in a ten-second toast.
                Position position = await locator.GetPositionAsync(TimeSpan.FromSeconds(10));

                // Stored globally so the coordinates stay in AppBase after this popup closes and
                // are used by ListeOlustur's distance calculation.
                AppBase.Latitude = position.Latitude;
                AppBase.Longitude = position.Longitude;

                ListeOlustur();
                UserDialogs.Instance.HideLoading();
            }
            catch (Exception exc)
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Toast(exc.ToString(), TimeSpan.FromSeconds(10));
            }
        }

        /// <summary>
        /// Created lazily on the first date tap and kept for the life of the popup, so later taps
        /// reuse the same hidden picker.
        /// </summary>
        DatePicker dp_rotaya_gore_tarih;
        /// <summary>
        /// Saves the picked route date globally, resets the personnel code to the user's own code
        /// and rebuilds the list for the new date.
        /// </summary>
        private void Dp_rotaya_gore_tarih_DateSelected(object sender, DateChangedEventArgs e)
        {
            AppBase.CariListelemeRotayaGoreTarih = e.NewDate;
            CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
            ListeOlustur();
        }

        private void Rotaya_gore_tarih_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The picker is hidden and added to the parent layout only so that Focus can open its
            // native date dialog.
            if (dp_rotaya_gore_tarih == null)
            {
                dp_rotaya_gore_tarih = new DatePicker();
                dp_rotaya_gore_tarih.IsVisible = false;
                dp_rotaya_gore_tarih.DateSelected += Dp_rotaya_gore_tarih_DateSelected;
                _parent_view.Children.Add(dp_rotaya_gore_tarih);
            }
            // The handler is detached while Date is set from AppBase, so loading the stored date
            // does not raise DateSelected and trigger a rebuild before the user has picked
            // anything.
            dp_rotaya_gore_tarih.DateSelected -= Dp_rotaya_gore_tarih_DateSelected;
            dp_rotaya_gore_tarih.Date = AppBase.CariListelemeRotayaGoreTarih;
            dp_rotaya_gore_tarih.DateSelected += Dp_rotaya_gore_tarih_DateSelected;
            dp_rotaya_gore_tarih.Focus();
        }

        /// <summary>
        /// Builds a single-select picker over the representatives the user may see (the
        /// GorebilecegiTemsilciler parameter) and opens it on anayapi as the current Popup.
        /// </summary>
        private void Rotaya_gore_temsilci_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings setttings = new GenelListSecimiSettings();
            setttings.secili_kodlar = "";
            setttings.MultiSelect = false;
            setttings.BaslikOzel = AppResource.genel_temsilciler;
            setttings.liste = CariPersonelSqlite.GetCariPersonelGenelList(AppBase.KullaniciParametreleri._GetParametre("GorebilecegiTemsilciler")._GetString);
            setttings.GenislikYuzdesi = 95;
            setttings.YukseklikYuzdesi = 95;
            setttings.AramaGoster = true;
            setttings.KodGoster = true;

            GenelListSecimi secimview = new GenelListSecimi(_parent_page, anayapi, setttings);
            Popup = secimview;
            secimview.OnItemSelected += Secimview_OnItemSelected;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Handles the representative picked for the route mode: removes the picker, stores its
        /// code globally and rebuilds the route list.
        /// </summary>
        private void Secimview_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            // Single-select picker, so only the first selected item is read; an empty selection
            // would throw here.
            AppBase.CariListelemeRotayaGoreTemsilci = SelectedItem[0].Kod;

            sender.Dispose();
            sender = null;
            GC.Collect();

            CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
            ListeOlustur();
        }

        /// <summary>
        /// Personnel code(s) passed to the plain-list query; normally the user's own code, but
        /// after a multi-select representative choice it holds the comma-joined selected codes.
        /// </summary>
        string CariPersonelKodu = "";

        /// <summary>
        /// Stores the new search text in the settings and rebuilds the list; the aramaaktif flag
        /// keeps a rebuild from starting another one while it runs.
        /// </summary>
        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
            if (aramaaktif)
            {
                aramaaktif = false;
                _settings.SearchString = SearchString;
                CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
                ListeOlustur();
            }
            // Reset unconditionally, so the next text change is always processed once the current
            // rebuild has returned.
            aramaaktif = true;
        }

        /// <summary>
        /// Handles the sort choice: the picker's Kod is parsed as an int and cast to
        /// CariSiralamaSekli, and the list is rebuilt only when the sort differs from the current
        /// one.
        /// </summary>
        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            // Kod values are the strings "0" to "6" set in V_navigasyon_OnSiralamaClicked, so
            // int.Parse always receives one of them.
            if ((int)_settings.SiralamaSekli != int.Parse(SelectedItem[0].Kod))
            {
                _settings.SiralamaSekli = (CariSiralamaSekli)int.Parse(SelectedItem[0].Kod);
                CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
                ListeOlustur();
            }

            // The picker is disposed whether or not the sort changed.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Cancel in the navigation bar closes this popup through the base class without raising
        /// either selection event.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        /// <summary>
        /// Builds the listing-option menu; each option is added only when the matching
        /// HakListeleme... right is true, so a user with no rights gets an empty menu.
        /// </summary>
        private void V_navigasyon_OnFilitreleClicked()
        {
            GenelListSecimiSettings setttings = new GenelListSecimiSettings();
            setttings.secili_kodlar = "";
            setttings.MultiSelect = false;
            setttings.BaslikOzel = AppResource.genel_listeleme_secenekleri;
            setttings.liste = new List<GenelList>();
            setttings.GenislikYuzdesi = 95;
            setttings.YukseklikYuzdesi = 95;
            setttings.AramaGoster = false;
            setttings.KodGoster = false;

            // Codes are fixed per option and do not depend on which options are shown, so a code
            // parsed in Filitrele_OnItemSelected always maps to the same enum value.
            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeCariTum")._GetBoolean)
            {
                setttings.liste.Add(new GenelList("0", AppResource.cari_secimi_tum_cariler));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeCariBolge")._GetBoolean)
            {
                setttings.liste.Add(new GenelList("1", AppResource.cari_secimi_bolge_kodun_gore));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeCariGrup")._GetBoolean)
            {
                setttings.liste.Add(new GenelList("2", AppResource.cari_secimi_grup_koduna_gore));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeCariTemsilci")._GetBoolean)
            {
                setttings.liste.Add(new GenelList("3", AppResource.cari_secimi_temsilci_koduna_gore));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeCariRota")._GetBoolean)
            {
                setttings.liste.Add(new GenelList("4", AppResource.cari_secimi_rotaya_gore));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeCariSektor")._GetBoolean)
            {
                setttings.liste.Add(new GenelList("5", AppResource.cari_secimi_sektor_koduna_gore));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeRotayaGoreTemsilciSecimli")._GetBoolean)
            {
                // This entry's label is a fixed Turkish string instead of a resource text.
                setttings.liste.Add(new GenelList("6", "Rotaya göre (Temsilci seçimli)"));
            }

            GenelListSecimi secimview = new GenelListSecimi(_parent_page, anayapi, setttings);
            Popup = secimview;
            secimview.OnItemSelected += Filitrele_OnItemSelected;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Builds the sort menu with seven fixed entries whose Kod strings are the integer values
        /// cast to CariSiralamaSekli in Siralama_OnItemSelected.
        /// </summary>
        private void V_navigasyon_OnSiralamaClicked()
        {
            GenelListSecimiSettings setttings = new GenelListSecimiSettings();
            setttings.secili_kodlar = "";
            setttings.MultiSelect = false;
            setttings.BaslikOzel = AppResource.genel_listeleme_secenekleri;
            setttings.liste = new List<GenelList>();
            setttings.GenislikYuzdesi = 95;
            setttings.YukseklikYuzdesi = 95;
            setttings.AramaGoster = false;
            setttings.KodGoster = false;

            setttings.liste.Add(new GenelList("0", "Koda göre artan"));
            setttings.liste.Add(new GenelList("1", "Koda göre azalan"));
            setttings.liste.Add(new GenelList("2", "Ünvan 1 artan"));
            setttings.liste.Add(new GenelList("3", "Ünvan 1 azalan"));
            setttings.liste.Add(new GenelList("4", "Ünvan 2 artan"));
            setttings.liste.Add(new GenelList("5", "Ünvan 2 azalan"));
            setttings.liste.Add(new GenelList("6", "Uzaklığa göre"));

            GenelListSecimi secimview = new GenelListSecimi(_parent_page, anayapi, setttings);
            Popup = secimview;
            secimview.OnItemSelected += Siralama_OnItemSelected;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Applies a listing option: stores it globally, then either rebuilds at once or opens a
        /// second multi-select picker whose handler finishes the change and rebuilds.
        /// </summary>
        private void Filitrele_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            // The option is stored before any sub-picker opens, so cancelling that picker leaves
            // the new option active with the previous AktifGrup or personnel codes.
            AppBase.CariListelemeSecenek = (enum_CariListelemeSecenekleri)int.Parse(SelectedItem[0].Kod);

            switch (AppBase.CariListelemeSecenek)
            {
                case enum_CariListelemeSecenekleri.RotayaGoreTemsilciSecimli:
                    CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
                    ListeOlustur();
                    break;
                case enum_CariListelemeSecenekleri.Rotaya_gore:
                    CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
                    ListeOlustur();
                    break;
                case enum_CariListelemeSecenekleri.Tum:
                    CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
                    ListeOlustur();
                    break;
                case enum_CariListelemeSecenekleri.Temsilci:

                    // Without the "all representatives" right the list is limited to the user's
                    // own personnel code and no picker is shown.
                    if (!AppBase.KullaniciParametreleri._GetParametre("HakListelemeCariTemsilciTumTemsilciler")._GetBoolean)
                    {
                        CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
                        ListeOlustur();
                    }
                    else
                    {
                        // With that right the user picks one or more representatives;
                        // CariPersonel_OnItemSelected writes the joined codes to CariPersonelKodu
                        // and rebuilds.
                        GenelListSecimiSettings setttings = new GenelListSecimiSettings();
                        setttings.secili_kodlar = "";
                        setttings.MultiSelect = true;
                        setttings.BaslikOzel = AppResource.genel_temsilciler;
                        setttings.liste = CariPersonelSqlite.GetCariPersonelGenelList(AppBase.KullaniciParametreleri._GetParametre("GorebilecegiTemsilciler")._GetString);
                        setttings.GenislikYuzdesi = 95;
                        setttings.YukseklikYuzdesi = 95;
                        setttings.AramaGoster = true;
                        setttings.KodGoster = true;

                        GenelListSecimi secimview = new GenelListSecimi(_parent_page, anayapi, setttings);
                        Popup = secimview;
                        secimview.OnItemSelected += CariPersonel_OnItemSelected;
                        secimview.OnCancel += Popup_OnCancel;
                        secimview.Show();
                    }
                    break;
                case enum_CariListelemeSecenekleri.AktifGrup:
                    // Without the "all groups" right the user's own group code becomes the active
                    // filter value.
                    if (!AppBase.KullaniciParametreleri._GetParametre("HakListelemeCariGrupTumGruplar")._GetBoolean)
                    {

                        AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariGrupKodu")._GetString;
                        CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
                        ListeOlustur();
                    }
                    else
                    {
                        GenelListSecimiSettings setttings = new GenelListSecimiSettings();
                        setttings.secili_kodlar = "";
                        setttings.MultiSelect = true;
                        setttings.BaslikOzel = AppResource.cari_cari_gruplari;
                        // The group picker lists every customer group from the local database, not
                        // only the user's.
                        setttings.liste = CariHesaplar.CariGruplari.CariGrupSqlite.GetCariGrupGenelList();
                        setttings.GenislikYuzdesi = 95;
                        setttings.YukseklikYuzdesi = 95;
                        setttings.AramaGoster = true;
                        setttings.KodGoster = true;

                        GenelListSecimi secimview = new GenelListSecimi(_parent_page, anayapi, setttings);
                        Popup = secimview;
                        secimview.OnItemSelected += CariGrup_OnItemSelected;
                        secimview.OnCancel += Popup_OnCancel;
                        secimview.Show();
                    }
                    break;
                case enum_CariListelemeSecenekleri.AktifBolge:

                    // Region codes are kept in the same AppBase.CariListelemeAktifGrup value used
                    // for groups; the query tells them apart by the listing option passed with it.
                    if (!AppBase.KullaniciParametreleri._GetParametre("HakListelemeCariBolgeTumBolgeler")._GetBoolean)
                    {
                        AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariBolgeKodu")._GetString;
                        CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
                        ListeOlustur();
                    }
                    else
                    {

                        GenelListSecimiSettings setttings = new GenelListSecimiSettings();
                        setttings.secili_kodlar = "";
                        setttings.MultiSelect = true;
                        setttings.BaslikOzel = AppResource.cari_cari_bolgeleri;
                        setttings.liste = CariHesaplar.CariBolgeleri.CariBolgeSqlite.GetCariBolgeGenelList();
                        setttings.GenislikYuzdesi = 95;
                        setttings.YukseklikYuzdesi = 95;
                        setttings.AramaGoster = true;
                        setttings.KodGoster = true;

                        GenelListSecimi secimview = new GenelListSecimi(_parent_page, anayapi, setttings);
                        Popup = secimview;
                        secimview.OnItemSelected += CariBolge_OnItemSelected;
                        secimview.OnCancel += Popup_OnCancel;
                        secimview.Show();
                    }
                    break;
                case enum_CariListelemeSecenekleri.AktifSektor:
                    // Sector codes are likewise stored in CariListelemeAktifGrup.
                    if (!AppBase.KullaniciParametreleri._GetParametre("HakListelemeCariSektorTumSektorler")._GetBoolean)
                    {
                        AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariSektorKodu")._GetString;
                        CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
                        ListeOlustur();
                    }
                    else
                    {
                        GenelListSecimiSettings setttings = new GenelListSecimiSettings();
                        setttings.secili_kodlar = "";
                        setttings.MultiSelect = true;
                        setttings.BaslikOzel = AppResource.cari_cari_sektorleri;
                        // The sector picker draws its entries from the stock sector table.
                        setttings.liste = Stoklar.StokSektorleri.StokSektorSqlite.GetStokSektorGenelList();
                        setttings.GenislikYuzdesi = 95;
                        setttings.YukseklikYuzdesi = 95;
                        setttings.AramaGoster = true;
                        setttings.KodGoster = true;

                        GenelListSecimi secimview = new GenelListSecimi(_parent_page, anayapi, setttings);
                        Popup = secimview;
                        secimview.OnItemSelected += CariSektor_OnItemSelected;
                        secimview.OnCancel += Popup_OnCancel;
                        secimview.Show();
                    }
                    break;
                // Any other option is stored but the list is not rebuilt here, so the previous
                // rows stay on screen until the next rebuild.
                default:
                    break;
            }

            // Disposes the options picker; a sub-picker opened above is a separate object held in
            // Popup and is not affected.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Joins the selected representative codes with commas and uses them both as the active
        /// filter value and as the personnel code for the plain-list query.
        /// </summary>
        private void CariPersonel_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            string kodlar = "";
            // Every code gets a leading comma and the first character is removed afterwards: codes
            // A and B give ",A,B" and then "A,B"; an empty selection leaves an empty string.
            foreach (var item in SelectedItem)
            {
                kodlar += "," + item.Kod;
            }
            if (kodlar.Length > 0)
            {
                kodlar = kodlar.Remove(0, 1);
            }
            AppBase.CariListelemeAktifGrup = kodlar;
            CariPersonelKodu = kodlar;
            ListeOlustur();
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Same comma joining for groups, but the personnel code is reset to the user's own code
        /// from the parameters.
        /// </summary>
        private void CariGrup_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            string kodlar = "";
            foreach (var item in SelectedItem)
            {
                kodlar += "," + item.Kod;
            }
            if (kodlar.Length > 0)
            {
                kodlar = kodlar.Remove(0, 1);
            }
            AppBase.CariListelemeAktifGrup = kodlar;
            CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
            ListeOlustur();
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Same comma joining for regions, written to the shared CariListelemeAktifGrup value.
        /// </summary>
        private void CariBolge_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            string kodlar = "";
            foreach (var item in SelectedItem)
            {
                kodlar += "," + item.Kod;
            }
            if (kodlar.Length > 0)
            {
                kodlar = kodlar.Remove(0, 1);
            }
            AppBase.CariListelemeAktifGrup = kodlar;
            CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
            ListeOlustur();
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Same comma joining for sectors, written to the shared CariListelemeAktifGrup value.
        /// </summary>
        private void CariSektor_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            string kodlar = "";
            foreach (var item in SelectedItem)
            {
                kodlar += "," + item.Kod;
            }
            if (kodlar.Length > 0)
            {
                kodlar = kodlar.Remove(0, 1);
            }
            AppBase.CariListelemeAktifGrup = kodlar;
            CariPersonelKodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
            ListeOlustur();
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Rebuilds the visible list from the local database according to
        /// AppBase.CariListelemeSecenek, the settings and the stored location, and toggles which
        /// list, the location button and the route header are shown.
        /// </summary>
        void ListeOlustur()
        {
            // Both sources are cleared first, so the list not used by the chosen branch is left
            // empty.
            _liste = null;
            _liste_rota = null;
            lv_liste.ItemsSource = null;
            lv_liste_rota.ItemsSource = null;

            switch (AppBase.CariListelemeSecenek)
            {
                case enum_CariListelemeSecenekleri.Rotaya_gore:
                    // The plain route mode always uses the logged-in user's personnel code and the
                    // current date, ignoring the representative and date chosen for the other
                    // route mode.
                    List<CariRotaListItem> rtm = TemsilciSqlite.GetCariRotaListItems(AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString, DateTime.Now, _settings.SiralamaSekli, _settings._SadeceAcikSiparisiOlanlar);
                    // A latitude or longitude of exactly zero counts as "no position yet", so
                    // distances are computed only after a location has been stored.
                    if (AppBase.Latitude != 0 && AppBase.Longitude != 0)
                    {
                        foreach (var item in rtm)
                        {
                            try
                            {
                                // Distance in kilometres from the stored position to the address
                                // GPS coordinates; if the conversion or calculation throws for one
                                // row, that row keeps its previous Mesafe and the loop continues.
                                item.Mesafe = (new Coordinates(AppBase.Latitude, AppBase.Longitude).DistanceTo(new Coordinates((double)item.CariAdres.adr_gps_enlem, (double)item.CariAdres.adr_gps_boylam), UnitOfLength.Kilometers));
                            }
                            catch (Exception exc)
                            {

                            }
                        }
                    }
                    // Distance sorting is applied in memory and only when a position is known;
                    // otherwise rows keep the order returned by the query for the chosen sort.
                    if (_settings.SiralamaSekli == CariSiralamaSekli.Mesafe)
                    {
                        if (AppBase.Latitude != 0 && AppBase.Longitude != 0)
                        {
                            rtm = rtm.OrderBy(o => o.Mesafe).ToList();
                        }
                    }

                    _liste_rota = new CustomObservableCollection<CariRotaListItem>();
                    foreach (CariRotaListItem rota in rtm)
                    {
                        // An empty search string keeps every row; otherwise a row is kept when the
                        // upper-cased search text occurs in its code, either title or display
                        // address.
                        if (_settings.SearchString == "")
                        {
                            _liste_rota.Add(rota);
                        }
                        else
                        {
                            // For example, searching "ank" keeps a row whose display address
                            // contains "Ankara", since both sides are compared in upper case.
                            if (rota.cari_kod.ToUpper().Contains(_settings.SearchString.ToUpper()) || rota.cari_unvan1.ToUpper().Contains(_settings.SearchString.ToUpper()) || rota.cari_unvan2.ToUpper().Contains(_settings.SearchString.ToUpper()) || rota.CariAdres.GosterAdres.ToUpper().Contains(_settings.SearchString.ToUpper()))
                            {
                                _liste_rota.Add(rota);
                            }
                        }
                    }

                    rtm = null;
                    lv_liste_rota.IsVisible = true;
                    lv_liste.IsVisible = false;
                    b_lokasyon_bul.IsVisible = true;
                    // Assigned after visibility is set, and only after filtering, so the list view
                    // gets the finished collection in one step.
                    lv_liste_rota.ItemsSource = _liste_rota;
                    break;
                case enum_CariListelemeSecenekleri.RotayaGoreTemsilciSecimli:
                    // Uses the representative and date chosen through the header labels; with no
                    // representative chosen the stored code is an empty string, which is passed as
                    // is.
                    List<CariRotaListItem> rtm1 = TemsilciSqlite.GetCariRotaListItems(AppBase.CariListelemeRotayaGoreTemsilci, AppBase.CariListelemeRotayaGoreTarih, _settings.SiralamaSekli, _settings._SadeceAcikSiparisiOlanlar);
                    if (AppBase.Latitude != 0 && AppBase.Longitude != 0)
                    {
                        foreach (var item in rtm1)
                        {
                            try
                            {
                                item.Mesafe = (new Coordinates(AppBase.Latitude, AppBase.Longitude).DistanceTo(new Coordinates((double)item.CariAdres.adr_gps_enlem, (double)item.CariAdres.adr_gps_boylam), UnitOfLength.Kilometers));
                            }
                            catch (Exception exc)
                            {

                            }
                        }
                    }
                    if (_settings.SiralamaSekli == CariSiralamaSekli.Mesafe)
                    {
                        if (AppBase.Latitude != 0 && AppBase.Longitude != 0)
                        {
                            rtm1 = rtm1.OrderBy(o => o.Mesafe).ToList();
                        }
                    }

                    _liste_rota = new CustomObservableCollection<CariRotaListItem>();
                    foreach (CariRotaListItem rota in rtm1)
                    {
                        if (_settings.SearchString == "")
                        {
                            _liste_rota.Add(rota);
                        }
                        else
                        {
                            if (rota.cari_kod.ToUpper().Contains(_settings.SearchString.ToUpper()) || rota.cari_unvan1.ToUpper().Contains(_settings.SearchString.ToUpper()) || rota.cari_unvan2.ToUpper().Contains(_settings.SearchString.ToUpper()) || rota.CariAdres.GosterAdres.ToUpper().Contains(_settings.SearchString.ToUpper()))
                            {
                                _liste_rota.Add(rota);
                            }
                        }
                    }
                    rtm1 = null;
                    lv_liste_rota.IsVisible = true;
                    lv_liste.IsVisible = false;
                    b_lokasyon_bul.IsVisible = true;
                    lv_liste_rota.ItemsSource = _liste_rota;
                    break;
                default:
                    // In the plain mode the search text goes to the SQL query itself, together
                    // with the option, the shared filter value, the personnel code(s) and the
                    // card-or-address parameter.
                    List<CariListItem> dt = CariSqlite.GetCariListItems(_settings.SearchString, AppBase.CariListelemeSecenek, AppBase.CariListelemeAktifGrup, CariPersonelKodu, AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt, _settings.SiralamaSekli, _settings._SadeceAcikSiparisiOlanlar);

                    _liste = new CustomObservableCollection<CariListItem>();
                    foreach (CariListItem cari in dt)
                    {
                        _liste.Add(cari);
                    }

                    lv_liste_rota.IsVisible = false;
                    lv_liste.IsVisible = true;
                    b_lokasyon_bul.IsVisible = false;
                    lv_liste.ItemsSource = _liste;
                    break;
            }

            // The header with date and representative labels is shown only in the
            // representative-selected route mode, and its text is refreshed on every rebuild.
            if (AppBase.CariListelemeSecenek == enum_CariListelemeSecenekleri.RotayaGoreTemsilciSecimli)
            {
                s_rota_temsilci_secimi.IsVisible = true;

                // The date is written as day, month and four-digit year separated by dots.
                l_rotaya_gore_tarih.Text = "Tarih : " + AppBase.CariListelemeRotayaGoreTarih.ToString("dd.MM.yyyy");
                l_rotaya_gore_temsilci.Text = "Temsilci : " + AppBase.CariListelemeRotayaGoreTemsilci;
                if (AppBase.CariListelemeRotayaGoreTemsilci == "")
                {
                    l_rotaya_gore_temsilci.Text = "Temsilci : Temsilci seçiniz...";
                }
            }
            else
            {
                s_rota_temsilci_secimi.IsVisible = false;
            }
        }

        /// <summary>
        /// Turns a tapped row into a full Cari from the database and raises the selection events;
        /// route rows also supply their address.
        /// </summary>
        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem at the end of this handler raises ItemSelected again with
            // null, and this return ignores that second call.
            if (e.SelectedItem == null)
            {
                return;
            }
            string cari_kod = "";
            CariAdres secilen_adres = null;
            switch (AppBase.CariListelemeSecenek)
            {
                case enum_CariListelemeSecenekleri.Rotaya_gore:
                    // The cast follows the current listing option, so it relies on ListeOlustur
                    // having shown the route list for both route modes.
                    cari_kod = ((CariRotaListItem)e.SelectedItem).cari_kod;
                    secilen_adres = ((CariRotaListItem)e.SelectedItem).CariAdres;
                    break;
                case enum_CariListelemeSecenekleri.RotayaGoreTemsilciSecimli:
                    cari_kod = ((CariRotaListItem)e.SelectedItem).cari_kod;
                    secilen_adres = ((CariRotaListItem)e.SelectedItem).CariAdres;
                    break;
                default:
                    cari_kod = ((CariListItem)e.SelectedItem).cari_kod;
                    break;
            }

            bool carikart_mi = false;
            // A TemsilciCariKartMiAdresMi value of 1 makes the lookup work on the account card;
            // any other value passes false.
            if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1) { carikart_mi = true; }
            Cari c = CariSqlite.GetCariByCariKod(cari_kod, carikart_mi, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);

            // OnCariSelected is raised first; the address event follows only for route rows, since
            // secilen_adres stays null in the plain mode.
            if (OnCariSelected != null)
            {
                OnCariSelected(this, _settings.Tag, c);
            }
            if (OnCariAdresSelected != null)
            {
                if (secilen_adres != null)
                {
                    OnCariAdresSelected(this, _settings.Tag, secilen_adres);
                }
            }
            // Selection is cleared on both lists so the same row can be tapped again and raise a
            // new selection.
            lv_liste.SelectedItem = null;
            lv_liste_rota.SelectedItem = null;
        }

        /// <summary>
        /// Shared cancel handler for every sub-picker: disposes the current Popup if there is one
        /// and clears the reference, leaving the listing state as it was.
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
