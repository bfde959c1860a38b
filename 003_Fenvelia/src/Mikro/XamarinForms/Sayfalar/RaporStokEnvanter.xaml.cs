/*
 * A stock inventory report screen that shows grouped rows with column totals and lets the user
 * search, regroup, drill down and export. Grouping runs on a background task over the raw rows
 * (_raporsonuc_ham), and its completion event fills _raporsonuc.list_items on the main thread
 * before EkranGuncelle redraws the headers, totals and list. Tapping a row keeps only the raw rows
 * that belong to that group, then pushes a new instance of this page with a copied result that has
 * an empty list, so the new page groups again under the option the user picks. The Popup field
 * holds whichever popup is open, so the back button closes that popup before it leaves the page.
 * Exports go to a background task whose stream is written to the download folder and then opened.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Fenvelia.Mikro.Rapor.StokEnvanter;

using ZXing.Net.Mobile.Forms;

using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;

using Fenvelia.Mikro.Database.Sqlite;

using Acr.UserDialogs;

using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.Utility;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class RaporStokEnvanter : ContentPage
    {
        /// <summary>
        /// The grouped result this page shows. Its list_items is swapped by searching, and its
        /// grouping and column options are overwritten by the settings popup.
        /// </summary>
        RaporStokEnvanterSonuc _raporsonuc;
        /// <summary>
        /// Raw report rows plus lookup tables. stoklar is indexed by each row's stok_sira_no, which
        /// drill-down filtering relies on.
        /// </summary>
        RaporStokEnvanterSonucHam _raporsonuc_ham;
        RaporStokEnvanterSecenekleri _raporsecenekleri;
        /// <summary>
        /// Full unfiltered item list from the last finished grouping task. It is set only in the
        /// task's completion handler, and search returns early while it is null.
        /// </summary>
        List<RaporStokEnvanterListItem> _listitems_hepsi;
        /// <summary>
        /// Grouping and sharing tasks are created anew on each run. These fields keep only the
        /// latest one.
        /// </summary>
        RaporStokEnvanterGruplandirTask task_rapor_gruplandir;
        RaporStokEnvanterPaylasTask task_rapor_paylas;
        /// <summary>
        /// Breadcrumb of drill-down group names joined by " / ". An empty string hides the label,
        /// and the value is also built into the exported file name.
        /// </summary>
        string _path;

        public SqliteHelper sqlite_helper;

        /// <summary>
        /// Popup view that is open now, or null. Every handler that closes a popup must reset it so
        /// the back button behaves correctly.
        /// </summary>
        public PopupGorunumBase Popup;

        string _arama_text = "";
        /// <summary>
        /// Sequence number and name of the tapped row. They are stored on tap and read later in
        /// GruplamaSecenekleri_OnItemSelected to filter raw rows and extend the path.
        /// </summary>
        int _secilen_liste_sira_no;
        string _secilenisim;


        /// <summary>
        /// Forces a garbage collection whenever the page leaves the screen.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            GC.Collect();
        }

        /// <summary>
        /// Takes the grouped result, the raw data behind it, the original report options and the
        /// breadcrumb path. It wires events and then either shows the result or starts grouping.
        /// </summary>
        public RaporStokEnvanter(RaporStokEnvanterSonuc rapor_sonuc, RaporStokEnvanterSonucHam rapor_sonuc_ham, RaporStokEnvanterSecenekleri raporsecenekleri, string path)
        {
            InitializeComponent();
            _raporsonuc = rapor_sonuc;
            _raporsonuc_ham = rapor_sonuc_ham;
            _raporsecenekleri = raporsecenekleri;
            _path = path;
            
            v_navigasyon.GuncellemeGoster = false;
            v_navigasyon.BaslikText = AppResource.genel_rapor;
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
            // The template lambda reads _raporsonuc each time a cell is created. Cells made after
            // a settings change therefore get the current headers and column options.
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                return new RaporStokEnvanterCell(_raporsonuc.baslik_tutar1, _raporsonuc.baslik_tutar2, _raporsonuc.baslik_tutar3,
                                          _raporsonuc.baslik_miktar1, _raporsonuc.baslik_miktar2, _raporsonuc.baslik_miktar3,
                                          _raporsonuc.miktar1_secenek, _raporsonuc.miktar2_secenek, _raporsonuc.miktar3_secenek,
                                          _raporsonuc.tutar1_secenek, _raporsonuc.tutar2_secenek, _raporsonuc.tutar3_secenek
                                          );
            });


            var ayarlar_GestureRecognizer = new TapGestureRecognizer();
            ayarlar_GestureRecognizer.Tapped += On_ayarlar_GestureRecognizer_Tapped;
            i_ayarlar.GestureRecognizers.Add(ayarlar_GestureRecognizer);

            // An empty list_items means the result has not been grouped yet, as for every
            // drill-down page, so grouping runs in the background and redraws when done. Otherwise
            // the given list is drawn at once.
            if (_raporsonuc.list_items.Count == 0)
            {
                RaporGruplandir();
            }
            else
            {
                EkranGuncelle();
            }
            return;
        }

        /// <summary>
        /// Opens a single-choice menu with five codes. "ayarlar" opens the report options, and each
        /// other code is passed unchanged to EvrakPaylas as the export format.
        /// </summary>
        private void On_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings listsettings = new GenelListSecimiSettings();
            listsettings.secili_kodlar = "";
            listsettings.MultiSelect = false;
            listsettings.BaslikOzel = AppResource.genel_ayarlar;

            listsettings.liste = new List<GenelList>();
            listsettings.liste.Add(new GenelList("ayarlar", AppResource.genel_ayarlar));
            listsettings.liste.Add(new GenelList("pdf", AppResource.genel_pdf_paylas));
            listsettings.liste.Add(new GenelList("xls", AppResource.genel_xls_paylas));
            listsettings.liste.Add(new GenelList("jpg", AppResource.genel_jpg_paylas));
            listsettings.liste.Add(new GenelList("csv", AppResource.genel_csv_paylas));

            listsettings.GenislikYuzdesi = 95;
            listsettings.YukseklikYuzdesi = 95;
            listsettings.AramaGoster = false;
            listsettings.KodGoster = false;
            listsettings.TextSize = 18;


            GenelListSecimi secimview;
            // Popup is set before Show so that a back press while the menu is open hides it
            // instead of closing the page.
            Popup = secimview = new GenelListSecimi(this, anayapi, listsettings);
            secimview.OnItemSelected += Ayarlar_OnItemSelected;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Removes the menu from the layout, then acts on the first selected entry; the menu is
        /// single-select.
        /// </summary>
        private void Ayarlar_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            if (SelectedItem[0].Kod == "ayarlar")
            {
                // Every filter permission is turned off, so on this screen only grouping, ordering
                // and the quantity and amount columns can be changed. Their permissions come from
                // the original options and their current values from _raporsonuc.
                RaporStokEnvanterSecenekleri secenekleri = new RaporStokEnvanterSecenekleri();

                secenekleri.degistirebilir_depolar = false;
                secenekleri.degistirebilir_depolar_secenek = false;
                secenekleri.degistirebilir_stok_ana_gruplari = false;
                secenekleri.degistirebilir_stok_ana_gruplari_secenek = false;
                secenekleri.degistirebilir_stok_arama_metin = false;
                secenekleri.degistirebilir_stok_arama_secenekleri = false;
                secenekleri.degistirebilir_stok_kategori_kodlari = false;
                secenekleri.degistirebilir_stok_kategori_kodu_secenek = false;
                secenekleri.degistirebilir_stok_marka_kodlari = false;
                secenekleri.degistirebilir_stok_marka_kodu_secenek = false;
                secenekleri.degistirebilir_stok_reyon_kodlari = false;
                secenekleri.degistirebilir_stok_reyon_kodu_secenek = false;
                secenekleri.degistirebilir_stok_uretici_kodlari = false;
                secenekleri.degistirebilir_stok_uretici_kodu_secenek = false;

                secenekleri.degistirebilir_gruplandirma_secenegi = _raporsecenekleri.degistirebilir_gruplandirma_secenegi;
                secenekleri.degistirebilir_miktar1_secenek = _raporsecenekleri.degistirebilir_miktar1_secenek;
                secenekleri.degistirebilir_miktar2_secenek = _raporsecenekleri.degistirebilir_miktar2_secenek;
                secenekleri.degistirebilir_miktar3_secenek = _raporsecenekleri.degistirebilir_miktar3_secenek;
                secenekleri.degistirebilir_siralama_secenegi = _raporsecenekleri.degistirebilir_siralama_secenegi;
                secenekleri.degistirebilir_tutar1_secenek = _raporsecenekleri.degistirebilir_tutar1_secenek;
                secenekleri.degistirebilir_tutar2_secenek = _raporsecenekleri.degistirebilir_tutar2_secenek;
                secenekleri.degistirebilir_tutar3_secenek = _raporsecenekleri.degistirebilir_tutar3_secenek;

                secenekleri.gruplandirma_secenegi = _raporsonuc.gruplandirma_secenegi;
                secenekleri.miktar1_secenek = _raporsonuc.miktar1_secenek;
                secenekleri.miktar2_secenek = _raporsonuc.miktar2_secenek;
                secenekleri.miktar3_secenek = _raporsonuc.miktar3_secenek;
                secenekleri.siralama_secenegi = _raporsonuc.siralama_secenegi;
                secenekleri.tutar1_secenek = _raporsonuc.tutar1_secenek;
                secenekleri.tutar2_secenek = _raporsonuc.tutar2_secenek;
                secenekleri.tutar3_secenek = _raporsonuc.tutar3_secenek;

                RaporStokEnvanterSecenekler secimview;
                Popup = secimview = new RaporStokEnvanterSecenekler(this, anayapi, secenekleri);
                secimview.OnRaporStokEnvanterSecenekSelected += Secimview_OnRaporStokEnvanterSecenekSelected;
                // The options view reports popups it opens or closes itself, so Popup tracks the
                // innermost one for the back button.
                secimview.OnOpenPopup += Secimview_OnOpenPopup;
                secimview.OnClosePopup += Secimview_OnClosePopup;
                secimview.OnCancel += Popup_OnCancel;
                secimview.Show();
            }
            else
            {
                string format = SelectedItem[0].Kod;

                EvrakPaylas(format);
            }

            // The menu is disposed after the options view or the export has been started from it.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        private void Secimview_OnClosePopup()
        {
            Popup = null;
        }

        private void Secimview_OnOpenPopup(PopupGorunumBase view)
        {
            Popup = view;
        }


        /// <summary>
        /// Copies the chosen grouping, ordering and column options into _raporsonuc and regroups.
        /// The finished task then replaces both list_items and _listitems_hepsi.
        /// </summary>
        private void Secimview_OnRaporStokEnvanterSecenekSelected(RaporStokEnvanterSecenekler sender, RaporStokEnvanterSecenekleri raporstoksecenekleri)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            _raporsonuc.gruplandirma_secenegi = raporstoksecenekleri.gruplandirma_secenegi;
            _raporsonuc.siralama_secenegi = raporstoksecenekleri.siralama_secenegi;
            _raporsonuc.miktar1_secenek = raporstoksecenekleri.miktar1_secenek;
            _raporsonuc.miktar2_secenek = raporstoksecenekleri.miktar2_secenek;
            _raporsonuc.miktar3_secenek = raporstoksecenekleri.miktar3_secenek;
            _raporsonuc.tutar1_secenek = raporstoksecenekleri.tutar1_secenek;
            _raporsonuc.tutar2_secenek = raporstoksecenekleri.tutar2_secenek;
            _raporsonuc.tutar3_secenek = raporstoksecenekleri.tutar3_secenek;

            sender.Dispose();
            sender = null;
            GC.Collect();

            RaporGruplandir();
        }


        /// <summary>
        /// A row tap saves the row's group key and name, then asks which grouping the drill-down
        /// page should use.
        /// </summary>
        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return;

            // The key's meaning depends on this page's current grouping. It may be a stock, main
            // group, category, brand, shelf, producer or depot sequence number.
            _secilen_liste_sira_no = ((RaporStokEnvanterListItem)e.SelectedItem).liste_sira_no;
            _secilenisim = ((RaporStokEnvanterListItem)e.SelectedItem).adi;


            GenelListSecimiSettings listsettings = new GenelListSecimiSettings();
            listsettings.secili_kodlar = "";
            listsettings.MultiSelect = false;
            listsettings.BaslikOzel = AppResource.genel_gruplandirma_secenekleri;

            listsettings.liste = new List<GenelList>();

            List<string> gruplama_secenekleri_list = RaporHelper.GetStokEnvanterGruplamaSecenekleriList();

            // Builds seven entries with codes "0" through "6". The helper list must have at least
            // seven items, and each code is parsed back to the grouping enum's integer value.
            for (int i = 0; i <= 6; i++)
            {
                GenelList gl = new GenelList(i.ToString(), gruplama_secenekleri_list[i]);
                listsettings.liste.Add(gl);
            }

            listsettings.GenislikYuzdesi = 95;
            listsettings.YukseklikYuzdesi = 95;
            listsettings.AramaGoster = false;
            listsettings.KodGoster = false;
            listsettings.TextSize = 18;

            GenelListSecimi secimview;
            Popup = secimview = new GenelListSecimi(this, anayapi, listsettings);
            secimview.OnItemSelected += GruplamaSecenekleri_OnItemSelected;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();
            ((ListView)sender).SelectedItem = null;
        }

        /// <summary>
        /// Builds and opens the drill-down page for the row saved in Lv_liste_ItemSelected, grouped
        /// by the option just chosen.
        /// </summary>
        private void GruplamaSecenekleri_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            enum_stok_envanter_gruplandirma_secenekleri gruplandirma_secenegi = (enum_stok_envanter_gruplandirma_secenekleri)int.Parse(SelectedItem[0].Kod);

            sender.Dispose();
            sender = null;
            GC.Collect();


            RaporStokEnvanterSonucHam raporstoken_sonuc_filtreli = new RaporStokEnvanterSonucHam();
            // A write and read round-trip through the byte array serializer gives a separate copy.
            // Changing its grouping and clearing its list therefore leaves this page's result
            // untouched.
            RaporStokEnvanterSonuc sonuc_ozet = RaporStokEnvanterSonuc.ReadFromByteArray(RaporStokEnvanterSonuc.WriteToByteArray(_raporsonuc, 1));
            sonuc_ozet.gruplandirma_secenegi = gruplandirma_secenegi;
            sonuc_ozet.list_items = new List<RaporStokEnvanterListItem>();
            raporstoken_sonuc_filtreli.sonuc_ham = new List<RaporStokEnvanterSatir>();

            // Lookup tables are shared by reference with the new page; only sonuc_ham is filtered.
            raporstoken_sonuc_filtreli.stoklar = _raporsonuc_ham.stoklar;
            raporstoken_sonuc_filtreli.stok_ana_gruplari = _raporsonuc_ham.stok_ana_gruplari;
            raporstoken_sonuc_filtreli.stok_ureticileri = _raporsonuc_ham.stok_ureticileri;
            raporstoken_sonuc_filtreli.stok_markalari = _raporsonuc_ham.stok_markalari;
            raporstoken_sonuc_filtreli.stok_reyonlari = _raporsonuc_ham.stok_reyonlari;
            raporstoken_sonuc_filtreli.stok_kategorileri = _raporsonuc_ham.stok_kategorileri;
            raporstoken_sonuc_filtreli.depolar = _raporsonuc_ham.depolar;

            // Rows are matched against the current page's grouping, not the new one. For example,
            // with grouping Depo and a tapped row whose sequence number is 3, only rows with
            // depo_sira_no 3 are kept and then regrouped by the chosen option.
            foreach (RaporStokEnvanterSatir item in _raporsonuc_ham.sonuc_ham)
            {
                bool bulundu = false;
                switch (_raporsonuc.gruplandirma_secenegi)
                {
                    case enum_stok_envanter_gruplandirma_secenekleri.Stok:
                        if (item.stok_sira_no == _secilen_liste_sira_no)
                            bulundu = true;

                        break;
                    case enum_stok_envanter_gruplandirma_secenekleri.StokAnaGruplari:
                        // Grouping keys other than stock and depot sit on the stock record, so the
                        // stock is looked up by the row's stok_sira_no.
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_anagrup_sira_no == _secilen_liste_sira_no)
                            bulundu = true;
                        break;

                    case enum_stok_envanter_gruplandirma_secenekleri.StokKategoriKoduAciklamasi:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_kategori_sira_no == _secilen_liste_sira_no)
                            bulundu = true;
                        break;

                    case enum_stok_envanter_gruplandirma_secenekleri.StokMarkaKoduAciklamasi:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_marka_sira_no == _secilen_liste_sira_no)
                            bulundu = true;
                        break;
                    case enum_stok_envanter_gruplandirma_secenekleri.StokReyonKoduAciklamasi:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_reyon_sira_no == _secilen_liste_sira_no)
                            bulundu = true;
                        break;
                    case enum_stok_envanter_gruplandirma_secenekleri.StokUreticiKoduAciklamasi:
                        if (_raporsonuc_ham.stoklar[item.stok_sira_no].stok_uretici_sira_no == _secilen_liste_sira_no)
                            bulundu = true;
                        break;
                    case enum_stok_envanter_gruplandirma_secenekleri.Depo:
                        if (item.depo_sira_no == _secilen_liste_sira_no)
                            bulundu = true;
                        break;
                    // Any other grouping value matches no row, and the new page opens with no raw
                    // rows.
                    default:
                        break;
                }

                if (bulundu)
                {
                    raporstoken_sonuc_filtreli.sonuc_ham.Add(item);
                }

            }

            RaporStokEnvanter raporview;

            // The breadcrumb grows by one level, for example "Merkez" becoming "Merkez / Raf 1".
            raporview = new RaporStokEnvanter(sonuc_ozet, raporstoken_sonuc_filtreli, _raporsecenekleri, _path + " / " + _secilenisim);

            // The push is not awaited and runs without animation.
            this.Navigation.PushAsync(raporview, false);
        }

        /// <summary>
        /// The search is case-insensitive because both sides are upper-cased. Typing "ab" keeps the
        /// full list, while "abc" keeps items whose code or name contains "ABC", such as code
        /// "XABC1".
        /// </summary>
        private void E_arama_TextChanged(object sender, TextChangedEventArgs e)
        {
            _arama_text = e_arama.Text.ToUpper();

            if (_listitems_hepsi == null)
                return;

            // Below three characters the full list is restored. The redraw is skipped when the
            // shown list already has the full count.
            if (_arama_text.Length < 3)
            {
                if (_raporsonuc.list_items.Count != _listitems_hepsi.Count)
                {
                    _raporsonuc.list_items = null;
                    _raporsonuc.list_items = _listitems_hepsi;
                    EkranGuncelle();
                }
                return;
            }

            // A new list is built so the filter never changes _listitems_hepsi, which later
            // searches start from.
            _raporsonuc.list_items = null;
            _raporsonuc.list_items = new List<RaporStokEnvanterListItem>();

            foreach (RaporStokEnvanterListItem item in _listitems_hepsi)
            {
                if (item.kodu.ToUpper().Contains(_arama_text) || item.adi.ToUpper().Contains(_arama_text))
                {
                    _raporsonuc.list_items.Add(item);
                }
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Redraws column headers, the row count, the list and the footer totals from _raporsonuc.
        /// A header with empty text is hidden.
        /// </summary>
        public void EkranGuncelle()
        {
            //tutarlar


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

            //miktarlar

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





            // The count comes from satir_sayisi, not from list_items, so search filtering does not
            // change it.
            l_toplamlar.Text = string.Format(AppResource.rapor_toplamlar_satir, _raporsonuc.satir_sayisi.ToString());

            // Clearing ItemsSource first makes the ListView rebind even when list_items is the
            // same list reference as before.
            lv_liste.ItemsSource = null;
            lv_liste.ItemsSource = _raporsonuc.list_items;

            // A column set to Hic_Gosterme hides its total. Otherwise the value uses "N" in tr-TR
            // culture, so 1234.5 shows as "1.234,50", followed by the main currency's symbol.
            if (_raporsonuc.tutar1_secenek == Rapor.Genel.enum_stok_envanter_tutar_secenekleri.Hic_Gosterme)
            {
                l_tutar1.IsVisible = false;
            }
            else
            {
                l_tutar1.IsVisible = true;
                l_tutar1.Text = _raporsonuc.Toplam_Tutar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
            }

            if (_raporsonuc.tutar2_secenek == Rapor.Genel.enum_stok_envanter_tutar_secenekleri.Hic_Gosterme)
            {
                l_tutar2.IsVisible = false;
            }
            else
            {
                l_tutar2.IsVisible = true;
                l_tutar2.Text = _raporsonuc.Toplam_Tutar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
            }

            if (_raporsonuc.tutar3_secenek == Rapor.Genel.enum_stok_envanter_tutar_secenekleri.Hic_Gosterme)
            {
                l_tutar3.IsVisible = false;
            }
            else
            {
                l_tutar3.IsVisible = true;
                l_tutar3.Text = _raporsonuc.Toplam_Tutar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
            }

            if (_raporsonuc.miktar1_secenek == Rapor.Genel.enum_stok_envanter_miktar_secenekleri.Hic_Gosterme)
            {
                l_miktar1.IsVisible = false;
            }
            else
            {
                l_miktar1.IsVisible = true;
                // Quantity totals use the same number format, but are followed by the result's
                // unit text instead of a currency symbol.
                l_miktar1.Text = _raporsonuc.Toplam_Miktar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _raporsonuc.Miktar1_Birimleri;
            }

            if (_raporsonuc.miktar2_secenek == Rapor.Genel.enum_stok_envanter_miktar_secenekleri.Hic_Gosterme)
            {
                l_miktar2.IsVisible = false;
            }
            else
            {
                l_miktar2.IsVisible = true;
                l_miktar2.Text = _raporsonuc.Toplam_Miktar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _raporsonuc.Miktar2_Birimleri;
            }

            if (_raporsonuc.miktar3_secenek == Rapor.Genel.enum_stok_envanter_miktar_secenekleri.Hic_Gosterme)
            {
                l_miktar3.IsVisible = false;
            }
            else
            {
                l_miktar3.IsVisible = true;
                l_miktar3.Text = _raporsonuc.Toplam_Miktar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _raporsonuc.Miktar3_Birimleri;
            }
        }

        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        /// <summary>
        /// Always returns true, so the platform's default back handling never runs. An open popup
        /// is asked to hide and is forgotten only if _Hide returns true; with no popup, the page is
        /// popped.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (Popup != null)
            {
                if (Popup._Hide())
                {
                    Popup = null;
                }
            }
            else
            {
                Kapat();
            }

            return true;
        }

        private void Kapat()
        {
            this.Navigation.PopAsync();
        }

        /// <summary>
        /// Disposes whatever popup is tracked and clears the field; it is safe to call when none is
        /// open.
        /// </summary>
        public void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();

            Popup = null;

            GC.Collect();
        }

        /// <summary>
        /// Hides any loading indicator before showing the alert with a single OK button.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        /// <summary>
        /// Last allocated size. Both start at 0, so the first real layout pass triggers a redraw.
        /// </summary>
        double width;
        double height;

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);


            // Redraws only when the size actually changes, so repeated layout passes with the same
            // size do no work.
            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;

                EkranGuncelle();
            }


        }




        /// <summary>
        /// Shows a loading indicator and starts grouping on a thread-pool thread. The result comes
        /// back through the task's completion event rather than a return value.
        /// </summary>
        public void RaporGruplandir()
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);

            Task.Run(() =>
            {
                task_rapor_gruplandir = new RaporStokEnvanterGruplandirTask();
                task_rapor_gruplandir.OnRaporStokEnvanterGruplandirTaskBitti += Task_rapor_gruplandir_OnRaporStokEnvanterGruplandirTaskBitti;
                task_rapor_gruplandir.Baslat(_raporsonuc, _raporsonuc_ham);

            });
        }

        private void Task_rapor_gruplandir_OnRaporStokEnvanterGruplandirTaskBitti(object sender, List<RaporStokEnvanterListItem> items)
        {
            // The event may fire off the UI thread, so all UI work is sent to the main thread. Any
            // exception from hiding the indicator is ignored.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    UserDialogs.Instance.HideLoading();
                }
                catch
                {

                }

                // Both fields point to the same new list; a later search replaces only list_items.
                _raporsonuc.list_items = items;
                _listitems_hepsi = items;
                EkranGuncelle();
            });
        }


        /// <summary>
        /// Exports the current result in the given format code (pdf, xls, jpg or csv) on a
        /// background task. The fixed form name is passed to that task.
        /// </summary>
        public void EvrakPaylas(string format)
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);

            string FormDosyaAdi = "rapor_stok_envanter_genel";

            Task.Run(() =>
            {
                task_rapor_paylas = new RaporStokEnvanterPaylasTask();
                task_rapor_paylas.OnRaporStokEnvanterPaylasTaskBitti += Task_rapor_paylas_OnRaporStokEnvanterPaylasTaskBitti;
                task_rapor_paylas.Baslat(format, FormDosyaAdi, _raporsonuc);
            });
        }

        /// <summary>
        /// Shows an error alert when the answer text starts with "Hata". Otherwise it saves the
        /// stream to the download folder and opens the file.
        /// </summary>
        private void Task_rapor_paylas_OnRaporStokEnvanterPaylasTaskBitti(object sender, string Format, string cevap, MemoryStream SonucMS)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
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
                    // The path's " / " separators become "_", and each invalid file-name character
                    // splits and rejoins as "_". Path "Merkez / Raf 1" with format pdf gives
                    // "rapor_stok_envanterMerkez_Raf 1.pdf", and an empty path gives
                    // "rapor_stok_envanter.pdf".
                    string dosyaadi = Path.Combine(AppBase.FenveliaPlatformTools.GetDownloadPath(), "rapor_stok_envanter" + string.Join("_", _path.Replace(" / ", "_").Split(Path.GetInvalidFileNameChars())) + "." + Format);
                    // Any old file with that name is deleted first, and a failed delete is
                    // ignored. FileMode.Create would truncate it anyway.
                    if (File.Exists(dosyaadi))
                    {
                        try
                        {
                            File.Delete(dosyaadi);
                        }
                        catch
                        {

                        }
                    }
                    using (FileStream fs = new FileStream(dosyaadi, FileMode.Create, FileAccess.Write))
                    {
                        // The stream is rewound before reading because the producer may have left
                        // its position at the end. The stream is closed once its bytes are
                        // written.
                        byte[] b = new byte[SonucMS.Length];
                        SonucMS.Position = 0;
                        SonucMS.Read(b, 0, (int)SonucMS.Length);
                        fs.Write(b, 0, b.Length);
                        SonucMS.Close();
                    }


                    // Opens the saved file with the platform's default viewer; the call is not
                    // awaited.
                    Xamarin.Essentials.Launcher.OpenAsync(new OpenFileRequest
                    {
                        File = new ReadOnlyFile(dosyaadi)
                    });
                }
            });
        }
    }
}
