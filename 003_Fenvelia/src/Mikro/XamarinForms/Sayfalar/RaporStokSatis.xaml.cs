/*
 * Shows a stock sales report page built from an already computed summary, its raw sales rows, and
 * the caller's options that limit what the user may change. When the summary has no list items
 * yet, the rows are grouped on a background task, and the result fills a list plus heading and
 * total labels. The user can filter the visible list by text, or reopen the grouping, sorting,
 * amount and quantity choices, which regroups the same raw data. Tapping a row drills down: the
 * raw rows belonging to that row are filtered out and a new instance of this page is pushed with a
 * longer path. A settings menu also exports the current summary as pdf, xls, jpg or csv on a
 * background task, saves it to the download folder and opens it, while the Popup field tracks the
 * open overlay so the back button closes that first.
 */
using Acr.UserDialogs;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.Rapor.StokSatis;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class RaporStokSatis : ContentPage
    {
        /// <summary>
        /// Summary being shown. Its list_items is what lv_liste binds to and is replaced by
        /// searching and regrouping, while its option fields drive grouping, the cell template and
        /// the totals.
        /// </summary>
        RaporStokSatisSonuc _raporsonuc;
        /// <summary>
        /// Raw rows plus lookup lists such as stoklar and cariler, indexed by the sira_no values on
        /// each row. Grouping and drill-down filtering both read it.
        /// </summary>
        RaporStokSatisSonucHam _raporsonuc_ham;
        /// <summary>
        /// Change permissions given by the caller. They are copied into the options popup's
        /// editable flags and passed on unchanged to drill-down pages.
        /// </summary>
        RaporStokSatisSecenekleri _raporsecenekleri;
        /// <summary>
        /// Full grouped list from the last finished grouping task, and null until one finishes, so
        /// search does nothing before then. Search always filters from this list, which is what
        /// lets a short search text restore every row.
        /// </summary>
        List<RaporStokSatisListItem> _listitems_hepsi;
        /// <summary>
        /// Grouping task object, created inside Task.Run. Its completion event is handled by
        /// Task_rapor_gruplandir_OnRaporStokSatisGruplandirTaskBitti.
        /// </summary>
        RaporStokSatisGruplandirTask task_rapor_gruplandir;
        /// <summary>
        /// Export task object, created inside Task.Run. Its completion event is handled by
        /// Task_rapor_paylas_OnRaporStokSatisPaylasTaskBitti.
        /// </summary>
        RaporStokSatisPaylasTask task_rapor_paylas;
        /// <summary>
        /// Names of the rows tapped on the way to this page, joined with " / ". It is shown in
        /// l_path, hidden when empty, and also becomes part of the export file name.
        /// </summary>
        string _path;
        public SqliteHelper sqlite_helper;
        /// <summary>
        /// Overlay currently shown over anayapi, or null. The back button hides this overlay
        /// instead of leaving the page, and Popup_OnCancel disposes it.
        /// </summary>
        public PopupGorunumBase Popup = null;
        string _arama_text;
        /// <summary>
        /// Key of the row tapped for drill-down, compared against each raw row in
        /// GruplamaSecenekleri_OnItemSelected. For Ay and Gun groupings it is the row code with
        /// dots removed, parsed as an integer; for every other grouping it is the row's
        /// liste_sira_no.
        /// </summary>
        int _secilen_liste_sira_no;
        /// <summary>
        /// Name of the tapped row, appended to the child page's path.
        /// </summary>
        string _secilenisim;
        /// <summary>
        /// Last page size seen by OnSizeAllocated, so the screen is rebuilt only when the size
        /// actually changes. Both start at 0, so the first real allocation always triggers a
        /// rebuild.
        /// </summary>
        double width;
        double height;


        /// <summary>
        /// After the base handling, asks the runtime for a full garbage collection each time the
        /// page disappears.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            GC.Collect();
        }


        /// <summary>
        /// path is the breadcrumb shown above the list; the top page passes an empty string. The
        /// list shows only after EkranGuncelle, which runs directly here when rapor_sonuc already
        /// has items. Otherwise it runs when the background grouping reports back. Drill-down pages
        /// always arrive with an empty list, so they always regroup. A caller that passes ready
        /// items leaves _listitems_hepsi null, so search stays inactive on that page.
        /// </summary>
        public RaporStokSatis(RaporStokSatisSonuc rapor_sonuc, RaporStokSatisSonucHam rapor_sonuc_ham, RaporStokSatisSecenekleri raporsecenekleri, string path)
        {
            InitializeComponent();

            _raporsonuc = rapor_sonuc;
            _raporsonuc_ham = rapor_sonuc_ham;
            _raporsecenekleri = raporsecenekleri;
            _path = path;

            v_navigasyon.GuncellemeGoster = false;
            v_navigasyon.BaslikText = AppResource.genel_rapor;
            // Subtitle shows the firm id followed by the user name in parentheses.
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

            lv_liste.ItemSelected += Lv_liste_ItemSelected;
            lv_liste.HasUnevenRows = true;
            // The factory lambda reads _raporsonuc every time a cell is created, not once here.
            // Cells made after regrouping or after EkranGuncelle resets the headings therefore
            // pick up the new headings and options. The six booleans are per-user parameters that
            // decide which amount and quantity columns a row shows.
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                return new Gorunumler.Sayfalar.RaporStokSatisCell(_raporsonuc.baslik_tutar1, _raporsonuc.baslik_tutar2, _raporsonuc.baslik_tutar3,
                    _raporsonuc.baslik_miktar1, _raporsonuc.baslik_miktar2, _raporsonuc.baslik_miktar3,
                    _raporsonuc.miktar1_secenek, _raporsonuc.miktar2_secenek, _raporsonuc.miktar3_secenek,
                    _raporsonuc.tutar1_secenek, _raporsonuc.tutar2_secenek, _raporsonuc.tutar3_secenek,
                    AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisSatirTutar1Goster")._GetBoolean,
                    AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisSatirTutar2Goster")._GetBoolean,
                    AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisSatirTutar3Goster")._GetBoolean,
                    AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisSatirMiktar1Goster")._GetBoolean,
                    AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisSatirMiktar2Goster")._GetBoolean,
                    AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisSatirMiktar3Goster")._GetBoolean);
            });

            // Tapping the settings icon opens the menu handled by
            // On_ayarlar_GestureRecognizer_Tapped.
            TapGestureRecognizer ayarar_touch = new TapGestureRecognizer();
            ayarar_touch.Tapped += On_ayarlar_GestureRecognizer_Tapped;
            i_ayarlar.GestureRecognizers.Add(ayarar_touch);

            // An empty list means the summary still needs grouping, so the work goes to the
            // background task. Otherwise the existing items are drawn at once.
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
        /// Opens a single-select menu with five entries. The code "ayarlar" opens the report
        /// options. Every other code (pdf, xls, jpg, csv) is passed to EvrakPaylas as the export
        /// format, which later also becomes the file extension.
        /// </summary>
        private void On_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings genellistsecimisettings = new GenelListSecimiSettings();
            genellistsecimisettings.secili_kodlar = "";
            genellistsecimisettings.MultiSelect = false;
            genellistsecimisettings.BaslikOzel = AppResource.genel_ayarlar;
            genellistsecimisettings.liste = new List<GenelList>();
            genellistsecimisettings.liste.Add(new GenelList("ayarlar", AppResource.genel_ayarlar));
            genellistsecimisettings.liste.Add(new GenelList("pdf", AppResource.genel_pdf_paylas));
            genellistsecimisettings.liste.Add(new GenelList("xls", AppResource.genel_xls_paylas));
            genellistsecimisettings.liste.Add(new GenelList("jpg", AppResource.genel_jpg_paylas));
            genellistsecimisettings.liste.Add(new GenelList("csv", AppResource.genel_csv_paylas));
            genellistsecimisettings.GenislikYuzdesi = 95;
            genellistsecimisettings.YukseklikYuzdesi = 95;
            genellistsecimisettings.AramaGoster = false;
            genellistsecimisettings.KodGoster = false;
            genellistsecimisettings.TextSize = 18;

            // The menu is shown inside anayapi and recorded in Popup, so the back button can hide
            // it. Cancel goes to Popup_OnCancel.
            GenelListSecimi genellistsecimi = new GenelListSecimi(this, anayapi, genellistsecimisettings);
            this.Popup = genellistsecimi;
            genellistsecimi.OnItemSelected += Ayarlar_OnItemSelected;
            genellistsecimi.OnCancel += Popup_OnCancel;
            genellistsecimi.Show();
        }

        /// <summary>
        /// Menu result. The popup is removed from anayapi and Popup is cleared before acting, and
        /// SelectedItem[0] assumes the single-select menu returned at least one item. The menu is
        /// disposed only after the chosen action has been started.
        /// </summary>
        private void Ayarlar_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            this.Popup = null;

            if (SelectedItem[0].Kod == "ayarlar")
            {
                // Every filter-related flag (dates, customer, stock, warehouse, project and
                // similar) is switched off, so only grouping, sorting and the three amount and
                // three quantity choices can be edited here. Even those stay editable only where
                // the caller's _raporsecenekleri allowed it.
                RaporStokSatisSecenekleri raporstoksatissecenekleri = new RaporStokSatisSecenekleri();
                raporstoksatissecenekleri.degistirebilir_baslangic_tarihi = false;
                raporstoksatissecenekleri.degistirebilir_bitis_tarihi = false;
                raporstoksatissecenekleri.degistirebilir_cari_arama_metin = false;
                raporstoksatissecenekleri.degistirebilir_cari_arama_secenekleri = false;
                raporstoksatissecenekleri.degistirebilir_cari_bolge_kodlari = false;
                raporstoksatissecenekleri.degistirebilir_cari_bolge_kodu_secenek = false;
                raporstoksatissecenekleri.degistirebilir_cari_grup_kodlari = false;
                raporstoksatissecenekleri.degistirebilir_cari_grup_kodu_secenek = false;
                raporstoksatissecenekleri.degistirebilir_cari_temsilci_kodlari = false;
                raporstoksatissecenekleri.degistirebilir_cari_temsilci_kodu_secenek = false;
                raporstoksatissecenekleri.degistirebilir_depolar = false;
                raporstoksatissecenekleri.degistirebilir_depolar_secenek = false;
                raporstoksatissecenekleri.degistirebilir_fatura_durumu_secenegi = false;
                raporstoksatissecenekleri.degistirebilir_iadeler_dusulsun_mu = false;
                raporstoksatissecenekleri.degistirebilir_proje_kodlari = false;
                raporstoksatissecenekleri.degistirebilir_proje_kodlari_secenek = false;
                raporstoksatissecenekleri.degistirebilir_sorumluluk_merkezleri = false;
                raporstoksatissecenekleri.degistirebilir_sorumluluk_merkezleri_secenek = false;
                raporstoksatissecenekleri.degistirebilir_stok_ana_gruplari = false;
                raporstoksatissecenekleri.degistirebilir_stok_ana_gruplari_secenek = false;
                raporstoksatissecenekleri.degistirebilir_stok_arama_metin = false;
                raporstoksatissecenekleri.degistirebilir_stok_arama_secenekleri = false;
                raporstoksatissecenekleri.degistirebilir_stok_kategori_kodlari = false;
                raporstoksatissecenekleri.degistirebilir_stok_kategori_kodu_secenek = false;
                raporstoksatissecenekleri.degistirebilir_stok_marka_kodlari = false;
                raporstoksatissecenekleri.degistirebilir_stok_marka_kodu_secenek = false;
                raporstoksatissecenekleri.degistirebilir_stok_reyon_kodlari = false;
                raporstoksatissecenekleri.degistirebilir_stok_reyon_kodu_secenek = false;
                raporstoksatissecenekleri.degistirebilir_stok_uretici_kodlari = false;
                raporstoksatissecenekleri.degistirebilir_stok_uretici_kodu_secenek = false;
                raporstoksatissecenekleri.degistirebilir_tarih_cinsi = false;

                raporstoksatissecenekleri.degistirebilir_gruplandirma_secenegi = _raporsecenekleri.degistirebilir_gruplandirma_secenegi;
                raporstoksatissecenekleri.degistirebilir_miktar1_secenek = _raporsecenekleri.degistirebilir_miktar1_secenek;
                raporstoksatissecenekleri.degistirebilir_miktar2_secenek = _raporsecenekleri.degistirebilir_miktar2_secenek;
                raporstoksatissecenekleri.degistirebilir_miktar3_secenek = _raporsecenekleri.degistirebilir_miktar3_secenek;
                raporstoksatissecenekleri.degistirebilir_siralama_secenegi = _raporsecenekleri.degistirebilir_siralama_secenegi;
                raporstoksatissecenekleri.degistirebilir_tutar1_secenek = _raporsecenekleri.degistirebilir_tutar1_secenek;
                raporstoksatissecenekleri.degistirebilir_tutar2_secenek = _raporsecenekleri.degistirebilir_tutar2_secenek;
                raporstoksatissecenekleri.degistirebilir_tutar3_secenek = _raporsecenekleri.degistirebilir_tutar3_secenek;

                // Current values come from _raporsonuc rather than _raporsecenekleri, so the popup
                // opens showing what the page displays now, including earlier changes.
                raporstoksatissecenekleri.gruplandirma_secenegi = _raporsonuc.gruplandirma_secenegi;
                raporstoksatissecenekleri.miktar1_secenek = _raporsonuc.miktar1_secenek;
                raporstoksatissecenekleri.miktar2_secenek = _raporsonuc.miktar2_secenek;
                raporstoksatissecenekleri.miktar3_secenek = _raporsonuc.miktar3_secenek;
                raporstoksatissecenekleri.siralama_secenegi = _raporsonuc.siralama_secenegi;
                raporstoksatissecenekleri.tutar1_secenek = _raporsonuc.tutar1_secenek;
                raporstoksatissecenekleri.tutar2_secenek = _raporsonuc.tutar2_secenek;
                raporstoksatissecenekleri.tutar3_secenek = _raporsonuc.tutar3_secenek;

                // The options view can open nested popups. OnOpenPopup and OnClosePopup keep Popup
                // pointing at the topmost one, so the back button closes the right overlay.
                RaporStokSatisSecenekler secimview = new RaporStokSatisSecenekler(this, anayapi, raporstoksatissecenekleri);
                this.Popup = secimview;
                secimview.OnRaporStokSatisSecenekSelected += Secimview_OnRaporStokSatisSecenekSelected;
                secimview.OnOpenPopup += Secimview_OnOpenPopup;
                secimview.OnClosePopup += Secimview_OnClosePopup;
                secimview.OnCancel += Popup_OnCancel;
                secimview.Show();
            }
            else
            {
                // Export formats start a background task; the menu itself is disposed right after
                // this call.
                EvrakPaylas(SelectedItem[0].Kod);
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
        }



        /// <summary>
        /// A nested popup of the options view closed, so no overlay is tracked any more.
        /// </summary>
        private void Secimview_OnClosePopup()
        {
            this.Popup = null;
        }

        /// <summary>
        /// A nested popup of the options view opened and becomes the overlay the back button hides.
        /// </summary>
        private void Secimview_OnOpenPopup(PopupGorunumBase view)
        {
            this.Popup = view;
        }



        /// <summary>
        /// Copies the eight chosen values back into _raporsonuc and regroups the same raw rows. The
        /// list and totals refresh only when the grouping task reports back. _raporsecenekleri is
        /// left unchanged, so permissions stay the same on later edits.
        /// </summary>
        private void Secimview_OnRaporStokSatisSecenekSelected(RaporStokSatisSecenekler sender, RaporStokSatisSecenekleri raporstoksatissecenekleri)
        {
            anayapi.Children.Remove(sender);
            this.Popup = null;

            _raporsonuc.gruplandirma_secenegi = raporstoksatissecenekleri.gruplandirma_secenegi;
            _raporsonuc.siralama_secenegi = raporstoksatissecenekleri.siralama_secenegi;
            _raporsonuc.miktar1_secenek = raporstoksatissecenekleri.miktar1_secenek;
            _raporsonuc.miktar2_secenek = raporstoksatissecenekleri.miktar2_secenek;
            _raporsonuc.miktar3_secenek = raporstoksatissecenekleri.miktar3_secenek;
            _raporsonuc.tutar1_secenek = raporstoksatissecenekleri.tutar1_secenek;
            _raporsonuc.tutar2_secenek = raporstoksatissecenekleri.tutar2_secenek;
            _raporsonuc.tutar3_secenek = raporstoksatissecenekleri.tutar3_secenek;

            sender.Dispose();
            sender = null;
            GC.Collect();

            RaporGruplandir();
        }



        /// <summary>
        /// Drill-down starts only when the per-user parameter RaporStokSatisGruplandirabilir is
        /// true. The selection is cleared in every case so the same row can be tapped again.
        /// Clearing raises ItemSelected once more with a null item, which the first check ignores.
        /// </summary>
        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }

            if (AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisGruplandirabilir")._GetBoolean)
            {
                if (_raporsonuc.gruplandirma_secenegi == enum_gruplandirma_secenekleri.Ay || _raporsonuc.gruplandirma_secenegi == enum_gruplandirma_secenekleri.Gun)
                {
                    // For Ay and Gun groupings the row code is stripped of dots and parsed, so it
                    // can equal the year-month or year-month-day integers the filter loop builds
                    // from each raw row's tarih. A code with other characters would make
                    // Int32.Parse throw.
                    _secilen_liste_sira_no = Int32.Parse(((RaporStokSatisListItem)e.SelectedItem).kodu.Replace(".", ""));
                }
                else
                {
                    _secilen_liste_sira_no = ((RaporStokSatisListItem)e.SelectedItem).liste_sira_no;
                }
                _secilenisim = ((RaporStokSatisListItem)e.SelectedItem).adi;

                GenelListSecimiSettings genellistsecimisettings = new GenelListSecimiSettings();
                genellistsecimisettings.secili_kodlar = "";
                genellistsecimisettings.MultiSelect = false;
                genellistsecimisettings.BaslikOzel = AppResource.genel_gruplandirma_secenekleri;
                genellistsecimisettings.liste = new List<GenelList>();
                // Offers enum values 0 through Depo inclusive, with each entry's code being its
                // integer as text. This relies on the enum being contiguous from 0 up to Depo,
                // since the handler casts the parsed code straight back to the enum.
                for (int i = 0; i <= (int)enum_gruplandirma_secenekleri.Depo; i++)
                {
                    genellistsecimisettings.liste.Add(new GenelList(i.ToString(), EnumUtility.EnumToLocalizedString((enum_gruplandirma_secenekleri)i)));
                }
                genellistsecimisettings.GenislikYuzdesi = 95;
                genellistsecimisettings.YukseklikYuzdesi = 95;
                genellistsecimisettings.AramaGoster = false;
                genellistsecimisettings.KodGoster = false;
                genellistsecimisettings.TextSize = 18;

                GenelListSecimi genellistsecimi = new GenelListSecimi(this, anayapi, genellistsecimisettings);
                this.Popup = genellistsecimi;
                genellistsecimi.OnItemSelected += GruplamaSecenekleri_OnItemSelected;
                genellistsecimi.OnCancel += Popup_OnCancel;
                genellistsecimi.Show();
            }

            lv_liste.SelectedItem = null;
        }



        /// <summary>
        /// Second step of drill-down, run after the user picks how the child page should group. The
        /// child summary is built from this page's summary through its byte-array write and read.
        /// It then gets the new grouping and an empty list, so the child's constructor runs
        /// grouping. The child's raw rows are the subset of this page's rows that belong to the
        /// tapped row, and its lookup lists are taken from this page.
        /// </summary>
        private void GruplamaSecenekleri_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            this.Popup = null;

            enum_gruplandirma_secenekleri secim = (enum_gruplandirma_secenekleri)Int32.Parse(SelectedItem[0].Kod);

            sender.Dispose();
            sender = null;
            GC.Collect();

            RaporStokSatisSonucHam ham_sonuc = new RaporStokSatisSonucHam();
            // The argument 1 is passed to WriteToByteArray as it stands. Only the result's
            // grouping and list are changed afterwards.
            RaporStokSatisSonuc temp_rapor_sonuc = RaporStokSatisSonuc.ReadFromByteArray(RaporStokSatisSonuc.WriteToByteArray(_raporsonuc, 1));
            temp_rapor_sonuc.gruplandirma_secenegi = secim;
            temp_rapor_sonuc.list_items = new List<RaporStokSatisListItem>();
            ham_sonuc.sonuc_ham = new List<RaporStokSatisSatir>();
            ham_sonuc.stoklar = _raporsonuc_ham.stoklar;
            ham_sonuc.cariler = _raporsonuc_ham.cariler;
            ham_sonuc.stok_ana_gruplari = _raporsonuc_ham.stok_ana_gruplari;
            ham_sonuc.stok_ureticileri = _raporsonuc_ham.stok_ureticileri;
            ham_sonuc.stok_markalari = _raporsonuc_ham.stok_markalari;
            ham_sonuc.stok_reyonlari = _raporsonuc_ham.stok_reyonlari;
            ham_sonuc.stok_kategorileri = _raporsonuc_ham.stok_kategorileri;
            ham_sonuc.cari_bolgeleri = _raporsonuc_ham.cari_bolgeleri;
            ham_sonuc.cari_gruplari = _raporsonuc_ham.cari_gruplari;
            ham_sonuc.temsilciler = _raporsonuc_ham.temsilciler;
            ham_sonuc.depolar = _raporsonuc_ham.depolar;
            ham_sonuc.sorumluluk_merkezleri = _raporsonuc_ham.sorumluluk_merkezleri;
            ham_sonuc.projeler = _raporsonuc_ham.projeler;
            // Each raw row is kept when its key under the grouping currently shown on this page
            // matches _secilen_liste_sira_no. The new grouping is deliberately not used here,
            // because it only decides how the child groups the kept rows.
            foreach (RaporStokSatisSatir item in _raporsonuc_ham.sonuc_ham)
            {
                bool ekle = false;
                switch (_raporsonuc.gruplandirma_secenegi)
                {
                    case enum_gruplandirma_secenekleri.Ay:
                        // Month key: the year digits followed by the month padded to two digits,
                        // so month 3 contributes "03" and December contributes "12". The result is
                        // parsed and compared with the number built from the tapped row's code.
                        if (Int32.Parse(item.tarih.Year.ToString() + item.tarih.Month.ToString("d2")) == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Cari:
                        if (item.cari_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.CariBolgesi:
                        // Customer-level groupings look up the row's customer by cari_sira_no in
                        // cariler. That index must therefore be valid for the lookup list, or the
                        // indexer throws.
                        if (_raporsonuc_ham.cariler[item.cari_sira_no].cari_bolge_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.CariGrubu:
                        if (_raporsonuc_ham.cariler[item.cari_sira_no].cari_grup_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Gun:
                        // Day key: year digits, two-digit month, then two-digit day, parsed as one
                        // integer. It has the same form as the Gun row code after its dots are
                        // removed.
                        if (Int32.Parse(item.tarih.Year.ToString() + item.tarih.Month.ToString("d2") + item.tarih.Day.ToString("d2")) == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Proje:
                        if (item.proje_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.SorumlulukMerkezi:
                        if (item.sorumluluk_merkezi_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Stok:
                        if (item.stok_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.StokAnaGrubu:
                        // Stock-level groupings read the group, category, brand, shelf or producer
                        // index from the stock record at stok_sira_no, so that index must be valid
                        // for stoklar.
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_anagrup_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.StokKategorisi:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_kategori_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.StokMarkasi:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_marka_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.StokReyonu:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_reyon_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.StokUreticisi:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_uretici_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Temsilci:
                        // Temsilci grouping matches on plasiyer_sira_no.
                        if (item.plasiyer_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                    case enum_gruplandirma_secenekleri.Depo:
                        if (item.depo_sira_no == _secilen_liste_sira_no)
                        {
                            ekle = true;
                        }
                        break;
                }
                if (ekle)
                {
                    ham_sonuc.sonuc_ham.Add(item);
                }
            }

            // The child page gets the filtered raw rows, the same caller permissions, and the path
            // extended with " / " plus the tapped name. For example, an empty path and the name X
            // give " / X".
            RaporStokSatis sayfa = new RaporStokSatis(temp_rapor_sonuc, ham_sonuc, _raporsecenekleri, _path + " / " + _secilenisim);
            // Pushed without animation and without awaiting; this page stays below it and keeps
            // its own state.
            Navigation.PushAsync(sayfa, false);
        }



        /// <summary>
        /// Upper-cases both the search text and the compared fields, so matching ignores case.
        /// Nothing happens before the first grouping finishes, because _listitems_hepsi is still
        /// null then. Texts under three characters restore the full list, and longer texts keep
        /// items whose code or name contains the text.
        /// </summary>
        private void E_arama_TextChanged(object sender, TextChangedEventArgs e)
        {
            _arama_text = e_arama.Text.ToUpper();

            if (_listitems_hepsi != null)
            {
                if (_arama_text.Length < 3)
                {
                    // The full list is rebound only when the shown list differs in size from the
                    // full one. Typing the first two characters after a reset therefore does not
                    // redraw.
                    if (_raporsonuc.list_items.Count != _listitems_hepsi.Count)
                    {
                        _raporsonuc.list_items = null;
                        _raporsonuc.list_items = _listitems_hepsi;
                        EkranGuncelle();
                    }
                    return;
                }
                // A fresh list is created instead of clearing the old one. After grouping,
                // list_items and _listitems_hepsi are the same list, so clearing it in place would
                // erase the full list that search restores from.
                _raporsonuc.list_items = null;
                _raporsonuc.list_items = new List<RaporStokSatisListItem>();

                foreach (RaporStokSatisListItem listitem in _listitems_hepsi)
                {
                    if (listitem.kodu.ToUpper().Contains(_arama_text) || listitem.adi.ToUpper().Contains(_arama_text))
                    {
                        _raporsonuc.list_items.Add(listitem);
                    }
                }

                EkranGuncelle();
            }


        }

        /// <summary>
        /// Rebuilds headings, the bound list and the totals from _raporsonuc. It runs after
        /// grouping, after each search change and on real size changes. The Set calls feed the
        /// per-user heading parameters into the summary, which fills baslik_tutar1..3 and
        /// baslik_miktar1..3 used below and by newly created cells.
        /// </summary>
        public void EkranGuncelle()
        {
            _raporsonuc.SetBaslikTutarBrutTutar(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikTutarBrutTutar")._GetString);
            _raporsonuc.SetBaslikTutarIskontoTutari(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikTutarIskontoTutari")._GetString);
            _raporsonuc.SetBaslikTutarNetTutar(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikTutarNetTutar")._GetString);
            _raporsonuc.SetBaslikTutarNetTutarKdvDahil(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikTutarNetTutarKdvDahil")._GetString);
            _raporsonuc.SetBaslikTutarNetKarTutari(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikTutarNetKarTutari")._GetString);
            _raporsonuc.SetBaslikTutarNetKarYuzdesi(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikTutarNetKarYuzdesi")._GetString);
            _raporsonuc.SetBaslikTutarNetMaliyet(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikTutarNetMaliyet")._GetString);
            _raporsonuc.SetBaslikMiktarBrutSatisMiktari(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikMiktarBrutSatisMiktari")._GetString);
            _raporsonuc.SetBaslikMiktarIadeMiktari(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikMiktarIadeMiktari")._GetString);
            _raporsonuc.SetBaslikMiktarNetSatisMiktari(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikMiktarNetSatisMiktari")._GetString);
            _raporsonuc.SetBaslikMiktarNetSatisMiktariBirim2(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikMiktarNetSatisMiktariBirim2")._GetString);
            _raporsonuc.SetBaslikMiktarNetSatisMiktariBirim3(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikMiktarNetSatisMiktariBirim3")._GetString);
            _raporsonuc.SetBaslikMiktarCariAdresSayisi(AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisBaslikMiktarCariAdresSayisi")._GetString);

            // Each heading label shows only when its heading text is non-empty, so an unused
            // column leaves no empty label.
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

            // The row count comes from satir_sayisi on the summary, which the search filtering in
            // this class does not change.
            l_toplamlar.Text = string.Format(AppResource.rapor_toplamlar_satir, _raporsonuc.satir_sayisi.ToString());
            // Setting ItemsSource to null first makes the ListView reload even when the same list
            // object is bound again. Setting the same value twice would not raise a property
            // change.
            lv_liste.ItemsSource = null;
            lv_liste.ItemsSource = _raporsonuc.list_items;



            // A total shows only when its amount choice is not YokSay and the per-user parameter
            // for that total is on. Profit percentage is prefixed with "%" and has no currency
            // symbol. Other amounts get the symbol of the main currency after the number. "N" with
            // tr-TR turns 1234.5 into "1.234,50".
            if (_raporsonuc.tutar1_secenek != enum_tutar_secenekleri.YokSay && AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisToplamTutar1Goster")._GetBoolean)
            {
                l_tutar1.IsVisible = true;

                if (_raporsonuc.tutar1_secenek != enum_tutar_secenekleri.KarYuzdesi)
                {
                    l_tutar1.Text = _raporsonuc.Toplam_Tutar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
                }
                else
                {
                    l_tutar1.Text = "%" + _raporsonuc.Toplam_Tutar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR"));
                }
            }
            else
            {
                l_tutar1.IsVisible = false;
            }

            if (_raporsonuc.tutar2_secenek != enum_tutar_secenekleri.YokSay && AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisToplamTutar2Goster")._GetBoolean)
            {
                l_tutar2.IsVisible = true;

                if (_raporsonuc.tutar2_secenek != enum_tutar_secenekleri.KarYuzdesi)
                {
                    l_tutar2.Text = _raporsonuc.Toplam_Tutar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
                }
                else
                {
                    l_tutar2.Text = "%" + _raporsonuc.Toplam_Tutar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR"));
                }
            }
            else
            {
                l_tutar2.IsVisible = false;
            }

            if (_raporsonuc.tutar3_secenek != enum_tutar_secenekleri.YokSay && AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisToplamTutar3Goster")._GetBoolean)
            {
                l_tutar3.IsVisible = true;

                if (_raporsonuc.tutar3_secenek != enum_tutar_secenekleri.KarYuzdesi)
                {
                    l_tutar3.Text = _raporsonuc.Toplam_Tutar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
                }
                else
                {
                    l_tutar3.Text = "%" + _raporsonuc.Toplam_Tutar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR"));
                }
            }
            else
            {
                l_tutar3.IsVisible = false;
            }

            if (_raporsonuc.miktar1_secenek != enum_miktar_secenekleri.YokSay && AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisToplamMiktar1Goster")._GetBoolean)
            {
                l_miktar1.IsVisible = true;
                // StokAdedi counts whole items, so it uses "N0", turning 12 into "12". Other
                // quantities keep two decimals, turning 1234.5 into "1.234,50". The quantity's
                // unit text is appended after a space in both cases.
                if (_raporsonuc.miktar1_secenek != enum_miktar_secenekleri.StokAdedi)
                {
                    l_miktar1.Text = _raporsonuc.Toplam_Miktar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _raporsonuc.Miktar1_Birimleri;
                }
                else
                {
                    l_miktar1.Text = _raporsonuc.Toplam_Miktar1.ToString("N0", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _raporsonuc.Miktar1_Birimleri;
                }
            }
            else
            {
                l_miktar1.IsVisible = false;
            }
            if (_raporsonuc.miktar2_secenek != enum_miktar_secenekleri.YokSay && AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisToplamMiktar2Goster")._GetBoolean)
            {
                l_miktar2.IsVisible = true;
                if (_raporsonuc.miktar2_secenek != enum_miktar_secenekleri.StokAdedi)
                {
                    l_miktar2.Text = _raporsonuc.Toplam_Miktar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _raporsonuc.Miktar2_Birimleri;
                }
                else
                {
                    l_miktar2.Text = _raporsonuc.Toplam_Miktar2.ToString("N0", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _raporsonuc.Miktar2_Birimleri;
                }
            }
            else
            {
                l_miktar2.IsVisible = false;
            }
            if (_raporsonuc.miktar3_secenek != enum_miktar_secenekleri.YokSay && AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisToplamMiktar3Goster")._GetBoolean)
            {
                l_miktar3.IsVisible = true;
                if (_raporsonuc.miktar3_secenek != enum_miktar_secenekleri.StokAdedi)
                {
                    l_miktar3.Text = _raporsonuc.Toplam_Miktar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _raporsonuc.Miktar3_Birimleri;
                }
                else
                {
                    l_miktar3.Text = _raporsonuc.Toplam_Miktar3.ToString("N0", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _raporsonuc.Miktar3_Birimleri;
                }
            }
            else
            {
                l_miktar3.IsVisible = false;
            }


        }

        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        /// <summary>
        /// Always returns true, so the system never handles back on its own. With no overlay the
        /// page is popped. Otherwise the overlay's _Hide decides: Popup is cleared only when it
        /// reports true, so a later back press reaches the same overlay again.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (Popup == null)
            {
                Kapat();
            }
            else
            {
                if (Popup._Hide())
                {
                    this.Popup = null;
                }
            }
            return true;
        }



        /// <summary>
        /// Pops this page without awaiting; drill-down pages return to the page below them.
        /// </summary>
        private void Kapat()
        {
            Navigation.PopAsync();
        }


        /// <summary>
        /// Called when a popup is cancelled: disposes the tracked overlay if there is one, clears
        /// it, and requests a collection.
        /// </summary>
        public void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }
            Popup = null;
            GC.Collect();
        }

        /// <summary>
        /// The loading overlay is hidden before the alert so both are not shown at once. The alert
        /// is not awaited.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }


        /// <summary>
        /// Rebuilds the screen only when width or height differ from the last stored values. It may
        /// run before grouping finishes, in which case it binds the still-empty list.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;
                EkranGuncelle();
            }
        }



        /// <summary>
        /// Shows the loading overlay, then creates and starts the grouping task on a thread-pool
        /// thread with the current summary and raw rows. The overlay is hidden and the screen
        /// rebuilt in the completion handler. Each call creates a new task object and replaces
        /// task_rapor_gruplandir.
        /// </summary>
        public void RaporGruplandir()
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);

            Task.Run(() =>
            {
                task_rapor_gruplandir = new RaporStokSatisGruplandirTask();
                task_rapor_gruplandir.OnRaporStokSatisGruplandirTaskBitti += Task_rapor_gruplandir_OnRaporStokSatisGruplandirTaskBitti;
                task_rapor_gruplandir.Baslat(_raporsonuc, _raporsonuc_ham);
            });
        }

        /// <summary>
        /// The completion event may arrive off the UI thread, so all work is posted to the main
        /// thread. Any failure while hiding the loading overlay is ignored. The new items become
        /// both the shown list and the full list for search, as one and the same list object.
        /// </summary>
        private void Task_rapor_gruplandir_OnRaporStokSatisGruplandirTaskBitti(object sender, List<RaporStokSatisListItem> items)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch
                {
                }

                _raporsonuc.list_items = null;
                _raporsonuc.list_items = items;
                _listitems_hepsi = items;
                EkranGuncelle();
            });
        }

        /// <summary>
        /// format is the menu code and ends up as the file extension. The task gets a fixed form
        /// file name and the summary as it stands now, including a search-filtered list_items if
        /// one is active. Any error is reported back through the completion event's cevap text.
        /// </summary>
        public void EvrakPaylas(string format)
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            string FormDosyaAdi = "rapor_stok_satis" + "_" + "genel";
            Task.Run(() =>
            {
                task_rapor_paylas = new RaporStokSatisPaylasTask();
                task_rapor_paylas.OnRaporStokSatisPaylasTaskBitti += Task_rapor_paylas_OnRaporStokSatisPaylasTaskBitti;
                task_rapor_paylas.Baslat(format, FormDosyaAdi, _raporsonuc);
            });
        }

        /// <summary>
        /// Runs on the main thread. A reply starting with "Hata" is shown as an error. Otherwise
        /// the stream is written to the download folder and opened with the platform's default
        /// handler for that file type.
        /// </summary>
        private void Task_rapor_paylas_OnRaporStokSatisPaylasTaskBitti(object sender, string Format, string cevap, MemoryStream SonucMS)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch
                {
                }

                if (cevap.StartsWith("Hata"))
                {
                    HataGoster(AppResource.genel_hata, cevap);
                }
                else
                {
                    // The file name joins a fixed prefix with the path, turning " / " into "_".
                    // For example, path " / A / B" with format pdf gives
                    // "rapor_stok_satis_A_B.pdf", and the top page gives "rapor_stok_satis.pdf".
                    // Characters invalid in file names are then each replaced with "_".
                    string DosyaAdi = "rapor_stok_satis" + _path.Replace(" / ", "_") + "." + Format;
                    foreach (char gecersiz in Path.GetInvalidFileNameChars())
                    {
                        DosyaAdi = DosyaAdi.Replace(gecersiz, '_');
                    }
                    string FilePath = Path.Combine(AppBase.FenveliaPlatformTools.GetDownloadPath(), DosyaAdi);
                    // An existing file with the same name is deleted first, and a failed delete is
                    // ignored. FileMode.Create below truncates an existing file anyway.
                    if (File.Exists(FilePath))
                    {
                        try
                        {
                            File.Delete(FilePath);
                        }
                        catch { }
                    }

                    using (FileStream outPut = new FileStream(FilePath, FileMode.Create, System.IO.FileAccess.Write))
                    {
                        // The whole result stream is read from position 0 into one buffer sized to
                        // its length and written out. The stream is then closed, so it cannot be
                        // read again.
                        byte[] readByte = new byte[SonucMS.Length];
                        SonucMS.Position = 0;
                        SonucMS.Read(readByte, 0, (int)SonucMS.Length);
                        outPut.Write(readByte, 0, readByte.Length);
                        SonucMS.Close();
                    }

                    // Opens the saved file with the system's default application without awaiting.
                    // Exceptions from that call are not handled here.
                    Launcher.OpenAsync(new OpenFileRequest { File = new ReadOnlyFile(FilePath) });
                }
            });
        }
    }
}
