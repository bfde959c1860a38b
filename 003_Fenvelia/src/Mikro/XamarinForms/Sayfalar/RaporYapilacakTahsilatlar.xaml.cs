/*
 * Shows a collections report as a list of groups, with per-currency totals, search, drill-down
 * into one group and export. The constructor takes an already grouped result, the raw rows behind
 * it, the options and a breadcrumb path. If the result has no list items yet, a background task
 * regroups the raw rows and the page is redrawn when it finishes. Tapping a row filters the raw
 * rows down to that group and pushes a new instance of this page with a deep copy of the result.
 * The Popup field tracks whichever popup is open, so the back button closes that popup before it
 * closes the page.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Rapor.YapilacakTahsilat;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System.IO;
using Acr.UserDialogs;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Rapor.Genel;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class RaporYapilacakTahsilatlar : ContentPage
    {
        /// <summary>
        /// Grouped result currently on screen; search replaces its list_items, and its grouping and
        /// sorting options decide how rows are keyed.
        /// </summary>
        RaporYapilacakTahsilatlarSonuc _raporsonuc;
        /// <summary>
        /// Raw rows and lookup collections; the grouping task and the drill-down filter both read
        /// from here.
        /// </summary>
        RaporYapilacakTahsilatlarSonucHam _raporsonuc_ham;
        RaporYapilacakTahsilatlarSecenekleri _raporsecenekleri;
        /// <summary>
        /// Full item list from the last grouping run, which search filters against; it stays null
        /// until a grouping task finishes, and search does nothing while it is null.
        /// </summary>
        List<RaporYapilacakTahsilatlarListItem> _listitems_hepsi;

        /// <summary>
        /// Task objects are created inside Task.Run, and their completion events arrive off the UI
        /// thread.
        /// </summary>
        RaporYapilacakTahsilatlarGruplandirTask task_rapor_gruplandir;
        RaporYapilacakTahsilatlarPaylasTask task_rapor_paylas;

        string _path;
        public SqliteHelper sqlite_helper;
        /// <summary>
        /// Popup view now shown over anayapi, or null; OnBackButtonPressed reads it to choose
        /// between hiding the popup and leaving the page.
        /// </summary>
        public PopupGorunumBase Popup;

        string _arama_text;
        /// <summary>
        /// Key of the tapped row: its liste_sira_no, or for month and day grouping its code parsed
        /// as digits, so it can equal the date numbers built in GruplamaSecenekleri_OnItemSelected.
        /// </summary>
        int _secilen_liste_sira_no;
        /// <summary>
        /// Name of the tapped row, appended to the breadcrumb path of the drill-down page.
        /// </summary>
        string _secilenisim;

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Forces a collection each time the page leaves the screen.
            GC.Collect();
        }

        /// <summary>
        /// A drill-down page always gets an empty list_items, so it always regroups on open; a
        /// result that already has items is drawn at once.
        /// </summary>
        public RaporYapilacakTahsilatlar(RaporYapilacakTahsilatlarSonuc rapor_sonuc, RaporYapilacakTahsilatlarSonucHam rapor_sonuc_ham, RaporYapilacakTahsilatlarSecenekleri raporsecenekleri, string path)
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

            // The path label is shown only when a path was passed in; otherwise it is hidden.
            if (_path != "")
            {
                l_path.Text = _path;
            }
            else
            {
                l_path.IsVisible = false;
            }

            //----------------------------------------------

            e_arama.TextChanged += E_arama_TextChanged;
            // Row taps open the regrouping popup in Lv_liste_ItemSelected.
            lv_liste.ItemSelected += Lv_liste_ItemSelected;


            // Lets each row take its own height instead of one fixed row height.
            lv_liste.HasUnevenRows = true;
            lv_liste.ItemTemplate = (new DataTemplate(() =>
            {
                // A new cell instance is made for each row the list builds.
                return new RaporYapilacakTahsilatlarCell();
            }));


            //----------------------------------------------

            var ayarlar_i_gest = new TapGestureRecognizer();
            // The settings icon opens the menu of settings and export formats.
            ayarlar_i_gest.Tapped += On_ayarlar_GestureRecognizer_Tapped;
            i_ayarlar.GestureRecognizers.Add(ayarlar_i_gest);


            //----------------------------------------------

            if (_raporsonuc.list_items.Count == 0)
            {
                // With no items yet the list stays empty until the grouping task's completion
                // event calls EkranGuncelle.
                RaporGruplandir();
            }
            else
            {
                EkranGuncelle();
            }



        }

        /// <summary>
        /// Builds a single-select menu of five entries; the Kod strings are what
        /// Ayarlar_OnItemSelected branches on, so "ayarlar" opens options and every other code is
        /// passed to EvrakPaylas as the export format.
        /// </summary>
        void On_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {

            var secimsettings = new GenelListSecimiSettings();
            secimsettings.secili_kodlar = "";
            secimsettings.MultiSelect = false;
            secimsettings.BaslikOzel = AppResource.genel_ayarlar;
            secimsettings.liste = new List<GenelList>();
            secimsettings.liste.Add(new GenelList("ayarlar", AppResource.genel_ayarlar));
            secimsettings.liste.Add(new GenelList("pdf", AppResource.genel_pdf_paylas));
            secimsettings.liste.Add(new GenelList("xls", AppResource.genel_xls_paylas));
            secimsettings.liste.Add(new GenelList("jpg", AppResource.genel_jpg_paylas));
            secimsettings.liste.Add(new GenelList("csv", AppResource.genel_csv_paylas));
            secimsettings.GenislikYuzdesi = 95;
            secimsettings.YukseklikYuzdesi = 95;
            secimsettings.AramaGoster = false;
            secimsettings.KodGoster = false;
            secimsettings.TextSize = 18;

            var nv = new GenelListSecimi(this, anayapi, secimsettings);
            // Stored so that the hardware back button hides this menu instead of closing the page.
            this.Popup = nv;
            nv.OnItemSelected += Ayarlar_OnItemSelected;
            nv.OnCancel += Popup_OnCancel;
            nv.Show();

        }

        /// <summary>
        /// The menu is removed from anayapi before acting on the choice; SelectedItem[0] is read
        /// without a count check, so the handler relies on the menu returning at least one item.
        /// </summary>
        void Ayarlar_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {

            anayapi.Children.Remove(sender);
            Popup = null;

            if (SelectedItem[0].Kod == "ayarlar")
            {

                // A fresh options object locks every filter field, so only grouping and sorting
                // can change, and only as far as the page's own options allow.
                var rp = new RaporYapilacakTahsilatlarSecenekleri();
                rp.degistirebilir_cari_arama_metin = false;
                rp.degistirebilir_cari_bolge_kodlari = false;
                rp.degistirebilir_cari_grup_kodlari = false;
                rp.degistirebilir_cari_temsilci_kodlari = false;
                rp.degistirebilir_proje_kodlari = false;
                rp.degistirebilir_sorumluluk_merkezleri = false;
                rp.degistirebilir_tarih_cinsi = false;
                rp.degistirebilir_sorumluluk_merkezi_detayli = false;
                rp.degistirebilir_proje_detayli = false;
                rp.degistirebilir_minimum_bakiye = false;
                rp.degistirebilir_gruplandirma_secenegi = _raporsecenekleri.degistirebilir_gruplandirma_secenegi;
                rp.degistirebilir_siralama_secenegi = _raporsecenekleri.degistirebilir_siralama_secenegi;
                // Prefills the current grouping and sorting from the shown result, not from the
                // options passed in.
                rp.gruplandirma_secenegi = _raporsonuc.gruplandirma_secenegi;
                rp.siralama_secenegi = _raporsonuc.siralama_secenegi;

                var nv = new RaporYapilacakTahsilatlarSecenekler(this, anayapi, rp);
                this.Popup = nv;
                nv.OnRaporYapilacakTahsilatlarSecenekSelected += Secimview_OnRaporYapilacakTahsilatlarSecenekSelected;
                // Nested popups opened from the options view report themselves here, so Popup
                // always points at the topmost one for the back button.
                nv.OnOpenPopup += Secimview_OnOpenPopup;
                nv.OnClosePopup += Secimview_OnClosePopup;
                nv.OnCancel += Popup_OnCancel;
                nv.Show();

            }
            else
            {
                EvrakPaylas(SelectedItem[0].Kod);
            }

            // Disposed only after removal from anayapi and after any new popup has been opened.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        void Secimview_OnClosePopup()
        {
            Popup = null;
        }

        void Secimview_OnOpenPopup(PopupGorunumBase view)
        {
            this.Popup = view;
        }

        /// <summary>
        /// Copies the chosen grouping and sorting into the shown result, then regroups the same raw
        /// rows; the filters are not touched.
        /// </summary>
        void Secimview_OnRaporYapilacakTahsilatlarSecenekSelected(RaporYapilacakTahsilatlarSecenekler sender, RaporYapilacakTahsilatlarSecenekleri raporsecenekleri)
        {

            anayapi.Children.Remove(sender);
            Popup = null;

            _raporsonuc.gruplandirma_secenegi = raporsecenekleri.gruplandirma_secenegi;
            _raporsonuc.siralama_secenegi = raporsecenekleri.siralama_secenegi;

            sender.Dispose();
            sender = null;
            GC.Collect();

            // The grouping task reads _raporsonuc, so the options must be copied before it starts.
            RaporGruplandir();


        }



        void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null at the end of this handler raises the event again with
            // null, which ends here.
            if (e.SelectedItem == null)
            {
                return;
            }

            // Drill-down is allowed only when this user parameter is true; otherwise a tap just
            // clears the selection.
            if (AppBase.KullaniciParametreleri._GetParametre("RaporYapilacakTahsilatlarGruplandirabilir")._GetBoolean == true)
            {

                if (_raporsonuc.gruplandirma_secenegi == enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.vade_aylik_gruplandir || _raporsonuc.gruplandirma_secenegi == enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.vade_gunluk_gruplandir)
                {
                    // Month and day codes are stored with dots between the parts; removing the
                    // dots yields digits that parse as one integer, and a code with other
                    // characters makes int.Parse throw.
                    _secilen_liste_sira_no = int.Parse(((RaporYapilacakTahsilatlarListItem)e.SelectedItem).kodu.Replace(".", ""));
                }
                else
                {
                    _secilen_liste_sira_no = ((RaporYapilacakTahsilatlarListItem)e.SelectedItem).liste_sira_no;
                }

                _secilenisim = ((RaporYapilacakTahsilatlarListItem)e.SelectedItem).adi;


                var secimsettings = new GenelListSecimiSettings();
                secimsettings.secili_kodlar = "";
                secimsettings.MultiSelect = false;
                secimsettings.BaslikOzel = AppResource.genel_gruplandirma_secenekleri;
                secimsettings.liste = new List<GenelList>();

                // Adds every integer from cari through proje, cast back to the enum for its
                // localized text; the Kod stays the integer as a string and is parsed back in
                // GruplamaSecenekleri_OnItemSelected.
                for (int i = (int)enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.cari; i <= (int)enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.proje; i++)
                {
                    var sitem = new GenelList(i.ToString(), EnumUtility.EnumToLocalizedString((enum_yapilacak_tahsilatlar_gruplandirma_secenekleri)i));
                    secimsettings.liste.Add(sitem);
                }

                secimsettings.GenislikYuzdesi = 95;
                secimsettings.YukseklikYuzdesi = 95;
                secimsettings.AramaGoster = false;
                secimsettings.KodGoster = false;


                var nv = new GenelListSecimi(this, anayapi, secimsettings);
                this.Popup = nv;
                nv.OnItemSelected += GruplamaSecenekleri_OnItemSelected;
                nv.OnCancel += Popup_OnCancel;
                nv.Show();



            }

            // Clears the highlight so the same row can be tapped again.
            lv_liste.SelectedItem = null;




        }

        /// <summary>
        /// Builds the drill-down page: the new grouping applies to the child page, while the rows
        /// are picked by this page's grouping and the tapped row's key.
        /// </summary>
        void GruplamaSecenekleri_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {

            anayapi.Children.Remove(sender);
            Popup = null;

            // Kod holds the enum's integer value, written by the loop in Lv_liste_ItemSelected.
            var enum_secenek = (enum_yapilacak_tahsilatlar_gruplandirma_secenekleri)int.Parse(SelectedItem[0].Kod);


            sender.Dispose();
            sender = null;
            GC.Collect();

            var sonuc_ham = new RaporYapilacakTahsilatlarSonucHam();

            var data = RaporYapilacakTahsilatlarSonuc.WriteToByteArray(_raporsonuc, 1);
            // A serialize and read-back round trip gives the child page its own result object, so
            // later changes there leave this page's result alone.
            var deepcopy = RaporYapilacakTahsilatlarSonuc.ReadFromByteArray(data);

            deepcopy.gruplandirma_secenegi = enum_secenek;
            // An empty item list makes the child constructor run the grouping task.
            deepcopy.list_items = new List<RaporYapilacakTahsilatlarListItem>();
            sonuc_ham.sonuc_ham = new List<RaporYapilacakTahsilatlarSatir>();
            // The lookup collections are taken over from the current raw result as they are; only
            // the row list is filtered.
            sonuc_ham.cariler = _raporsonuc_ham.cariler;
            sonuc_ham.cari_bolgeleri = _raporsonuc_ham.cari_bolgeleri;
            sonuc_ham.cari_gruplari = _raporsonuc_ham.cari_gruplari;
            sonuc_ham.temsilciler = _raporsonuc_ham.temsilciler;
            sonuc_ham.sorumluluk_merkezleri = _raporsonuc_ham.sorumluluk_merkezleri;
            sonuc_ham.projeler = _raporsonuc_ham.projeler;
            sonuc_ham.doviz_cinsleri = _raporsonuc_ham.doviz_cinsleri;
            sonuc_ham.firmalar = _raporsonuc_ham.firmalar;
            sonuc_ham.subeler = _raporsonuc_ham.subeler;

            // Each raw row is kept when its field for this page's current grouping equals the
            // tapped key; a grouping value with no case below keeps no rows.
            foreach (var satir in _raporsonuc_ham.sonuc_ham)
            {
                var dahilet = false;
                switch (_raporsonuc.gruplandirma_secenegi)
                {
                    case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.vade_aylik_gruplandir:
                        // Year followed by the two-digit month gives a yyyyMM integer, so for
                        // example month 3 contributes "03" and the number has six digits.
                        if (int.Parse(satir.vade_tarihi.Year.ToString() + satir.vade_tarihi.Month.ToString("d2")) == _secilen_liste_sira_no)
                        {
                            dahilet = true;
                        }
                        break;

                    case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.cari:

                        if (satir.cari_sira_no == _secilen_liste_sira_no)
                        {
                            dahilet = true;
                        }
                        break;

                    case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.cari_bolge:
                        // The row's cari_sira_no is used as an index into cariler to reach that
                        // customer's region number.
                        if (_raporsonuc_ham.cariler[satir.cari_sira_no].cari_bolge_sira_no == _secilen_liste_sira_no)
                        {
                            dahilet = true;
                        }
                        break;

                    case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.cari_grup:
                        if (_raporsonuc_ham.cariler[satir.cari_sira_no].cari_grup_sira_no == _secilen_liste_sira_no)
                        {
                            dahilet = true;
                        }
                        break;

                    case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.vade_gunluk_gruplandir:


                        // Same as the monthly case with a two-digit day appended, giving a
                        // yyyyMMdd integer.
                        if (int.Parse(satir.vade_tarihi.Year.ToString() + satir.vade_tarihi.Month.ToString("d2") + satir.vade_tarihi.Day.ToString("d2")) == _secilen_liste_sira_no)
                        {
                            dahilet = true;
                        }
                        break;

                    case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.proje:
                        if (satir.proje_sira_no == _secilen_liste_sira_no)
                        {
                            dahilet = true;
                        }
                        break;

                    case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.sorumluluk_merkezi:
                        if (satir.sorumluluk_merkezi_sira_no == _secilen_liste_sira_no)
                        {
                            dahilet = true;
                        }
                        break;

                    case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.temsilci:
                        if (satir.plasiyer_sira_no == _secilen_liste_sira_no)
                        {
                            dahilet = true;
                        }
                        break;

                    case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.doviz_cinsi:
                        // The currency code on the row is compared to the key directly.
                        if (satir.doviz_cinsi == _secilen_liste_sira_no)
                        {
                            dahilet = true;
                        }
                        break;

                    case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.firma:
                        if (satir.firma_sira_no == _secilen_liste_sira_no)
                        {
                            dahilet = true;
                        }
                        break;

                    case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.sube:
                        if (satir.sube_sira_no == _secilen_liste_sira_no)
                        {
                            dahilet = true;
                        }
                        break;
                }


                if (dahilet == true)
                {
                    sonuc_ham.sonuc_ham.Add(satir);
                }

            }

            // The breadcrumb grows by " / " plus the tapped name, and this breadcrumb later also
            // names exported files.
            var nv = new RaporYapilacakTahsilatlar(deepcopy, sonuc_ham, _raporsecenekleri, _path + " / " + _secilenisim);
            Navigation.PushAsync(nv, false);


        }


        void E_arama_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Search is case-insensitive because both the query and the compared fields are
            // upper-cased.
            _arama_text = e_arama.Text.ToUpper();

            if (_listitems_hepsi != null)
            {
                // Queries under three characters restore the full list, and a redraw happens only
                // if a filter is active, that is when the counts differ.
                if (_arama_text.Length < 3)
                {
                    if (_raporsonuc.list_items.Count != _listitems_hepsi.Count)
                    {

                        _raporsonuc.list_items = null;
                        _raporsonuc.list_items = _listitems_hepsi;

                        EkranGuncelle();
                    }


                }
                else
                {
                    // A query of three or more characters keeps items whose code or name contains
                    // it.
                    _raporsonuc.list_items = null;
                    _raporsonuc.list_items = new List<RaporYapilacakTahsilatlarListItem>();

                    foreach (var item in _listitems_hepsi)
                    {
                        if (item.kodu.ToUpper().Contains(_arama_text) || item.adi.ToUpper().Contains(_arama_text))
                        {
                            _raporsonuc.list_items.Add(item);
                        }
                    }

                    EkranGuncelle();
                }

            }


        }

        /// <summary>
        /// Redraws headers, row count and list, then sums ToplamMeblag per currency in first-seen
        /// order and fills up to five total labels.
        /// </summary>
        public void EkranGuncelle()
        {

            l_vade_baslik.Text = AppResource.genel_ortalama_vade;
            l_meblag_baslik.Text = AppResource.genel_meblag;
            // The row count comes from satir_sayisi on the result, not from the shown list, so it
            // does not change when searching.
            l_toplamlar.Text = string.Format(AppResource.rapor_toplamlar_satir, _raporsonuc.satir_sayisi.ToString()) ;


            // Setting the source to null first makes the ListView rebind even when the same list
            // instance is assigned again.
            lv_liste.ItemsSource = null;
            lv_liste.ItemsSource = _raporsonuc.list_items;

            List<double> meblaglar = new List<double>();
            List<int> doviz_cinsleri = new List<int>();



            foreach (var item in _raporsonuc.list_items)
            {

                // si is the index of the item's currency in doviz_cinsleri, or -1 if it is new;
                // items in currencies A, B, A with totals 10, 5, 2 give [A, B] and [12, 5].
                var si = -1;
                var sitem = 0;

                foreach (var dovizcins in doviz_cinsleri)
                {

                    if (dovizcins == item.meblag_ve_tarihler.doviz_cinsi)
                    {
                        si = sitem;
                    }
                    sitem++;
                }


                if (si == -1)
                {
                    doviz_cinsleri.Add(item.meblag_ve_tarihler.doviz_cinsi);
                    meblaglar.Add(item.ToplamMeblag);
                }
                else
                {
                    meblaglar[si] = meblaglar[si] + item.ToplamMeblag;
                }

            }


            // Only the first five currencies found get a label; labels for counts not reached are
            // hidden.
            if (doviz_cinsleri.Count > 0)
            {

                // Numbers use the "N" format under tr-TR, so the groups are split by dots and the
                // decimals by a comma, followed by the currency symbol.
                l_tutar1.Text = meblaglar[0].ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(doviz_cinsleri[0]).Kur_sembol;
                l_tutar1.IsVisible = true;
            }
            else
            {
                l_tutar1.IsVisible = false;
            }

            if (doviz_cinsleri.Count > 1)
            {
                l_tutar2.Text = meblaglar[1].ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(doviz_cinsleri[1]).Kur_sembol;
                l_tutar2.IsVisible = true;
            }
            else
            {
                l_tutar2.IsVisible = false;
            }


            if (doviz_cinsleri.Count > 2)
            {
                l_tutar3.Text = meblaglar[2].ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(doviz_cinsleri[2]).Kur_sembol;
                l_tutar3.IsVisible = true;
            }
            else
            {
                l_tutar3.IsVisible = false;
            }

            if (doviz_cinsleri.Count > 3)
            {
                l_tutar4.Text = meblaglar[3].ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(doviz_cinsleri[3]).Kur_sembol;
                l_tutar4.IsVisible = true;
            }
            else
            {
                l_tutar4.IsVisible = false;
            }

            if (doviz_cinsleri.Count > 4)
            {
                l_tutar5.Text = meblaglar[4].ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(doviz_cinsleri[4]).Kur_sembol;
                l_tutar5.IsVisible = true;
            }
            else
            {
                l_tutar5.IsVisible = false;
            }

        }

        void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }




        /// <summary>
        /// Returning true always stops the system's own back navigation; the page closes only
        /// through Kapat, and an open popup decides through _Hide whether it has really closed.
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
                    Popup = null;
                }
            }
            return true;
        }




        void Kapat()
        {
            // PopAsync is not awaited, so the collection below runs before the pop completes.
            Navigation.PopAsync();
            GC.Collect();
        }

        /// <summary>
        /// Disposes the popup that was open and clears the reference; a null Popup is tolerated.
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

        public void HataGoster(string baslik, string text)
        {
            // Hides any loading overlay first so the alert is not covered; the alert is not
            // awaited.
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }


        /// <summary>
        /// Last allocated size; OnSizeAllocated can fire many times with the same size, and these
        /// values limit redraws to real changes.
        /// </summary>
        double width;
        double height;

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
        /// Shows a loading overlay and runs the grouping on a thread pool thread; the overlay is
        /// hidden in the completion handler.
        /// </summary>
        public void RaporGruplandir()
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            Task.Run(() =>
            {
                task_rapor_gruplandir = new RaporYapilacakTahsilatlarGruplandirTask();
                task_rapor_gruplandir.OnRaporYapilacakTahsilatlarGruplandirTaskBitti += Task_rapor_gruplandir_OnRaporYapilacakTahsilatlarGruplandirTaskBitti;
                task_rapor_gruplandir.Baslat(_raporsonuc, _raporsonuc_ham, AppBase._doviz_cinsi_tanimlari);
            });
        }

        /// <summary>
        /// The completion event comes from a worker thread, so all UI work is marshalled to the
        /// main thread.
        /// </summary>
        void Task_rapor_gruplandir_OnRaporYapilacakTahsilatlarGruplandirTaskBitti(object sender, List<RaporYapilacakTahsilatlarListItem> items)
        {
            Device.BeginInvokeOnMainThread(() =>
            {

                try
                {
                    // Errors from hiding the overlay are ignored so the list is still updated.
                    UserDialogs.Instance.HideLoading();
                }
                catch
                {
                    //hata
                }

                _raporsonuc.list_items = null;
                // The new items become both the shown list and the full search list, so any
                // earlier search filter no longer applies.
                _raporsonuc.list_items = items;

                _listitems_hepsi = items;

                EkranGuncelle();
            });
        }

        /// <summary>
        /// The format is one of the menu codes pdf, xls, jpg or csv; the export reads the shown
        /// result, so an active search filter limits what is exported.
        /// </summary>
        public void EvrakPaylas(string format)
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);

            string FormDosyaAdi = "rapor_yapilacak_tahsilatlar_genel";


            Task.Run(() =>
            {
                task_rapor_paylas = new RaporYapilacakTahsilatlarPaylasTask();
                task_rapor_paylas.OnRaporYapilacakTahsilatlarPaylasTaskBitti += Task_rapor_paylas_OnRaporYapilacakTahsilatlarTaskBitti;
                task_rapor_paylas.Baslat(format, FormDosyaAdi, _raporsonuc);
            });
        }

        /// <summary>
        /// A reply starting with "Hata" is shown as an error; otherwise the stream is saved to the
        /// download folder and opened.
        /// </summary>
        void Task_rapor_paylas_OnRaporYapilacakTahsilatlarTaskBitti(object sender, string Format, string cevap, MemoryStream SonucMS)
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
                    // The file name is built from the breadcrumb: " / " becomes "_" and characters
                    // invalid in file names split the text, which is joined again with "_", so
                    // path "X / Y" with format pdf gives "rapor_yapilacak_tahsilatlar_X_Y.pdf".
                    string kayityer = Path.Combine(AppBase.FenveliaPlatformTools.GetDownloadPath(), "rapor_yapilacak_tahsilatlar_" + string.Join("_", _path.Replace(" / ", "_").Split(Path.GetInvalidFileNameChars())) + "." + Format);

                    // Any older file of the same name is removed first, and a failed delete is
                    // ignored because FileMode.Create overwrites anyway.
                    if (File.Exists(kayityer) == true)
                    {
                        try
                        {
                            File.Delete(kayityer);
                        }
                        catch
                        {
                            //dosya delete problemi
                        }
                    }


                    using (var fileStream = new FileStream(kayityer, FileMode.Create, FileAccess.Write))
                    {
                        // The stream is read from position zero into one buffer sized to its
                        // length, so the length must fit in an int; the stream is closed after
                        // writing.
                        byte[] bytes = new byte[SonucMS.Length];
                        SonucMS.Position = 0;
                        SonucMS.Read(bytes, 0, (int)SonucMS.Length);
                        fileStream.Write(bytes, 0, bytes.Length);
                        SonucMS.Close();
                    }

                    // Hands the saved file to the platform's default viewer; the call is not
                    // awaited.
                    Xamarin.Essentials.Launcher.OpenAsync(new Xamarin.Essentials.OpenFileRequest
                    {
                        File = new Xamarin.Essentials.ReadOnlyFile(kayityer)
                    });
                }
            });
        }
    }



}
