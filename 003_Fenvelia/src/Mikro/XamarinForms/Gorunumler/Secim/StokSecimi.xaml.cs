/*
 * Shows a popup list of stock items and raises OnStokSelected when the user taps one. The list
 * depends on the search text, a sort order, a grouping filter and two switches. Show builds the
 * controls, wires the navigation-bar and switch events, and reads user parameters. The filter and
 * sort buttons open nested GenelListSecimi popups inside anayapi, and their selection handlers
 * write the choice back before calling ListeOlustur. Sorting and the switches live in _settings,
 * while the grouping option and the chosen group codes live in static AppBase fields that every
 * ListeOlustur call reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms;
using StokAnaGruplari = Fenvelia.Mikro.Stoklar.StokAnaGruplari;
using StokAltGruplari = Fenvelia.Mikro.Stoklar.StokAltGruplari;
using StokMarkalari = Fenvelia.Mikro.Stoklar.StokMarkalari;
using StokReyonlari = Fenvelia.Mikro.Stoklar.StokReyonlari;
using StokUreticileri = Fenvelia.Mikro.Stoklar.StokUreticileri;
using StokKategorileri = Fenvelia.Mikro.Stoklar.StokKategorileri;
using StokSektorleri = Fenvelia.Mikro.Stoklar.StokSektorleri;
namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StokSecimi : PopupGorunumBase
    {

        /// <summary>
        /// Result of the last query, bound as the ListView's ItemsSource; ListeOlustur replaces it
        /// on each rebuild.
        /// </summary>
        List<StokListItem> _liste = null;

        /// <summary>
        /// Options supplied by the caller; Show and the event handlers also write into it (search
        /// text, sort order, switch states, shelf and summary-table flags), and each StokSecimiCell
        /// reads it.
        /// </summary>
        StokSecimiSettings _settings;

        /// <summary>
        /// Tag is copied from _settings.Tag so a caller with several pickers can tell which one
        /// produced the selection.
        /// </summary>
        public delegate void StokSecimiHandler(StokSecimi sender, string Tag, StokListItem SelectedItem);
        /// <summary>
        /// Raised once per tap in the list; the popup does not hide itself afterwards, so closing
        /// it after a pick is left to the subscriber.
        /// </summary>
        public event StokSecimiHandler OnStokSelected;

        /// <summary>
        /// The constructor only stores references; InitializeComponent runs in Show, so
        /// v_navigasyon, lv_liste and the switches do not exist until Show is called.
        /// </summary>
        public StokSecimi(ContentPage parent_page, AbsoluteLayout parent_view, StokSecimiSettings settings)
        {
            this._parent_page = parent_page;
            this._parent_view = parent_view;
            this._settings = settings;
        }

        public void Show()
        {
            // Controls are created here rather than in the constructor; a second Show call would
            // rebuild them and add this view to _parent_view again.
            InitializeComponent();

            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.evrakgirisi_stok_secimi;
            }


            // Single-select mode, and the bar starts with the search text the caller put into
            // _settings.
            v_navigasyon._MultiSelect = false;
            v_navigasyon._SearchString = _settings.SearchString;
            v_navigasyon._FilitrelemeGoster = true;
            v_navigasyon._MetniTemizleGoster = true;

            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
            v_navigasyon.OnFilitreleClicked += V_navigasyon_OnFilitreleClicked;
            v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;
            v_navigasyon.OnMetniTemizleClicked += V_navigasyon_OnMetniTemizleClicked;

            // Shelf tracking needs both the user parameter and a passing license check; a failed
            // license check turns it off even when the parameter is on.
            _settings.RafTakibiAktif = AppBase.KullaniciParametreleri._GetParametre("RafTakibiAktif")._GetBoolean;
            if(Lisans.LisansSqlite.LisansKontrol(Lisans.enum_lisans.Raf_Takibi_Lisans_Kullanimi)== false)
                _settings.RafTakibiAktif = false;

            // Both branches assign the flag, so whatever value the caller set is always replaced
            // by the user parameter.
            if(AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_STOK_HAREKETLERI_OZET")._GetBoolean)
            {
                _settings.MiktariOzetTablodanOku = true;
            }else
            {
                _settings.MiktariOzetTablodanOku = false;
            }

            // Uneven rows let each cell size itself. Each row gets a new StokSecimiCell that is
            // built from _settings when the row is created, which happens after the two flags
            // above are already set.
            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                return new StokSecimiCell(_settings);
            });
            lv_liste.ItemSelected += Lv_liste_ItemSelected;
            this.switch_sadece_stoktaki_urunler.Toggled += Switch_sadece_stoktaki_urunler_Toggled;
            this.switch_calistigi_stoklar.Toggled += Switch_calistigi_stoklar_Toggled;

            // With no customer code there is nothing to match "worked stocks" against, so that
            // switch and its label are hidden; _settings.cari must not be null here or in
            // ListeOlustur.
            if (_settings.cari.cari_kod == "")
            {
                switch_calistigi_stoklar.IsVisible = false;
                l_calistigi_stoklar.IsVisible = false;
            }

            // Proportional bounds centre s_hersey at (0.5, 0.5) and size it from the percentages,
            // e.g. GenislikYuzdesi 80 and YukseklikYuzdesi 60 give a box 0.8 wide and 0.6 high.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100d, _settings.YukseklikYuzdesi / 100d));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // The popup itself covers the whole parent layout (0,0 to 1,1), so it sits as a
            // full-size overlay above the page content.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            // First fill of the list, using the initial search text and whatever grouping AppBase
            // already holds.
            this.ListeOlustur();
        }

        /// <summary>
        /// Only clears the bar's text; the list is rebuilt only if that change comes back through
        /// OnAramaTextChanged.
        /// </summary>
        private void V_navigasyon_OnMetniTemizleClicked()
        {
            v_navigasyon._SearchString = "";
        }

        /// <summary>
        /// Every text change stores the new text and runs a full query.
        /// </summary>
        private void V_navigasyon_OnAramaTextChanged(string SearchString)
        {
            _settings.SearchString = SearchString;
            this.ListeOlustur();
        }

        /// <summary>
        /// Closing by cancel raises no selection event.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            this._Hide();
        }

        /// <summary>
        /// Offers the grouping modes the user has rights to. The codes "0" to "6" are parsed back
        /// into enum_StokListelemeSecenekleri in Filitrele_OnItemSelected, so each code must match
        /// that enum value. If every right is off, the list is empty.
        /// </summary>
        private void V_navigasyon_OnFilitreleClicked()
        {

            GenelListSecimiSettings frm_settings = new GenelListSecimiSettings();
            frm_settings.secili_kodlar = "";
            frm_settings.MultiSelect = false;
            frm_settings.BaslikOzel = AppResource.genel_listeleme_secenekleri;
            frm_settings.liste = new List<GenelList>();
            frm_settings.GenislikYuzdesi = 95;
            frm_settings.YukseklikYuzdesi = 95;

            frm_settings.AramaGoster = false;
            frm_settings.KodGoster = false;

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeStokTum")._GetBoolean == true)
            {
                frm_settings.liste.Add(new GenelList("0", AppResource.stok_gruplandirma_tum_stoklar));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeStokAnaGrup")._GetBoolean == true)
            {
                frm_settings.liste.Add(new GenelList("1", AppResource.stok_gruplandirma_ana_alt_gruba_gore));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeStokUretici")._GetBoolean == true)
            {
                frm_settings.liste.Add(new GenelList("2", AppResource.stok_gruplandirma_ureticilere_gore));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeStokReyon")._GetBoolean == true)
            {
                frm_settings.liste.Add(new GenelList("3", AppResource.stok_gruplandirma_reyonlara_gore));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeStokMarka")._GetBoolean == true)
            {
                frm_settings.liste.Add(new GenelList("4", AppResource.stok_gruplandirma_markalara_gore));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeStokKategori")._GetBoolean == true)
            {
                frm_settings.liste.Add(new GenelList("5", AppResource.stok_gruplandirma_kategorilere_gore));
            }

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeStokSektor")._GetBoolean == true)
            {
                frm_settings.liste.Add(new GenelList("6", AppResource.stok_listeleme_ayarlari_sektorlere_gore));
            }

            // The nested popup lives in anayapi and is tracked in Popup, so Popup_OnCancel can
            // dispose it and a selection handler can remove it.
            GenelListSecimi frm = new GenelListSecimi(this._parent_page, this.anayapi, frm_settings);
            this.Popup = frm;
            frm.OnItemSelected += Filitrele_OnItemSelected;
            frm.OnCancel += Popup_OnCancel;
            frm.Show();
        }

        /// <summary>
        /// Offers the sort orders without any permission check; each code is cast to
        /// enum_StokSiralamaSekli in Siralama_OnItemSelected.
        /// </summary>
        private void V_navigasyon_OnSiralamaClicked()
        {
            GenelListSecimiSettings frm_settings = new GenelListSecimiSettings();
            frm_settings.secili_kodlar = "";
            frm_settings.MultiSelect = false;
            frm_settings.BaslikOzel = AppResource.genel_listeleme_secenekleri;
            frm_settings.liste = new List<GenelList>();
            frm_settings.GenislikYuzdesi = 95;
            frm_settings.YukseklikYuzdesi = 95;

            frm_settings.AramaGoster = false;
            frm_settings.KodGoster = false;

            frm_settings.liste.Add(new GenelList("0", AppResource.enum_StokSiralamaSekli_stok_kodu));
            frm_settings.liste.Add(new GenelList("1", AppResource.enum_StokSiralamaSekli_stok_ismi));
            frm_settings.liste.Add(new GenelList("2", AppResource.stok_gruplandirma_ana_alt_gruba_gore));
            frm_settings.liste.Add(new GenelList("3", AppResource.stok_listeleme_ayarlari_ureticilere_gore));
            frm_settings.liste.Add(new GenelList("4", AppResource.stok_listeleme_ayarlari_reyonlara_gore));
            frm_settings.liste.Add(new GenelList("5", AppResource.stok_listeleme_ayarlari_markalara_gore));
            frm_settings.liste.Add(new GenelList("6", AppResource.stok_listeleme_ayarlari_kategorilere_gore));

            GenelListSecimi frm = new GenelListSecimi(this._parent_page, this.anayapi, frm_settings);
            this.Popup = frm;
            frm.OnItemSelected += Siralama_OnItemSelected;
            frm.OnCancel += Popup_OnCancel;
            frm.Show();
        }

        /// <summary>
        /// The selection list is removed from anayapi first and Popup is cleared, so nothing still
        /// points to the popup that is disposed below.
        /// </summary>
        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            // Single-select mode means only the first item is read; the handler relies on
            // SelectedItem holding at least one entry with a numeric Kod.
            enum_StokSiralamaSekli pstipi = (enum_StokSiralamaSekli)int.Parse(SelectedItem[0].Kod);

            // Re-picking the current order, e.g. code "1" when SiralamaSekli is already 1, only
            // closes the popup without a new query.
            if (_settings.SiralamaSekli != pstipi)
            {
                _settings.SiralamaSekli = pstipi;
                this.ListeOlustur();
            }

            // Disposed after removal, then a collection is forced; this close-and-collect tail is
            // repeated in every selection handler below.
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// A switch change is stored in _settings and the list is queried again at once.
        /// </summary>
        private void Switch_sadece_stoktaki_urunler_Toggled(object sender, ToggledEventArgs e)
        {
            _settings.SadeceStoktakiUrunler = e.Value;
            this.ListeOlustur();
        }

        private void Switch_calistigi_stoklar_Toggled(object sender, ToggledEventArgs e)
        {
            _settings.CalistigiStoklar = e.Value;
            this.ListeOlustur();
        }

        /// <summary>
        /// Only Tum_Stoklar takes effect here; it sets the option and rebuilds while leaving
        /// AktifGrup and AktifAltGrup unchanged. Every other mode opens a multi-select list, and
        /// AppBase.StokListelemeSecenek changes only when that list returns a selection. Cancelling
        /// the second list therefore leaves the previous filter in force.
        /// </summary>
        private void Filitrele_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            enum_StokListelemeSecenekleri st = (enum_StokListelemeSecenekleri)int.Parse(SelectedItem[0].Kod);
            switch (st)
            {
                case enum_StokListelemeSecenekleri.Tum_Stoklar:
                    AppBase.StokListelemeSecenek = enum_StokListelemeSecenekleri.Tum_Stoklar;
                    this.ListeOlustur();
                    break;

                case enum_StokListelemeSecenekleri.Ana_Gruplara_Gore:
                    GenelListSecimiSettings frm_settings_0 = new GenelListSecimiSettings();
                    frm_settings_0.secili_kodlar = "";
                    frm_settings_0.MultiSelect = true;
                    frm_settings_0.BaslikOzel = AppResource.stok_ana_gruplari;
                    // Each source list gets an empty filter argument; the popup's own search box
                    // (AramaGoster) narrows it instead.
                    frm_settings_0.liste = StokAnaGruplari.StokAnaGrupSqlite.GetAnaGrupGenelList("");
                    frm_settings_0.GenislikYuzdesi = 95;
                    frm_settings_0.YukseklikYuzdesi = 95;
                    frm_settings_0.AramaGoster = true;
                    frm_settings_0.KodGoster = true;
                    GenelListSecimi frm_0 = new GenelListSecimi(this._parent_page, this.anayapi, frm_settings_0);
                    this.Popup = frm_0;
                    frm_0.OnItemSelected += AnaGrup_OnItemSelected;
                    frm_0.OnCancel += Popup_OnCancel;
                    frm_0.Show();
                    break;

                case enum_StokListelemeSecenekleri.Markalara_Gore:
                    GenelListSecimiSettings frm_settings_4 = new GenelListSecimiSettings();
                    frm_settings_4.secili_kodlar = "";
                    frm_settings_4.MultiSelect = true;
                    frm_settings_4.BaslikOzel = AppResource.stok_markalari;
                    frm_settings_4.liste = StokMarkalari.StokMarkaSqlite.GetMarkaGenelList("");
                    frm_settings_4.GenislikYuzdesi = 95;
                    frm_settings_4.YukseklikYuzdesi = 95;
                    frm_settings_4.AramaGoster = true;
                    frm_settings_4.KodGoster = true;
                    GenelListSecimi frm_4 = new GenelListSecimi(this._parent_page, this.anayapi, frm_settings_4);
                    this.Popup = frm_4;
                    frm_4.OnItemSelected += Marka_OnItemSelected;
                    frm_4.OnCancel += Popup_OnCancel;
                    frm_4.Show();
                    break;

                case enum_StokListelemeSecenekleri.Reyonlara_Gore:
                    GenelListSecimiSettings frm_settings_3 = new GenelListSecimiSettings();
                    frm_settings_3.secili_kodlar = "";
                    frm_settings_3.MultiSelect = true;
                    frm_settings_3.BaslikOzel = AppResource.stok_reyonlari;
                    frm_settings_3.liste = StokReyonlari.StokReyonSqlite.GetReyonGenelList("");
                    frm_settings_3.GenislikYuzdesi = 95;
                    frm_settings_3.YukseklikYuzdesi = 95;
                    frm_settings_3.AramaGoster = true;
                    frm_settings_3.KodGoster = true;
                    GenelListSecimi frm_3 = new GenelListSecimi(this._parent_page, this.anayapi, frm_settings_3);
                    this.Popup = frm_3;
                    frm_3.OnItemSelected += Reyon_OnItemSelected;
                    frm_3.OnCancel += Popup_OnCancel;
                    frm_3.Show();
                    break;

                case enum_StokListelemeSecenekleri.Ureticilere_Gore:

                    GenelListSecimiSettings frm_settings_2 = new GenelListSecimiSettings();
                    frm_settings_2.secili_kodlar = "";
                    frm_settings_2.MultiSelect = true;
                    frm_settings_2.BaslikOzel = AppResource.stok_ureticileri;
                    frm_settings_2.liste = StokUreticileri.StokUreticiSqlite.GetUreticiGenelList("");
                    frm_settings_2.GenislikYuzdesi = 95;
                    frm_settings_2.YukseklikYuzdesi = 95;
                    frm_settings_2.AramaGoster = true;
                    frm_settings_2.KodGoster = true;
                    GenelListSecimi frm_2 = new GenelListSecimi(this._parent_page, this.anayapi, frm_settings_2);
                    this.Popup = frm_2;
                    frm_2.OnItemSelected += Uretici_OnItemSelected;
                    frm_2.OnCancel += Popup_OnCancel;
                    frm_2.Show();
                    break;

                case enum_StokListelemeSecenekleri.Kategorilere_Gore:

                    GenelListSecimiSettings frm_settings_1 = new GenelListSecimiSettings();
                    frm_settings_1.secili_kodlar = "";
                    frm_settings_1.MultiSelect = true;
                    frm_settings_1.BaslikOzel = AppResource.stok_kategorileri;
                    frm_settings_1.liste = StokKategorileri.StokKategoriSqlite.GetKategoriGenelList("");
                    frm_settings_1.GenislikYuzdesi = 95;
                    frm_settings_1.YukseklikYuzdesi = 95;
                    frm_settings_1.AramaGoster = true;
                    frm_settings_1.KodGoster = true;
                    GenelListSecimi frm_1 = new GenelListSecimi(this._parent_page, this.anayapi, frm_settings_1);
                    this.Popup = frm_1;
                    frm_1.OnItemSelected += Kategori_OnItemSelected;
                    frm_1.OnCancel += Popup_OnCancel;
                    frm_1.Show();
                    break;
                case enum_StokListelemeSecenekleri.Sektorlere_Gore:

                    GenelListSecimiSettings frm_settings_5 = new GenelListSecimiSettings();
                    frm_settings_5.secili_kodlar = "";
                    frm_settings_5.MultiSelect = true;
                    frm_settings_5.BaslikOzel = AppResource.stok_gruplandirma_sektorlere_gore;
                    // Unlike the other sources, the sector list is fetched with no filter
                    // argument.
                    frm_settings_5.liste = StokSektorleri.StokSektorSqlite.GetStokSektorGenelList();
                    frm_settings_5.GenislikYuzdesi = 95;
                    frm_settings_5.YukseklikYuzdesi = 95;
                    frm_settings_5.AramaGoster = true;
                    frm_settings_5.KodGoster = true;
                    GenelListSecimi frm_5 = new GenelListSecimi(this._parent_page, this.anayapi, frm_settings_5);
                    this.Popup = frm_5;
                    frm_5.OnItemSelected += Sektor_OnItemSelected;
                    frm_5.OnCancel += Popup_OnCancel;
                    frm_5.Show();
                    break;
            }
            // Disposes the first-level list; any second-level popup opened above is a separate
            // object tracked in Popup, so it stays open.
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Joins the picked codes with commas, e.g. "K1","K3" gives ",K1,K3" and then "K1,K3" after
        /// the leading comma is removed; an empty pick leaves "". The category mode is stored with
        /// those codes, and the sub-group is cleared because it only applies to main groups.
        /// </summary>
        private void Kategori_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            string secilenler = "";
            foreach (GenelList item in SelectedItem)
            {
                secilenler += "," + item.Kod;
            }
            if (secilenler.Length > 0) secilenler = secilenler.Remove(0, 1);

            AppBase.StokListelemeSecenek = enum_StokListelemeSecenekleri.Kategorilere_Gore;
            AppBase.StokListelemeAktifGrup = secilenler;
            AppBase.StokListelemeAktifAltGrup = "";

            this.ListeOlustur();
            sender.Dispose();
            sender = null;
            System.GC.Collect();

        }

        /// <summary>
        /// Same flow as the category handler, with the sector mode and sector codes.
        /// </summary>
        private void Sektor_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            string secilenler = "";
            foreach (GenelList item in SelectedItem)
            {
                secilenler += "," + item.Kod;
            }
            if (secilenler.Length > 0) secilenler = secilenler.Remove(0, 1);

            AppBase.StokListelemeSecenek = enum_StokListelemeSecenekleri.Sektorlere_Gore;
            AppBase.StokListelemeAktifGrup = secilenler;
            AppBase.StokListelemeAktifAltGrup = "";

            this.ListeOlustur();
            sender.Dispose();
            sender = null;
            System.GC.Collect();

        }


        /// <summary>
        /// Same flow as the category handler, with the manufacturer mode and manufacturer codes.
        /// </summary>
        private void Uretici_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            string secilenler = "";
            foreach (GenelList item in SelectedItem)
            {
                secilenler += "," + item.Kod;
            }
            if (secilenler.Length > 0) secilenler = secilenler.Remove(0, 1);

            AppBase.StokListelemeSecenek = enum_StokListelemeSecenekleri.Ureticilere_Gore;
            AppBase.StokListelemeAktifGrup = secilenler;
            AppBase.StokListelemeAktifAltGrup = "";

            this.ListeOlustur();
            sender.Dispose();
            sender = null;
            System.GC.Collect();

        }

        /// <summary>
        /// Same flow as the category handler, with the shelf-aisle (reyon) mode and its codes.
        /// </summary>
        private void Reyon_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            string secilenler = "";
            foreach (GenelList item in SelectedItem)
            {
                secilenler += "," + item.Kod;
            }
            if (secilenler.Length > 0) secilenler = secilenler.Remove(0, 1);

            AppBase.StokListelemeSecenek = enum_StokListelemeSecenekleri.Reyonlara_Gore;
            AppBase.StokListelemeAktifGrup = secilenler;
            AppBase.StokListelemeAktifAltGrup = "";

            this.ListeOlustur();
            sender.Dispose();
            sender = null;
            System.GC.Collect();

        }

        /// <summary>
        /// Same flow as the category handler, with the brand mode and brand codes.
        /// </summary>
        private void Marka_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            string secilenler = "";
            foreach (GenelList item in SelectedItem)
            {
                secilenler += "," + item.Kod;
            }
            if (secilenler.Length > 0) secilenler = secilenler.Remove(0, 1);

            AppBase.StokListelemeSecenek = enum_StokListelemeSecenekleri.Markalara_Gore;
            AppBase.StokListelemeAktifGrup = secilenler;
            AppBase.StokListelemeAktifAltGrup = "";
            this.ListeOlustur();
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Main-group choice, which may lead on to a sub-group choice.
        /// </summary>
        private void AnaGrup_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            string secilenler = "";
            foreach (GenelList item in SelectedItem)
            {
                secilenler += "," + item.Kod;
            }
            if (secilenler.Length > 0) secilenler = secilenler.Remove(0, 1);

            // The previous codes are saved before being overwritten, because the sub-group query
            // below reads AppBase.StokListelemeAktifGrup, and a cancel in the sub-group popup must
            // put the old codes back.
            string oncekiAktifGrup = AppBase.StokListelemeAktifGrup;
            string oncekiAktifAltGrup = AppBase.StokListelemeAktifAltGrup;
            AppBase.StokListelemeAktifGrup = secilenler;
            AppBase.StokListelemeAktifAltGrup = "";

            if (AppBase.KullaniciParametreleri._GetParametre("HakListelemeStokAltGrup")._GetBoolean == true)
            {
                // Sub-groups are looked up for the comma-joined main-group codes just stored; if
                // there are none, the mode is applied at once without a second popup.
                List<GenelList> altgruplar = StokAltGruplari.StokAltGrupSqlite.GetAltGrupGenelList(AppBase.StokListelemeAktifGrup, "");
                if (altgruplar.Count > 0)
                {
                    GenelListSecimiSettings frm_settings_1 = new GenelListSecimiSettings();
                    frm_settings_1.secili_kodlar = "";
                    frm_settings_1.MultiSelect = true;
                    frm_settings_1.BaslikOzel = AppResource.stok_alt_grubu;
                    frm_settings_1.liste = new List<GenelList>();
                    // A leading "all" entry with an empty code; picking only that entry produces
                    // an empty sub-group string, which is the same value as having no sub-group
                    // filter.
                    frm_settings_1.liste.Add(new GenelList("", AppResource.genel_hepsi));
                    frm_settings_1.liste.AddRange(altgruplar);
                    frm_settings_1.GenislikYuzdesi = 95;
                    frm_settings_1.YukseklikYuzdesi = 95;
                    frm_settings_1.AramaGoster = true;
                    frm_settings_1.KodGoster = true;
                    GenelListSecimi frm_1 = new GenelListSecimi(this._parent_page, this.anayapi, frm_settings_1);
                    this.Popup = frm_1;
                    frm_1.OnItemSelected += AltGrup_OnItemSelected;
                    // Handlers run in the order they were added, so the codes are restored first
                    // and Popup_OnCancel disposes the popup after. On cancel, StokListelemeSecenek
                    // is not touched here, so the earlier mode stays paired with the restored
                    // codes.
                    frm_1.OnCancel += () =>
                    {
                        AppBase.StokListelemeAktifGrup = oncekiAktifGrup;
                        AppBase.StokListelemeAktifAltGrup = oncekiAktifAltGrup;
                    };
                    frm_1.OnCancel += Popup_OnCancel;
                    frm_1.Show();
                }
                else
                {
                    AppBase.StokListelemeAktifAltGrup = "";
                    AppBase.StokListelemeSecenek = enum_StokListelemeSecenekleri.Ana_Gruplara_Gore;
                    this.ListeOlustur();
                }
            }
            else
            {
                // With no sub-group right, the main-group codes alone drive the query, and
                // AktifAltGrup was already cleared above.
                AppBase.StokListelemeSecenek = enum_StokListelemeSecenekleri.Ana_Gruplara_Gore;
                this.ListeOlustur();
          
            }

            // Disposes only the main-group list; the sub-group popup, if shown, stays open as
            // Popup.
            sender.Dispose();
            sender = null;
            System.GC.Collect();

        }

        /// <summary>
        /// The main-group codes were stored by AnaGrup_OnItemSelected. This step adds the sub-group
        /// codes and switches the mode to main groups, in the same comma-joined form.
        /// </summary>
        private void AltGrup_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;

            string secilenler = "";
            foreach (GenelList item in SelectedItem)
            {
                secilenler += "," + item.Kod;
            }
            if (secilenler.Length > 0) secilenler = secilenler.Remove(0, 1);

            AppBase.StokListelemeAktifAltGrup = secilenler;
            AppBase.StokListelemeSecenek = enum_StokListelemeSecenekleri.Ana_Gruplara_Gore;
            this.ListeOlustur();
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }


        /// <summary>
        /// Rebuilds the list from the search text, sort and switch state in _settings and the
        /// grouping mode and codes in AppBase. The two branches pass identical arguments and differ
        /// only in whether the full-text query is used.
        /// </summary>
        void ListeOlustur()
        {
            // ItemsSource is cleared before the query so the ListView releases the old items while
            // the new list is built.
            _liste = null;
            lv_liste.ItemsSource = null;

            if (_settings.FullTextKullan == true)
            {
                _liste = StokSqlite.GetStokListItemsWithFullText(_settings.SearchString, AppBase.StokListelemeSecenek, AppBase.StokListelemeAktifGrup, AppBase.StokListelemeAktifAltGrup, _settings.WebSayfasinagonderileceklermi, _settings.BarkodlardaAra, _settings.SiralamaSekli, _settings.evraktipi, this._settings.toptan_perakende, this._settings.CalistigiStoklar, this._settings.cari.cari_kod);
            }
            else
            {
                _liste = StokSqlite.GetStokListItems(_settings.SearchString, AppBase.StokListelemeSecenek, AppBase.StokListelemeAktifGrup, AppBase.StokListelemeAktifAltGrup, _settings.WebSayfasinagonderileceklermi, _settings.BarkodlardaAra, _settings.SiralamaSekli, _settings.evraktipi, this._settings.toptan_perakende, this._settings.CalistigiStoklar, this._settings.cari.cari_kod);
            }


            lv_liste.ItemsSource = _liste;
        }

        /// <summary>
        /// Clearing SelectedItem below raises ItemSelected again with null; the early return keeps
        /// that second call from reaching subscribers.
        /// </summary>
        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return;

            if (OnStokSelected != null)
            {
                OnStokSelected(this, _settings.Tag, (StokListItem)e.SelectedItem);
            }

            // Resetting the selection lets the same item be tapped again and raise the event a
            // second time.
            this.lv_liste.SelectedItem = null;
        }

        /// <summary>
        /// Cancel path for every nested popup. It disposes the tracked popup and clears Popup, but,
        /// unlike the selection handlers, it does not remove the popup from anayapi.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (this.Popup != null)
            {
                this.Popup.Dispose();
            }

            this.Popup = null;
            System.GC.Collect();
        }
    }
}
