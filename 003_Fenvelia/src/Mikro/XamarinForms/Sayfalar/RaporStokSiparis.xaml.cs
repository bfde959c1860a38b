/*
 * Shows a grouped stock order report as a list with column totals, and lets the user search it,
 * regroup it, drill into a row or export it. The page holds a grouped result whose list_items feed
 * the list view, and a raw result of order rows plus lookup collections. RaporGruplandir hands
 * both to a background grouping task, and its completion handler stores the items and calls
 * EkranGuncelle on the main thread. Tapping a row picks a new grouping, filters the raw rows to
 * those under that row, and pushes a new instance of this page with an empty item list, so the new
 * page groups as it is built. The settings icon either opens the options popup, which regroups
 * this page in place, or starts a background export whose stream is written to the download folder
 * and opened.
 */
using Acr.UserDialogs;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.Rapor.StokSiparis;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class RaporStokSiparis : ContentPage
    {
        /// <summary>
        /// Grouped result shown on this page; its list_items is what the list view binds to, search
        /// swaps it for filtered lists, and EkranGuncelle reads its option fields, header strings
        /// and totals.
        /// </summary>
        private RaporStokSiparisSonuc _raporsonuc;
        /// <summary>
        /// Raw order rows plus stock, customer and other lookup collections; RaporGruplandir
        /// regroups from it, and a row tap filters its sonuc_ham to build the raw data of the next
        /// page.
        /// </summary>
        private RaporStokSiparisSonucHam _raporsonuc_ham;
        /// <summary>
        /// Options the page was opened with; only its degistirebilir flags for grouping, sorting,
        /// amount and quantity columns are read here, and it is passed unchanged to drill-down
        /// pages.
        /// </summary>
        private RaporStokSiparisSecenekleri _raporsecenekleri;
        /// <summary>
        /// Full item list from the last grouping run, kept apart from list_items so search can
        /// filter it and restore it; it stays null until a grouping run on this page finishes.
        /// </summary>
        private List<RaporStokSiparisListItem> _listitems_hepsi;
        private RaporStokSiparisGruplandirmaTask task_rapor_gruplandir;
        private RaporStokSiparisPaylasTask task_rapor_paylas;
        private string _path;
        /// <summary>
        /// Overlay currently shown over anayapi, or null; OnBackButtonPressed closes it instead of
        /// leaving the page, so each handler that opens or removes a popup updates this field.
        /// </summary>
        public PopupGorunumBase Popup = null;

        private string _arama_text;
        /// <summary>
        /// Key of the tapped row, compared against each raw row's key under the current grouping
        /// when the drill-down page is built.
        /// </summary>
        private int _secilen_liste_sira_no;
        private string _secilenisim;


        /// <summary>
        /// Column titles and visibility flags handed to each RaporStokSiparisCell; the DataTemplate
        /// reads them when a cell is created, so EkranGuncelle sets them before resetting
        /// ItemsSource.
        /// </summary>
        private string _baslik_tutar1;
        private string _baslik_tutar2;
        private string _baslik_tutar3;

        private string _baslik_miktar1;
        private string _baslik_miktar2;
        private string _baslik_miktar3;

        private bool _goster_tutar1;
        private bool _goster_tutar2;
        private bool _goster_tutar3;

        private bool _goster_miktar1;
        private bool _goster_miktar2;
        private bool _goster_miktar3;

        /// <summary>
        /// Last size seen by OnSizeAllocated; both start at zero, so the first allocation always
        /// redraws.
        /// </summary>
        double width;
        double height;

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Forces a collection whenever the page leaves view, as the popup handlers also do
            // after disposing their views.
            GC.Collect();
        }

        /// <summary>
        /// path is the breadcrumb of group names drilled through so far; an empty string hides its
        /// label.
        /// </summary>
        public RaporStokSiparis(RaporStokSiparisSonuc rapor_sonuc, RaporStokSiparisSonucHam rapor_sonuc_ham, RaporStokSiparisSecenekleri raporsecenekleri, string path)
        {
            InitializeComponent();

            this._raporsonuc = rapor_sonuc;
            this._raporsonuc_ham = rapor_sonuc_ham;
            this._raporsecenekleri = raporsecenekleri;
            this._path = path;

            v_navigasyon.GuncellemeGoster = false;
            v_navigasyon.BaslikText = AppResource.genel_rapor;
            // The bar shows the firm id with the user name in brackets, and its back button closes
            // the page through Kapat.
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;

            l_baslik_ara.Text = AppResource.genel_ara + " : ";
            if (_path != "")
            {
                l_path.Text = _path;
            }
            else
            {
                l_path.IsVisible = false;
            }

            e_arama.TextChanged += E_arama_TextChanged;
    
            // Selecting a row opens the grouping picker for a drill-down rather than any detail
            // view.
            lv_liste.ItemSelected += Lv_liste_ItemSelected;
            lv_liste.HasUnevenRows = true;
            // Each cell takes the header strings and flags as they are at the moment it is built,
            // so they must already hold current values when ItemsSource is assigned.
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                return new RaporStokSiparisCell(_baslik_tutar1, _baslik_tutar2, _baslik_tutar3, _baslik_miktar1, _baslik_miktar2, _baslik_miktar3, _goster_tutar1, _goster_tutar2, _goster_tutar3, _goster_miktar1, _goster_miktar2, _goster_miktar3);
            });

            // Tapping the settings icon opens the action menu built in
            // On_ayarlar_GestureRecognizer_Tapped.
            TapGestureRecognizer oDokunmaAlgilayici11;
            oDokunmaAlgilayici11 = new TapGestureRecognizer();
            oDokunmaAlgilayici11.Tapped += On_ayarlar_GestureRecognizer_Tapped;
            i_ayarlar.GestureRecognizers.Add(oDokunmaAlgilayici11);
 
            // A drill-down page arrives with an empty item list and groups here; a page given
            // ready items only draws them and leaves _listitems_hepsi null, so search does nothing
            // on it until a regroup finishes.
            if (_raporsonuc.list_items.Count == 0)
            {
                RaporGruplandir();
            }
            else
            {
                EkranGuncelle();
            }
        }

        /// <summary>
        /// Builds a single-select menu of five actions whose Kod values are read back in
        /// Ayarlar_OnItemSelected: "ayarlar" opens the options popup and the other four are passed
        /// on as the export format.
        /// </summary>
        private void On_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings oSettings = new GenelListSecimiSettings();
            oSettings.secili_kodlar = "";
            oSettings.MultiSelect = false;
            oSettings.BaslikOzel = AppResource.genel_ayarlar;
            oSettings.liste = new List<Utility.GenelList>();
            oSettings.liste.Add(new Utility.GenelList("ayarlar", AppResource.genel_ayarlar));
            oSettings.liste.Add(new Utility.GenelList("pdf", AppResource.genel_pdf_paylas));
            oSettings.liste.Add(new Utility.GenelList("xls", AppResource.genel_xls_paylas));
            oSettings.liste.Add(new Utility.GenelList("jpg", AppResource.genel_jpg_paylas));
            oSettings.liste.Add(new Utility.GenelList("csv", AppResource.genel_csv_paylas));

            oSettings.GenislikYuzdesi = 95;
            oSettings.YukseklikYuzdesi = 95;
            oSettings.AramaGoster = false;
            oSettings.KodGoster = false;
            oSettings.TextSize = 18;
            GenelListSecimi view = new GenelListSecimi(this, anayapi, oSettings);
            this.Popup = view;
            view.OnItemSelected += Ayarlar_OnItemSelected;
            view.OnCancel += Popup_OnCancel;
            view.Show();
        }

   
        private void Ayarlar_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            // The menu is taken off anayapi and Popup cleared before any new view opens, so Popup
            // ends up pointing at the options view when one is shown.
            anayapi.Children.Remove(sender);
            this.Popup = null;

            if (SelectedItem[0].Kod == "ayarlar")
            {
                // The options popup gets a fresh options object with every date, customer, stock,
                // warehouse, project, delivery and cost centre filter locked; only grouping,
                // sorting and the three amount and three quantity columns follow this page's
                // editable flags.
                RaporStokSiparisSecenekleri siparisRaporSecenek = new RaporStokSiparisSecenekleri();
                siparisRaporSecenek.degistirebilir_baslangic_tarihi = false;
                siparisRaporSecenek.degistirebilir_bitis_tarihi = false;
                siparisRaporSecenek.degistirebilir_cari_arama_metin = false;
                siparisRaporSecenek.degistirebilir_cari_arama_secenekleri = false;
                siparisRaporSecenek.degistirebilir_cari_bolge_kodlari = false;
                siparisRaporSecenek.degistirebilir_cari_bolge_kodu_secenek = false;
                siparisRaporSecenek.degistirebilir_cari_grup_kodlari = false;
                siparisRaporSecenek.degistirebilir_cari_grup_kodu_secenek = false;
                siparisRaporSecenek.degistirebilir_cari_temsilci_kodlari = false;
                siparisRaporSecenek.degistirebilir_cari_temsilci_kodu_secenek = false;
                siparisRaporSecenek.degistirebilir_depolar = false;
                siparisRaporSecenek.degistirebilir_depolar_secenek = false;
                siparisRaporSecenek.degistirebilir_teslim_durumu = false;
                siparisRaporSecenek.degistirebilir_proje_kodlari = false;
                siparisRaporSecenek.degistirebilir_proje_kodlari_secenek = false;
                siparisRaporSecenek.degistirebilir_sorumluluk_merkezleri = false;
                siparisRaporSecenek.degistirebilir_sorumluluk_merkezleri_secenek = false;
                siparisRaporSecenek.degistirebilir_stok_ana_gruplari = false;
                siparisRaporSecenek.degistirebilir_stok_ana_gruplari_secenek = false;
                siparisRaporSecenek.degistirebilir_stok_arama_metin = false;
                siparisRaporSecenek.degistirebilir_stok_arama_secenekleri = false;
                siparisRaporSecenek.degistirebilir_stok_kategori_kodlari = false;
                siparisRaporSecenek.degistirebilir_stok_kategori_kodu_secenek = false;
                siparisRaporSecenek.degistirebilir_stok_marka_kodlari = false;
                siparisRaporSecenek.degistirebilir_stok_marka_kodu_secenek = false;
                siparisRaporSecenek.degistirebilir_stok_reyon_kodlari = false;
                siparisRaporSecenek.degistirebilir_stok_reyon_kodu_secenek = false;
                siparisRaporSecenek.degistirebilir_stok_uretici_kodlari = false;
                siparisRaporSecenek.degistirebilir_stok_uretici_kodu_secenek = false;
                siparisRaporSecenek.degistirebilir_tarih_cinsi = false;
                siparisRaporSecenek.degistirebilir_gruplandirma_secenegi = _raporsecenekleri.degistirebilir_gruplandirma_secenegi;
                siparisRaporSecenek.degistirebilir_miktar1_secenek = _raporsecenekleri.degistirebilir_miktar1_secenek;
                siparisRaporSecenek.degistirebilir_miktar2_secenek = _raporsecenekleri.degistirebilir_miktar2_secenek;
                siparisRaporSecenek.degistirebilir_miktar3_secenek = _raporsecenekleri.degistirebilir_miktar3_secenek;
                siparisRaporSecenek.degistirebilir_siralama_secenegi = _raporsecenekleri.degistirebilir_siralama_secenegi;
                siparisRaporSecenek.degistirebilir_tutar1_secenek = _raporsecenekleri.degistirebilir_tutar1_secenek;
                siparisRaporSecenek.degistirebilir_tutar2_secenek = _raporsecenekleri.degistirebilir_tutar2_secenek;
                siparisRaporSecenek.degistirebilir_tutar3_secenek = _raporsecenekleri.degistirebilir_tutar3_secenek;
                // Current values come from _raporsonuc, not _raporsecenekleri, so the popup opens
                // with what was last applied on this page.
                siparisRaporSecenek.gruplandirma_secenegi = _raporsonuc.gruplandirma_secenegi;
                siparisRaporSecenek.miktar1_secenek = _raporsonuc.miktar1_secenek;
                siparisRaporSecenek.miktar2_secenek = _raporsonuc.miktar2_secenek;
                siparisRaporSecenek.miktar3_secenek = _raporsonuc.miktar3_secenek;
                siparisRaporSecenek.siralama_secenegi = _raporsonuc.siralama_secenegi;
                siparisRaporSecenek.tutar1_secenek = _raporsonuc.tutar1_secenek;
                siparisRaporSecenek.tutar2_secenek = _raporsonuc.tutar2_secenek;
                siparisRaporSecenek.tutar3_secenek = _raporsonuc.tutar3_secenek;

                RaporStokSiparisSecenekler view = new RaporStokSiparisSecenekler(this, anayapi, siparisRaporSecenek);
                this.Popup = view;

                view.OnRaporStokSiparisSecenekSelected += Secimview_OnRaporStokSiparisSecenekSelected;
                view.OnOpenPopup += Secimview_OnOpenPopup;
                view.OnClosePopup += Secimview_OnClosePopup;
                view.OnCancel += Popup_OnCancel;
                view.Show();
            }
            else
            {
                // Any other code (pdf, xls, jpg or csv) is used as the export format.
                this.EvrakPaylas(SelectedItem[0].Kod);
            }
            // The menu view is disposed only after the next view is shown or the export task is
            // started.
            sender.Dispose();
            sender = null;
           
            GC.Collect();
        }

        /// <summary>
        /// The options view raises this and OnOpenPopup when it closes or opens a nested popup of
        /// its own, keeping Popup on the topmost overlay for the back button.
        /// </summary>
        private void Secimview_OnClosePopup()
        {
            this.Popup = null;
        }

        private void Secimview_OnOpenPopup(PopupGorunumBase view)
        {
            this.Popup = view;
        }

        /// <summary>
        /// Copies the eight chosen settings into _raporsonuc and regroups this same page, unlike a
        /// row tap, which pushes a new page; the list and totals change when the grouping task
        /// finishes.
        /// </summary>
        private void Secimview_OnRaporStokSiparisSecenekSelected(RaporStokSiparisSecenekler sender, RaporStokSiparisSecenekleri raporstoksiparissecenekleri)
        {
            anayapi.Children.Remove(sender);
            this.Popup = null;
            _raporsonuc.gruplandirma_secenegi = raporstoksiparissecenekleri.gruplandirma_secenegi;
            _raporsonuc.siralama_secenegi = raporstoksiparissecenekleri.siralama_secenegi;
            _raporsonuc.miktar1_secenek = raporstoksiparissecenekleri.miktar1_secenek;
            _raporsonuc.miktar2_secenek = raporstoksiparissecenekleri.miktar2_secenek;
            _raporsonuc.miktar3_secenek = raporstoksiparissecenekleri.miktar3_secenek;
            _raporsonuc.tutar1_secenek = raporstoksiparissecenekleri.tutar1_secenek;
            _raporsonuc.tutar2_secenek = raporstoksiparissecenekleri.tutar2_secenek;
            _raporsonuc.tutar3_secenek = raporstoksiparissecenekleri.tutar3_secenek;

            sender.Dispose();
            sender = null;
           
            GC.Collect();
            RaporGruplandir();
        }

        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem at the end of this handler raises the event again with null,
            // which stops here.
            if (e.SelectedItem == null) return;

            // For monthly and daily groups the row key is the row code with its dots removed,
            // parsed as an integer, so a year.month code becomes yyyyMM; the filter builds the
            // same digits from each raw row's tarih with month and day padded to two. Other
            // groupings use liste_sira_no directly.
            if (_raporsonuc.gruplandirma_secenegi == enum_gruplandirma_secenekleri.Aylik || _raporsonuc.gruplandirma_secenegi == enum_gruplandirma_secenekleri.Gunluk)
            {
                this._secilen_liste_sira_no = Int32.Parse(((RaporStokSiparisListItem)e.SelectedItem).kodu.Replace(".", ""));
            }
            else
            {
                this._secilen_liste_sira_no = ((RaporStokSiparisListItem)e.SelectedItem).liste_sira_no;
            }
            // The row name is later appended to the breadcrumb of the next page.
            this._secilenisim = ((RaporStokSiparisListItem)e.SelectedItem).adi;
            GenelListSecimiSettings oSettings = new GenelListSecimiSettings();
            oSettings.secili_kodlar = "";
            oSettings.MultiSelect = false;
            oSettings.BaslikOzel = AppResource.genel_gruplandirma_secenekleri;
            oSettings.liste = new List<Utility.GenelList>();
            // One entry per enum value from 0 to 14, with the integer as its code so the handler
            // can parse it and cast it back.
            for (int i = 0; i <= 14; i++)
            {
                Utility.GenelList sec = new Utility.GenelList(i.ToString(), Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString((enum_gruplandirma_secenekleri)i));
                oSettings.liste.Add(sec);
            }
            oSettings.GenislikYuzdesi = 95;
            oSettings.YukseklikYuzdesi = 95;
            oSettings.AramaGoster = false;
            oSettings.KodGoster = false;
            oSettings.TextSize = 18;
            GenelListSecimi view = new GenelListSecimi(this, anayapi, oSettings);
            this.Popup = view;
            view.OnItemSelected += GruplamaSecenekleri_OnItemSelected;
            view.OnCancel += Popup_OnCancel;
            view.Show();
            // Clearing the selection lets the same row be tapped again later.
            lv_liste.SelectedItem = null;
        }

        /// <summary>
        /// Builds the drill-down: the raw rows that fall in the tapped group under the current
        /// grouping are regrouped by the newly chosen option on a new page.
        /// </summary>
        private void GruplamaSecenekleri_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            this.Popup = null;
            // The code is parsed back to the grouping enum before the picker is disposed.
            enum_gruplandirma_secenekleri secilen = (enum_gruplandirma_secenekleri)Int32.Parse(SelectedItem[0].Kod);
            sender.Dispose();
            sender = null;
          
        GC.Collect();

        RaporStokSiparisSonucHam raporsonuc_ham = new RaporStokSiparisSonucHam();
            // The next page's result is made by writing the current one to a byte array and
            // reading it back, then given the chosen grouping and an empty item list so its
            // constructor runs RaporGruplandir.
            RaporStokSiparisSonuc raporsonuc = RaporStokSiparisSonuc.ReadFromByteArray(RaporStokSiparisSonuc.WriteToByteArray(_raporsonuc, 1));
            raporsonuc.gruplandirma_secenegi = secilen;
            raporsonuc.list_items = new List<RaporStokSiparisListItem>();
            raporsonuc_ham.sonuc_ham = new List<RaporStokSiparisSatir>();
            // Lookup collections are assigned from this page's raw data rather than rebuilt; only
            // sonuc_ham is a new list, filled by the loop below.
            raporsonuc_ham.stoklar = _raporsonuc_ham.stoklar;
            raporsonuc_ham.cariler = _raporsonuc_ham.cariler;
            raporsonuc_ham.stok_ana_gruplari = _raporsonuc_ham.stok_ana_gruplari;
            raporsonuc_ham.stok_ureticileri = _raporsonuc_ham.stok_ureticileri;
            raporsonuc_ham.stok_markalari = _raporsonuc_ham.stok_markalari;
            raporsonuc_ham.stok_reyonlari = _raporsonuc_ham.stok_reyonlari;
            raporsonuc_ham.stok_kategorileri = _raporsonuc_ham.stok_kategorileri;
            raporsonuc_ham.cari_bolgeleri = _raporsonuc_ham.cari_bolgeleri;
            raporsonuc_ham.cari_gruplari = _raporsonuc_ham.cari_gruplari;
            raporsonuc_ham.temsilciler = _raporsonuc_ham.temsilciler;
            raporsonuc_ham.depolar = _raporsonuc_ham.depolar;
            raporsonuc_ham.sorumluluk_merkezleri = _raporsonuc_ham.sorumluluk_merkezleri;
            raporsonuc_ham.projeler = _raporsonuc_ham.projeler;
            
            foreach (RaporStokSiparisSatir item in _raporsonuc_ham.sonuc_ham)
            {
                bool varmi = false;
                // The switch is on this page's grouping, not the chosen one, because the tapped
                // key was made under it. Customer and stock sub-groupings index cariler or stoklar
                // by the row's sira no to read the group key. A grouping with no case leaves varmi
                // false, so no row passes.
                switch (_raporsonuc.gruplandirma_secenegi)
                {
                    case enum_gruplandirma_secenekleri.Aylik:
                        // Digits of the year followed by the two-digit month, parsed to the same
                        // yyyyMM integer as the tapped row code.
                        if (Int32.Parse(item.tarih.Year.ToString() + item.tarih.Month.ToString("d2")) == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Cari:
                        if (item.cari_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Cari_Bolgeleri:
                        if (_raporsonuc_ham.cariler[item.cari_sira_no].cari_bolge_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Cari_Gruplari:
                        if (_raporsonuc_ham.cariler[item.cari_sira_no].cari_grup_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Gunluk:
                        // Same as the monthly case with the two-digit day appended, giving
                        // yyyyMMdd.
                        if (Int32.Parse(item.tarih.Year.ToString() + item.tarih.Month.ToString("d2") + item.tarih.Day.ToString("d2")) == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Proje_Kodu:
                        if (item.proje_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Sorumluluk_Merkezi:
                        if (item.sorumluluk_merkezi_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Stok:
                        if (item.stok_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Stok_Ana_Gruplari:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_anagrup_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Stok_Kategorileri:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_kategori_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Stok_Markalari:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_marka_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Stok_Reyonlari:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_reyon_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Stok_Ureticileri:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_uretici_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Temsilci:
                        if (item.plasiyer_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Varsayilan_Depo_Kodu:
                        if (item.depo_sira_no == _secilen_liste_sira_no)
                        {
                            varmi = true;
                        }
                        break;
                }
                if (varmi)
                {
                    raporsonuc_ham.sonuc_ham.Add(item);
                }
            }
            // The breadcrumb grows by " / " and the tapped name; PushAsync is not awaited and runs
            // without animation.
            RaporStokSiparis nextpage = new RaporStokSiparis(raporsonuc, raporsonuc_ham, _raporsecenekleri, _path + " / " + _secilenisim);
            Navigation.PushAsync(nextpage, false);
        }

        /// <summary>
        /// Filtering needs at least three characters and matches code or name, upper-casing both
        /// sides so case is ignored. Shorter text restores the full list, but only when a filter is
        /// active.
        /// </summary>
        private void E_arama_TextChanged(object sender, TextChangedEventArgs e)
        {
            _arama_text = e_arama.Text.ToUpper();
            if (_listitems_hepsi != null)
            {
                if (_arama_text.Length < 3)
                {
                    // Comparing counts skips a redraw when the full list is already shown, for
                    // example while the first two characters are typed; deleting back to "ab"
                    // after "abc" restores and redraws.
                    if (_raporsonuc.list_items.Count != _listitems_hepsi.Count)
                    {
                        _raporsonuc.list_items = null;
                        _raporsonuc.list_items = _listitems_hepsi;
                        EkranGuncelle();
                    }
                }
                else
                {
                    // A new list is built on each keystroke from _listitems_hepsi, so removing a
                    // character widens the result instead of narrowing the previous one.
                    _raporsonuc.list_items = null;
                    _raporsonuc.list_items = new List<RaporStokSiparisListItem>();
                    foreach (RaporStokSiparisListItem item in _listitems_hepsi)
                    {
                        if ((item.kodu.ToUpper().Contains(_arama_text)) || item.adi.ToUpper().Contains(_arama_text))
                        {
                            _raporsonuc.list_items.Add(item);
                        }
                    }
                    EkranGuncelle();
                }
            }
        }

        /// <summary>
        /// Recomputes headers, visibility flags and totals from _raporsonuc and rebinds the list;
        /// called from the constructor, after grouping, on search and whenever the page size
        /// changes.
        /// </summary>
        public void EkranGuncelle()
        {
            _baslik_tutar1 =  Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(_raporsonuc.tutar1_secenek);
            _baslik_tutar2 = Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(_raporsonuc.tutar2_secenek);
            _baslik_tutar3 = Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(_raporsonuc.tutar3_secenek);

            _baslik_miktar1 = Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(_raporsonuc.miktar1_secenek);
            _baslik_miktar2 = Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(_raporsonuc.miktar2_secenek);
            _baslik_miktar3 = Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(_raporsonuc.miktar3_secenek);

            // A column is shown unless its option is Yok; these flags drive both the cell template
            // and the total labels below.
            if (_raporsonuc.tutar1_secenek == enum_siparis_tutar_secenekleri.Yok)
            {
                _goster_tutar1 = false;
            }
            else
            {
                _goster_tutar1 = true;
            }

            if (_raporsonuc.tutar2_secenek == enum_siparis_tutar_secenekleri.Yok)
            {
                _goster_tutar2 = false;
            }
            else
            {
                _goster_tutar2 = true;
            }

            if (_raporsonuc.tutar3_secenek == enum_siparis_tutar_secenekleri.Yok)
            {
                _goster_tutar3 = false;
            }
            else
            {
                _goster_tutar3 = true;
            }

            if (_raporsonuc.miktar1_secenek == enum_siparis_miktar_secenekleri.Yok)
            {
                _goster_miktar1 = false;
            }
            else
            {
                _goster_miktar1 = true;
            }

            if (_raporsonuc.miktar2_secenek == enum_siparis_miktar_secenekleri.Yok)
            {
                _goster_miktar2 = false;
            }
            else
            {
                _goster_miktar2 = true;
            }

            if (_raporsonuc.miktar3_secenek == enum_siparis_miktar_secenekleri.Yok)
            {
                _goster_miktar3 = false;
            }
            else
            {
                _goster_miktar3 = true;
            }


            // Header labels follow the result's own baslik strings; an empty string hides that
            // header whatever the option flags say.
            if (_raporsonuc.baslik_tutar1 != "")
            {
                l_tutar1_baslik.IsVisible = true;
                l_tutar1_baslik.Text = _raporsonuc.baslik_tutar1;
            }
            else
            {
                l_tutar1_baslik.IsVisible = false;
            }

            if (_raporsonuc.baslik_tutar2 != "")
            {
                l_tutar2_baslik.IsVisible = true;
                l_tutar2_baslik.Text = _raporsonuc.baslik_tutar2;
            }
            else
            {
                l_tutar2_baslik.IsVisible = false;
            }

            if (_raporsonuc.baslik_tutar3 != "")
            {
                l_tutar3_baslik.IsVisible = true;
                l_tutar3_baslik.Text = _raporsonuc.baslik_tutar3;
            }
            else
            {
                l_tutar3_baslik.IsVisible = false;
            }

            if (_raporsonuc.baslik_miktar1 != "")
            {
                l_miktar1_baslik.IsVisible = true;
                l_miktar1_baslik.Text = _raporsonuc.baslik_miktar1;
            }
            else
            {
                l_miktar1_baslik.IsVisible = false;
            }

            if (_raporsonuc.baslik_miktar2 != "")
            {
                l_miktar2_baslik.IsVisible = true;
                l_miktar2_baslik.Text = _raporsonuc.baslik_miktar2;
            }
            else
            {
                l_miktar2_baslik.IsVisible = false;
            }

            if (_raporsonuc.baslik_miktar3 != "")
            {
                l_miktar3_baslik.IsVisible = true;
                l_miktar3_baslik.Text = _raporsonuc.baslik_miktar3;
            }
            else
            {
                l_miktar3_baslik.IsVisible = false;
            }



            // Setting null first makes the list view drop its cells even when list_items is the
            // same list as before, so new cells are built with the header fields set above.
            lv_liste.ItemsSource = null;
            lv_liste.ItemsSource = _raporsonuc.list_items;
            if (_goster_tutar1)
            {
                l_tutar1.IsVisible = true;
                // Amount totals use the "N" format with tr-TR culture, so 1234.5 shows as
                // 1.234,50, followed by the symbol of the main currency held in AppBase.
                l_tutar1.Text = _raporsonuc.Toplam_Tutar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
            }
            else
            {
                l_tutar1.IsVisible = false;
            }

            if (_goster_tutar2)
            {
                l_tutar2.IsVisible = true;
                l_tutar2.Text = _raporsonuc.Toplam_Tutar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
            }
            else
            {
                l_tutar2.IsVisible = false;
            }

            if (_goster_tutar3)
            {
                l_tutar3.IsVisible = true;
                l_tutar3.Text = _raporsonuc.Toplam_Tutar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
            }
            else
            {
                l_tutar3.IsVisible = false;
            }

            if (_goster_miktar1)
            {
                l_miktar1.IsVisible = true;
                // Quantities are rounded to two decimals and printed with the default ToString
                // format, without thousands separators.
                l_miktar1.Text = Math.Round(_raporsonuc.Toplam_Miktar1, 2).ToString();
            }
            else
            {
                l_miktar1.IsVisible = false;
            }

            if (_goster_miktar2)
            {
                l_miktar2.IsVisible = true;
                l_miktar2.Text = Math.Round(_raporsonuc.Toplam_Miktar2, 2).ToString();
            }
            else
            {
                l_miktar2.IsVisible = false;
            }

            if (_goster_miktar3)
            {
                l_miktar3.IsVisible = true;
                l_miktar3.Text = Math.Round(_raporsonuc.Toplam_Miktar3, 2).ToString();
            }
            else
            {
                l_miktar3.IsVisible = false;
            }
            // The count shown is that of list_items, so it reflects the active search filter.
            l_toplamlar.Text = string.Format(AppResource.rapor_toplamlar_satir, _raporsonuc.list_items.Count.ToString());
        }

        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

       
        /// <summary>
        /// Always returns true so the system never pops the page itself; with an overlay open, back
        /// asks it to hide and clears Popup only when _Hide reports that it closed.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (this.Popup == null)
            {
                Kapat();
            }
            else
            {
                bool kapa = this.Popup._Hide();
                if (kapa)
                {
                    this.Popup = null;
                }
            }
            return true;
        }

        /// <summary>
        /// Pops this page without awaiting the navigation.
        /// </summary>
        private void Kapat()
        {
            Navigation.PopAsync();
        }

        /// <summary>
        /// Cancel handler for every popup opened here; it disposes the tracked overlay, if any, and
        /// clears the field.
        /// </summary>
        public void Popup_OnCancel()
        {
            if (this.Popup != null)
            {
                this.Popup.Dispose();
            }
            this.Popup = null;
            GC.Collect();
        }

        /// <summary>
        /// Hides the loading indicator first, since errors arrive while the export indicator is
        /// showing.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Redraws only on a real size change; both fields start at zero, so the first
            // allocation redraws too.
            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;
                EkranGuncelle();
            }
        }

        /// <summary>
        /// The grouping task is created, subscribed and started on a thread-pool thread, and the
        /// loading indicator stays up until the completion handler hides it; task_rapor_gruplandir
        /// is replaced on each call.
        /// </summary>
        public void RaporGruplandir()
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            Task.Run(() =>
            {
                task_rapor_gruplandir = new RaporStokSiparisGruplandirmaTask();
                task_rapor_gruplandir.OnRaporStokSiparisGruplandirmaTaskBitti += Task_rapor_gruplandir_OnRaporStokSiparisGruplandirTaskBitti;
                task_rapor_gruplandir.Baslat(_raporsonuc, _raporsonuc_ham);
            });
        }

        private void Task_rapor_gruplandir_OnRaporStokSiparisGruplandirTaskBitti(object sender, List<RaporStokSiparisListItem> items)
        {
            // Completion may be raised off the UI thread, so all view updates are moved to the
            // main thread; a failing HideLoading is ignored so the list still updates.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch { }

                // Both fields get the same list: list_items is what is shown, _listitems_hepsi is
                // the unfiltered source for search, and any earlier filtered list is dropped.
                _raporsonuc.list_items = null;
                _raporsonuc.list_items = items;
                _listitems_hepsi = items;
                EkranGuncelle();
            });
        }

        /// <summary>
        /// The export runs off the UI thread with a fixed form file name and the current grouped
        /// result; the outcome comes back as a message and a memory stream.
        /// </summary>
        public void EvrakPaylas(string format)
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            string FormDosyaAdi = "rapor_stok_siparis_genel";
            Task.Run(() =>
            {
                task_rapor_paylas = new RaporStokSiparisPaylasTask();
                task_rapor_paylas.OnRaporStokSiparisPaylasTaskBitti += Task_rapor_paylas_OnRaporStokSiparisPaylasTaskBitti;
                task_rapor_paylas.Baslat(format, FormDosyaAdi, _raporsonuc);
            });
        }

        private void Task_rapor_paylas_OnRaporStokSiparisPaylasTaskBitti(object sender, string Format, string cevap, MemoryStream SonucMS)
        {
            Device.BeginInvokeOnMainThread(() =>
            {

                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch { }


                // A message starting with "Hata" is treated as failure and shown; anything else
                // means SonucMS holds the exported file.
                if (cevap.StartsWith("Hata"))
                {
                    HataGoster(AppResource.genel_hata, cevap);
                }
                else
                {
                    // The name is "rapor_stok_siparis" plus the breadcrumb with " / " turned into
                    // "_" and the format extension, and the Split and Join replace each character
                    // invalid in file names with "_". At path " / Name" with pdf this gives
                    // rapor_stok_siparis_Name.pdf; at the root it gives rapor_stok_siparis.pdf.
                    string filepath = Path.Combine(AppBase.FenveliaPlatformTools.GetDownloadPath(), string.Join("_", ("rapor_stok_siparis" + _path.Replace(" / ", "_") + "." + Format).Split(Path.GetInvalidFileNameChars())));
                    // A file left by an earlier export is deleted first and a failed delete is
                    // ignored; FileMode.Create below also truncates an existing file.
                    if (File.Exists(filepath))
                    {
                        try
                        {
                            File.Delete(filepath);
                        }
                        catch { }
                    }
                     
                    using (var fileStream = new FileStream(filepath, FileMode.Create, FileAccess.Write))
                    {

                        // The stream is rewound and read in one call into a buffer of its full
                        // length, written out, then closed.
                        var wpfStream = new byte[SonucMS.Length];
                        SonucMS.Position = 0;
                        SonucMS.Read(wpfStream, 0, (int)SonucMS.Length);
                        fileStream.Write(wpfStream, 0, wpfStream.Length);
                        SonucMS.Close();
                    }

                    // The saved file is handed to the platform's default handler for its type; the
                    // call is not awaited.
                    Xamarin.Essentials.Launcher.OpenAsync(new OpenFileRequest
                    {
                        File = new ReadOnlyFile(filepath)
                    });
                }
            });
        }
    }
}
