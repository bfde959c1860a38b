/*
 * Builds a pop-up that adds one stock line to a document and lets the user pick the shelf it
 * leaves and the shelf it enters. The constructor loads the stock, fixes its unit, converts the
 * quantity, prices the line and copies the caller's variant, batch, lot, serial and barcode
 * details into _stok.ekleme_bilgileri. Show builds the view from that state. It lists the stock's
 * shelf quantities and fills the unit and colour/size pickers. It switches the serial, batch and
 * lot sections by stock tracking and document kind, shows warehouse and order quantities, wires
 * every handler, and lays the pop-up over the parent layout. Show must run after the constructor,
 * because nearly every step reads the state the constructor fills.
 */
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.StokBedenTanimlari;
using Fenvelia.Mikro.Stoklar.StokRenkleri;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class StokSepeteEklemeRafTransfer : PopupGorunumBase
    {
        /// <summary>
        /// Supplies the custom title (BaslikOzel) and the width and height percentages that size
        /// the inner panel at the end of Show.
        /// </summary>
        StokSepeteEklemeSettings _settings;
        /// <summary>
        /// The document the line goes into. Its kind, source warehouse, price list, currency,
        /// customer, project and responsibility centre decide how the line is priced and which
        /// sections of the pop-up are shown.
        /// </summary>
        Evrak _evrak;
        /// <summary>
        /// Loaded once in the constructor. Its ekleme_bilgileri holds the line being built and is
        /// the state shared by the constructor, StokFiyatiBul, Show and the event handlers.
        /// </summary>
        Stok _stok;
        bool _gizligoster;
        /// <summary>
        /// Remembers the price list StokFiyatiBul last priced the line with.
        /// </summary>
        Stoklar.FiyatListeleri.FiyatListesi _fiyatlistesi;
        /// <summary>
        /// Taken in the constructor from CrossSimpleAudioPlayer.Current, the plugin's shared player
        /// instance.
        /// </summary>
        Plugin.SimpleAudioPlayer.ISimpleAudioPlayer player;
        // Both shelves start empty; Ekle refuses the line until each is chosen or scanned.
        string _cikan_raf_kodu = "";
        string _giren_raf_kodu = "";

        /// <summary>
        /// Takes the same arguments as StokSepeteEkleme's first constructor: the quantity comes in
        /// the chosen unit and is kept in the first unit, and the price is searched for it.
        /// </summary>
        public StokSepeteEklemeRafTransfer(ContentPage parent_page, AbsoluteLayout parent_view, StokSepeteEklemeSettings settings, Evrak evrak, string stokkodu, int birim_pntr,
            List<BEDEN_HAREKETLERI> renk_beden_hareketleri, string parti_kodu, int lot_no, List<Stoklar.StokSerino.STOK_SERINO_TANIMLARI> seri_nolari, double Miktar, string barkod)
        {
            // _parent_view is the AbsoluteLayout that Show adds this pop-up to, so it must be the
            // layout that is on screen when Show runs.
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
            _evrak = evrak;
            _gizligoster = false;
            // Only the player reference is taken here; nothing is loaded into it in the
            // constructor.
            player = Plugin.SimpleAudioPlayer.CrossSimpleAudioPlayer.Current;
            // The lookup passes the document's wholesale/retail value with the stock code, so the
            // stock record is read in the context of this document's kind.
            _stok = StokSqlite.GetStok(stokkodu, evrak.GetToptanPerakende());
            // Units are numbered 1 to 4, as the switches in Show expect, so a caller passing 0
            // gets the first unit. The unit must be stored before StokFiyatiBul runs, because it
            // passes sth_birim_pntr to the price query.
            if (birim_pntr == 0)
                birim_pntr = 1;
            _stok.ekleme_bilgileri.sth_birim_pntr = birim_pntr;
            // MiktarBul runs after the unit has been stored, so the unit is already in place when
            // it runs. Show turns the stored value back with MiktarCevir before putting it in the
            // entry box.
            _stok.ekleme_bilgileri.Miktar = MiktarBul(Miktar);
            // The document's price list is read again from SQLite by its number, sfl_sirano, and
            // that fresh record is what prices the line and what _fiyatlistesi keeps.
            StokFiyatiBul(Stoklar.FiyatListeleri.FiyatListesiSqlite.GetFiyatListesi(_evrak.FiyatListesi.sfl_sirano));

            // These values are stored as given, with no check. Show later raises a lot number of 0
            // to 1, prefills the batch and lot entries, and preloads up to ten colour/size rows
            // from this list.
            _stok.ekleme_bilgileri.renk_beden_hareketleri = renk_beden_hareketleri;
            _stok.ekleme_bilgileri.parti_kodu = parti_kodu;
            _stok.ekleme_bilgileri.lot_no = lot_no;
            _stok.ekleme_bilgileri.etiket_basimi_barkod = barkod;
            _stok.ekleme_bilgileri.serino_tanimlari = seri_nolari;
            // Project and responsibility centre are taken from the document and shown read-only as
            // labels in Show. The project and responsibility-centre icons are the only way Show
            // offers to change them.
            _stok.ekleme_bilgileri.proje_kodu = evrak.proje.pro_kodu;
            _stok.ekleme_bilgileri.sorumluluk_merkezi_kodu = evrak.sorumlulukmerkezi.som_kod;
        }

        /// <summary>
        /// The line's unit price from the price sources of the document's kind, as StokSepeteEkleme
        /// finds it; this pop-up shows no price, so nothing else is refreshed.
        /// </summary>
        private void StokFiyatiBul(Stoklar.FiyatListeleri.FiyatListesi fiyatlistesi)
        {
            // The list is stored before the lookup, so _fiyatlistesi matches the list the current
            // price came from.
            _fiyatlistesi = fiyatlistesi;
            // The customer card is loaded by the document's customer code. Two user parameters go
            // with it: an integer flag compared with 1 and a personnel code string. The card's own
            // code, parent customer code and sales discount code then feed the price query.
            CariHesaplar.Cari secilecari = CariHesaplar.CariSqlite.GetCariByCariKod(_evrak.cari.cari_kod, AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
            // "0" is kept only when GetSatisAlis is none of the three cases below. Each case
            // replaces it with the price-source order string from the user parameter for
            // purchases, sales or other documents.
            string StokFiyatKaynagiSirasi = "0";
            switch (_evrak.GetSatisAlis)
            {
                case enum_SatisAlis.Alis:
                    StokFiyatKaynagiSirasi = AppBase.KullaniciParametreleri._GetParametre("AlisFiyatKaynaklari")._GetString;
                    break;
                case enum_SatisAlis.Satis:
                    StokFiyatKaynagiSirasi = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
                    break;
                case enum_SatisAlis.Diger:
                    StokFiyatKaynagiSirasi = AppBase.KullaniciParametreleri._GetParametre("DigerFiyatKaynaklari")._GetString;
                    break;
            }
            // The price query gets the stock, its VAT pointer, the list number and its
            // VAT-included flag, the customer codes, the line's unit, the source warehouse, the
            // document date, the parsed source order, the tax definitions and the payment plan.
            // Its result object replaces BirimFiyat whole.
            _stok.ekleme_bilgileri.BirimFiyat = StokSqlite.GetFiyatFromMultiSource(_stok, _stok.ekleme_bilgileri.vergi_pntr, fiyatlistesi.sfl_sirano, fiyatlistesi.sfl_kdvdahil, secilecari.cari_kod, _stok.ekleme_bilgileri.sth_birim_pntr, secilecari.cari_Ana_cari_kodu, secilecari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.EvrakTarihi, Stoklar.FiyatListeleri.FiyatUtility.GetFiyatKaynaklariList(StokFiyatKaynagiSirasi), AppBase._vergitanimlari, _evrak.odemeplani);
            // A gross price of 0 means the query found no price. The currency is then set from the
            // document, so an unpriced line still carries the document's currency.
            if (_stok.ekleme_bilgileri.BirimFiyat.FiyatBrut == 0)
                _stok.ekleme_bilgileri.BirimFiyat.DovizCinsi = _evrak.dovizcinsi;
        }

        /// <summary>
        /// Builds and shows the view from the state the constructor prepared. Each call runs
        /// InitializeComponent and attaches every handler with +=, so a second call on the same
        /// instance would rebuild the XAML and attach all handlers again.
        /// </summary>
        public void Show()
        {
            Stopwatch sayac = new Stopwatch();
            sayac.Start();
            // Creates the named controls from the XAML. Every later step reads or wires those
            // controls, so this call has to come first.
            InitializeComponent();

            // A lot number of 0 is raised to 1 before the lot entry below displays it.
            if (_stok.ekleme_bilgileri.lot_no == 0) _stok.ekleme_bilgileri.lot_no = 1;

            // A non-empty custom title wins; otherwise the resource caption is used. A null
            // BaslikOzel also passes the != "" test and is assigned as the title.
            if (_settings.BaslikOzel != "")
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            else
                v_navigasyon._BaslikText = AppResource.evrakgirisi_stok_secimi;
            // The navigation bar acts only as a header with a cancel action. Multi-select,
            // filtering and search are switched off, and only the cancel and title-tap events are
            // handled.
            v_navigasyon._MultiSelect = false;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;

            l_baslik_satir_aciklamasi.Text = AppResource.genel_satir_aciklamasi;
            b_ekle.Text = AppResource.evrakgirisi_sepete_ekle;

            // _cikan_raf_kodu is still empty when Show runs, so this label shows just the caption
            // until an exit shelf is chosen or scanned.
            l_baslik_raf_cikis.Text = "Çıkış Rafı : " + this._cikan_raf_kodu;
            // Builds one line listing the quantity on every shelf for this stock in the source
            // warehouse, always in the first unit's name. For rows ("A1", 5) and ("", 2) with unit
            // "AD" it gives "BULUNDUĞU RAFLAR :  A1 : 5 AD, YOK : 2 AD". Note the double space
            // after the caption, which comes from the leading " ".
            string raf_durumu = "BULUNDUĞU RAFLAR : ";
            string vir = "";
            foreach (Utility.GenelListDouble item in Stoklar.StokSqlite.GetDepoMiktarRafli(_stok.sto_kod, _evrak.KaynakDepo.dep_no))
            {
                // An empty shelf code is replaced with "YOK" on the returned item itself, not only
                // in the text built here.
                if (item.Kod == "") item.Kod = "YOK";
                raf_durumu += vir + " " + item.Kod + " : " + item.Miktar.ToString() + " " + _stok.sto_birim1_ad;
                vir = ",";
            }
            l_raf_miktarlari.Text = raf_durumu;
            // The exit and entry shelf barcode entries are the scan route for setting the two
            // shelf codes. The tap icons wired near the end of Show are the picking route.
            e_raf_barkodu_cikis.Completed += E_raf_barkodu_cikis_Completed;
            e_raf_barkodu_giris.Completed += E_raf_barkodu_giris_Completed;

            // The first unit name is always added; units 2 to 4 are added only when their name is
            // neither null nor empty. Picker positions therefore differ from unit numbers when a
            // unit is skipped. For example, with unit 2 empty, unit 3 sits at index 1.
            var birimler = new List<string>();  //SPİNNER DA GÖSTERİLECEK İTEMLER
            birimler.Add(_stok.sto_birim1_ad);
            if (_stok.sto_birim2_ad != "" && _stok.sto_birim2_ad != null) birimler.Add(_stok.sto_birim2_ad);
            if (_stok.sto_birim3_ad != "" && _stok.sto_birim3_ad != null) birimler.Add(_stok.sto_birim3_ad);
            if (_stok.sto_birim4_ad != "" && _stok.sto_birim4_ad != null) birimler.Add(_stok.sto_birim4_ad);

            p_birim.ItemsSource = birimler;

            // Only an empty first unit name hides the picker. The serial-number branch below may
            // hide it again, and a user parameter may disable it.
            if (_stok.sto_birim1_ad == "")
                p_birim.IsVisible = false;
            else
                p_birim.IsVisible = true;
            //SADECE SON SEÇİLEN BİRİMİ BELİRLE, FİYATLAR UPDATE EDİLİNCE İŞLEM KARIŞIYOR İŞTE BU YÜZDEN YAZILDI
            int ac_sth_birim_pntr = 0;
            // Maps the line's unit number to its name, then finds that name's position in
            // birimler. Example: pointer 3 with units "AD", "", "KOLI" gives name "KOLI" in ["AD",
            // "KOLI"], so the index is 1. A pointer outside 1 to 4, or a name not in the list,
            // leaves index 0. Duplicate names resolve to the first match.
            string ac_sth_birim_ad = "";
            switch (_stok.ekleme_bilgileri.sth_birim_pntr)
            {
                case 1: ac_sth_birim_ad = _stok.sto_birim1_ad; break;
                case 2: ac_sth_birim_ad = _stok.sto_birim2_ad; break;
                case 3: ac_sth_birim_ad = _stok.sto_birim3_ad; break;
                case 4: ac_sth_birim_ad = _stok.sto_birim4_ad; break;
            }
            int pos1 = 0;
            foreach (var item in birimler)
            {
                if (item == ac_sth_birim_ad)
                {
                    ac_sth_birim_pntr = pos1;
                    break;
                }

                pos1++;
            }
            // The initial selection is set before P_birim_SelectedIndexChanged is attached near
            // the end of Show, so it does not run that handler.
            p_birim.SelectedIndex = ac_sth_birim_pntr;

            var aktif_fiyat_birimi_ad = "";
            switch (_stok.ekleme_bilgileri.BirimFiyat.BirimPntr)
            {
                case 1: aktif_fiyat_birimi_ad = _stok.sto_birim1_ad; break;
                case 2: aktif_fiyat_birimi_ad = _stok.sto_birim2_ad; break;
                case 3: aktif_fiyat_birimi_ad = _stok.sto_birim3_ad; break;
                case 4: aktif_fiyat_birimi_ad = _stok.sto_birim4_ad; break;
            }

            int pos = 0;
            foreach (var item in birimler)
            {
                if (item == aktif_fiyat_birimi_ad)
                    break;
                else
                    pos++;
            }
            // For colour- or size-tracked stock, the single quantity entry and its +/- images are
            // hidden. Quantities are then entered in up to ten rows, each with a colour picker, a
            // size picker, a quantity entry and +/- images. Other stock takes the else branch,
            // where the whole colour/size section is hidden.
            if (_stok.sto_renkDetayli || _stok.sto_bedenli_takip)
            {
                e_miktar.IsVisible = false;
                l_baslik_miktar_girisi.IsVisible = false;
                i_miktar_arti.IsVisible = false;
                i_miktar_eksi.IsVisible = false;
                // A size-only stock hides all ten colour pickers, so its rows show only size and
                // quantity.
                if (_stok.sto_renkDetayli == false)
                {
                    p_renk1.IsVisible = false;
                    p_renk2.IsVisible = false;
                    p_renk3.IsVisible = false;
                    p_renk4.IsVisible = false;
                    p_renk5.IsVisible = false;
                    p_renk6.IsVisible = false;
                    p_renk7.IsVisible = false;
                    p_renk8.IsVisible = false;
                    p_renk9.IsVisible = false;
                    p_renk10.IsVisible = false;
                }
                // A colour-only stock hides all ten size pickers in the same way.
                if (_stok.sto_bedenli_takip == false)
                {
                    p_beden1.IsVisible = false;
                    p_beden2.IsVisible = false;
                    p_beden3.IsVisible = false;
                    p_beden4.IsVisible = false;
                    p_beden5.IsVisible = false;
                    p_beden6.IsVisible = false;
                    p_beden7.IsVisible = false;
                    p_beden8.IsVisible = false;
                    p_beden9.IsVisible = false;
                    p_beden10.IsVisible = false;
                }

                // Quick-sale documents keep only the first row: pickers, quantity entries and +/-
                // images of rows 2 to 10 are hidden. This block only hides controls, so a picker
                // hidden above stays hidden.
                if (_evrak.evraktipi == enum_GenelEvrakTipleri.HIZLI_SATIS)
                {
                    p_renk2.IsVisible = false;
                    p_renk3.IsVisible = false;
                    p_renk4.IsVisible = false;
                    p_renk5.IsVisible = false;
                    p_renk6.IsVisible = false;
                    p_renk7.IsVisible = false;
                    p_renk8.IsVisible = false;
                    p_renk9.IsVisible = false;
                    p_renk10.IsVisible = false;
                    p_beden2.IsVisible = false;
                    p_beden3.IsVisible = false;
                    p_beden4.IsVisible = false;
                    p_beden5.IsVisible = false;
                    p_beden6.IsVisible = false;
                    p_beden7.IsVisible = false;
                    p_beden8.IsVisible = false;
                    p_beden9.IsVisible = false;
                    p_beden10.IsVisible = false;
                    e_miktar_renkbeden2.IsVisible = false;
                    e_miktar_renkbeden3.IsVisible = false;
                    e_miktar_renkbeden4.IsVisible = false;
                    e_miktar_renkbeden5.IsVisible = false;
                    e_miktar_renkbeden6.IsVisible = false;
                    e_miktar_renkbeden7.IsVisible = false;
                    e_miktar_renkbeden8.IsVisible = false;
                    e_miktar_renkbeden9.IsVisible = false;
                    e_miktar_renkbeden10.IsVisible = false;

                    i_renkbeden_eksi2.IsVisible = false;
                    i_renkbeden_eksi3.IsVisible = false;
                    i_renkbeden_eksi4.IsVisible = false;
                    i_renkbeden_eksi5.IsVisible = false;
                    i_renkbeden_eksi6.IsVisible = false;
                    i_renkbeden_eksi7.IsVisible = false;
                    i_renkbeden_eksi8.IsVisible = false;
                    i_renkbeden_eksi9.IsVisible = false;
                    i_renkbeden_eksi10.IsVisible = false;
                    i_renkbeden_arti2.IsVisible = false;
                    i_renkbeden_arti3.IsVisible = false;
                    i_renkbeden_arti4.IsVisible = false;
                    i_renkbeden_arti5.IsVisible = false;
                    i_renkbeden_arti6.IsVisible = false;
                    i_renkbeden_arti7.IsVisible = false;
                    i_renkbeden_arti8.IsVisible = false;
                    i_renkbeden_arti9.IsVisible = false;
                    i_renkbeden_arti10.IsVisible = false;
                }

                // Colour names are taken from slots 1 to 60 in order, stopping at the first empty
                // slot. Later slots are skipped even when filled: slots "A", "B", "", "D" give
                // ["A", "B"]. Picker index i therefore means colour number i + 1, which the row
                // preload below relies on.
                STOK_RENK_TANIMLARI STOrnk = StokSqlite.GetStokRenkTanimi(_stok.sto_renk_kodu);
                List<string> liste_renkler = new List<string>();

                bool renk_kirilim_devam = true;
                if (STOrnk.rnk_kirilim_1 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_1);
                else
                    renk_kirilim_devam = false;
                if (STOrnk.rnk_kirilim_2 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_2);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_3 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_3);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_4 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_4);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_5 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_5);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_6 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_6);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_7 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_7);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_8 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_8);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_9 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_9);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_10 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_10);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_11 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_11);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_12 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_12);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_13 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_13);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_14 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_14);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_15 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_15);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_16 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_16);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_17 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_17);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_18 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_18);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_19 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_19);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_20 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_20);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_21 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_21);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_22 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_22);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_23 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_23);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_24 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_24);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_25 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_25);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_26 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_26);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_27 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_27);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_28 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_28);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_29 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_29);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_30 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_30);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_31 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_31);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_32 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_32);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_33 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_33);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_34 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_34);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_35 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_35);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_36 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_36);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_37 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_37);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_38 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_38);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_39 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_39);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_40 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_40);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_41 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_41);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_42 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_42);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_43 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_43);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_44 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_44);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_45 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_45);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_46 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_46);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_47 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_47);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_48 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_48);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_49 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_49);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_50 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_50);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_51 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_51);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_52 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_52);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_53 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_53);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_54 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_54);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_55 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_55);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_56 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_56);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_57 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_57);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_58 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_58);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_59 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_59);
                else
                    renk_kirilim_devam = false; ;
                if (STOrnk.rnk_kirilim_60 != "" && renk_kirilim_devam)
                    liste_renkler.Add(STOrnk.rnk_kirilim_60);
                else
                    renk_kirilim_devam = false;

                // All ten colour pickers are given the same list instance, so each row offers the
                // same colours.
                p_renk1.ItemsSource = liste_renkler;
                p_renk2.ItemsSource = liste_renkler;
                p_renk3.ItemsSource = liste_renkler;
                p_renk4.ItemsSource = liste_renkler;
                p_renk5.ItemsSource = liste_renkler;
                p_renk6.ItemsSource = liste_renkler;
                p_renk7.ItemsSource = liste_renkler;
                p_renk8.ItemsSource = liste_renkler;
                p_renk9.ItemsSource = liste_renkler;
                p_renk10.ItemsSource = liste_renkler;

                // Size names follow the same rule as colours, over slots 1 to 40: they stop at the
                // first empty slot, so index i means size number i + 1.
                STOK_BEDEN_TANIMLARI STObdn = StokSqlite.GetStokBedenTanimi(_stok.sto_beden_kodu);
                List<string> liste_bedenler = new List<string>();
                bool beden_kirilim_devam = true;
                if (STObdn.bdn_kirilim_1 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_1);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_2 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_2);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_3 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_3);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_4 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_4);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_5 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_5);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_6 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_6);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_7 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_7);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_8 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_8);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_9 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_9);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_10 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_10);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_11 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_11);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_12 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_12);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_13 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_13);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_14 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_14);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_15 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_15);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_16 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_16);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_17 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_17);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_18 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_18);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_19 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_19);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_20 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_20);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_21 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_21);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_22 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_22);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_23 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_23);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_24 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_24);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_25 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_25);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_26 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_26);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_27 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_27);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_28 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_28);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_29 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_29);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_30 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_30);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_31 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_31);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_32 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_32);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_33 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_33);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_34 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_34);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_35 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_35);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_36 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_36);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_37 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_37);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_38 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_38);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_39 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_39);
                else
                    beden_kirilim_devam = false; ;
                if (STObdn.bdn_kirilim_40 != "" && beden_kirilim_devam)
                    liste_bedenler.Add(STObdn.bdn_kirilim_40);
                else
                    beden_kirilim_devam = false;

                // All ten size pickers are given the same list instance.
                p_beden1.ItemsSource = liste_bedenler;
                p_beden2.ItemsSource = liste_bedenler;
                p_beden3.ItemsSource = liste_bedenler;
                p_beden4.ItemsSource = liste_bedenler;
                p_beden5.ItemsSource = liste_bedenler;
                p_beden6.ItemsSource = liste_bedenler;
                p_beden7.ItemsSource = liste_bedenler;
                p_beden8.ItemsSource = liste_bedenler;
                p_beden9.ItemsSource = liste_bedenler;
                p_beden10.ItemsSource = liste_bedenler;

                // Preloads rows from the incoming colour/size movements. Entry k fills row k + 1,
                // only the first ten entries are shown, and a picker is set only when its
                // dimension is tracked. Numbers are 1-based, so colour 3 becomes index 2; a number
                // of 0 gives -1, which leaves a Xamarin.Forms picker with no selection.
                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 0)
                {
                    if (_stok.sto_renkDetayli) p_renk1.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[0].GetRenkNo() - 1;
                    if (_stok.sto_bedenli_takip) p_beden1.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[0].GetBedenNo() - 1;
                    // The quantity goes through MiktarCevir, and any decimal comma becomes a dot,
                    // so "2,5" is shown as "2.5". The row entries' TextChanged handler is attached
                    // only later, so these prefills do not fire it.
                    e_miktar_renkbeden1.Text = MiktarCevir((_stok.ekleme_bilgileri.renk_beden_hareketleri[0].BdnHar_HarGor)).ToString().Replace(",", ".");
                }

                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 1)
                {
                    if (_stok.sto_renkDetayli) p_renk2.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[1].GetRenkNo() - 1;
                    if (_stok.sto_bedenli_takip) p_beden2.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[1].GetBedenNo() - 1;
                    e_miktar_renkbeden2.Text = MiktarCevir((_stok.ekleme_bilgileri.renk_beden_hareketleri[1].BdnHar_HarGor)).ToString().Replace(",", ".");
                }

                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 2)
                {
                    if (_stok.sto_renkDetayli) p_renk3.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[2].GetRenkNo() - 1;
                    if (_stok.sto_bedenli_takip) p_beden3.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[2].GetBedenNo() - 1;
                    e_miktar_renkbeden3.Text = MiktarCevir((_stok.ekleme_bilgileri.renk_beden_hareketleri[2].BdnHar_HarGor)).ToString().Replace(",", ".");
                }

                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 3)
                {
                    if (_stok.sto_renkDetayli) p_renk4.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[3].GetRenkNo() - 1;
                    if (_stok.sto_bedenli_takip) p_beden4.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[3].GetBedenNo() - 1;
                    e_miktar_renkbeden4.Text = MiktarCevir((_stok.ekleme_bilgileri.renk_beden_hareketleri[3].BdnHar_HarGor)).ToString().Replace(",", ".");
                }

                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 4)
                {
                    if (_stok.sto_renkDetayli) p_renk5.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[4].GetRenkNo() - 1;
                    if (_stok.sto_bedenli_takip) p_beden5.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[4].GetBedenNo() - 1;
                    e_miktar_renkbeden5.Text = MiktarCevir((_stok.ekleme_bilgileri.renk_beden_hareketleri[4].BdnHar_HarGor)).ToString().Replace(",", ".");
                }

                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 5)
                {
                    if (_stok.sto_renkDetayli) p_renk6.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[5].GetRenkNo() - 1;
                    if (_stok.sto_bedenli_takip) p_beden6.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[5].GetBedenNo() - 1;
                    e_miktar_renkbeden6.Text = MiktarCevir((_stok.ekleme_bilgileri.renk_beden_hareketleri[5].BdnHar_HarGor)).ToString().Replace(",", ".");
                }

                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 6)
                {
                    if (_stok.sto_renkDetayli) p_renk7.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[6].GetRenkNo() - 1;
                    if (_stok.sto_bedenli_takip) p_beden7.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[6].GetBedenNo() - 1;
                    e_miktar_renkbeden7.Text = MiktarCevir((_stok.ekleme_bilgileri.renk_beden_hareketleri[6].BdnHar_HarGor)).ToString().Replace(",", ".");
                }

                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 7)
                {
                    if (_stok.sto_renkDetayli) p_renk8.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[7].GetRenkNo() - 1;
                    if (_stok.sto_bedenli_takip) p_beden8.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[7].GetBedenNo() - 1;
                    e_miktar_renkbeden8.Text = MiktarCevir((_stok.ekleme_bilgileri.renk_beden_hareketleri[7].BdnHar_HarGor)).ToString().Replace(",", ".");
                }

                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 8)
                {
                    if (_stok.sto_renkDetayli) p_renk9.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[8].GetRenkNo() - 1;
                    if (_stok.sto_bedenli_takip) p_beden9.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[8].GetBedenNo() - 1;
                    e_miktar_renkbeden9.Text = MiktarCevir((_stok.ekleme_bilgileri.renk_beden_hareketleri[8].BdnHar_HarGor)).ToString().Replace(",", ".");
                }

                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 9)
                {
                    if (_stok.sto_renkDetayli) p_renk10.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[9].GetRenkNo() - 1;
                    if (_stok.sto_bedenli_takip) p_beden10.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[9].GetBedenNo() - 1;
                    e_miktar_renkbeden10.Text = MiktarCevir((_stok.ekleme_bilgileri.renk_beden_hareketleri[9].BdnHar_HarGor)).ToString().Replace(",", ".");
                }

                // Called only for colour/size stock, after every row has received its preloaded
                // picker selections and quantities.
                et_miktar_ayarla();
            }
            else
            {
                // Stock without colour or size hides the whole row section. Here the quantity
                // entry gets focus at once when StokEklemeMiktarFocus is set; a second, delayed
                // focus request is made at the end of Show.
                s_renkbeden.IsVisible = false;
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeMiktarFocus")._GetBoolean) e_miktar.Focus();
            }

            // Serial-tracked stock (sto_detay_takip 3) switches to serial entry in the listed
            // document kinds. Four order and offer kinds qualify only when their own user
            // parameter is on, and a received order offer also needs VerilenTeklifMi false. This
            // runs after the colour/size block, so it hides the quantity entry and unit picker
            // whatever was set before.
            if (_stok.sto_detay_takip == 3 && (_evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI || _evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI || _evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLAR_ARASI_SEVK_IRSALIYESI || _evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI || _evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI || _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_FATURASI || _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI || _evrak.evraktipi == enum_GenelEvrakTipleri.KONSINYE_CIKIS_IRSALIYESI || _evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLAR_ARASI_SEVK_FIRSATI || _evrak.evraktipi == enum_GenelEvrakTipleri.KONSINYE_CIKIS_IRSALIYESI || (_evrak.evraktipi == enum_GenelEvrakTipleri.ALINAN_SIPARIS_TEKLIFI && _evrak.VerilenTeklifMi == false && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisSerinoAktif")._GetBoolean == true) || (_evrak.evraktipi == enum_GenelEvrakTipleri.VERILEN_SIPARIS_TEKLIFI && AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisSerinoAktif")._GetBoolean == true) || (_evrak.evraktipi == enum_GenelEvrakTipleri.PROFORMA_SIPARISI && AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisSerinoAktif")._GetBoolean == true) || (_evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLAR_ARASI_SIPARIS_TEKLIFI && AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisSerinoAktif")._GetBoolean == true)))
            {

                s_miktargirisi.IsVisible = false;
                l_baslik_miktar_girisi.IsVisible = false;
                e_miktar.IsVisible = false;
                i_miktar_arti.IsVisible = false;
                i_miktar_eksi.IsVisible = false;
                p_birim.IsVisible = false;
                s_serino.IsVisible = true;

                // Runs before the serial entry's handlers are attached and before it takes focus.
                et_miktar_ayarla_seri_no();

                e_serino.Completed += E_serino_Completed;
                e_serino.TextChanged += E_serino_TextChanged;
                // Focus goes to the serial entry here. The delayed focus at the end of Show still
                // targets e_miktar whenever StokEklemeMiktarFocus is set.
                e_serino.Focus();
            }
            else
                s_serino.IsVisible = false;

            // The project section, with its label and change icon, is shown only when this user
            // parameter is on.
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeProjeKoduGoster")._GetBoolean == true)
            {
                s_proje.IsVisible = true;
                l_proje_baslik.Text = AppResource.evrakgirisi_proje;
            }
            else
                s_proje.IsVisible = false;

            // The responsibility-centre section is shown only when its own user parameter is on.
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeSorumlulukMerkeziGoster")._GetBoolean == true)
            {
                s_sorumluluk.IsVisible = true;
                l_proje_baslik.Text = AppResource.evrakgirisi_proje;
            }
            else
                s_sorumluluk.IsVisible = false;

            // Tracking 1 or 2 shows the batch entry in the listed document kinds; 2 also shows the
            // lot entry below. Example: tracking 2 on a sales invoice shows both, tracking 1 shows
            // only batch, and a kind outside the list shows neither.
            if (_stok.sto_detay_takip == 1 || _stok.sto_detay_takip == 2)
            {
                if (_evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI_IADE ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLAR_ARASI_SEVK_IRSALIYESI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI_IADE ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI_IADE ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_FATURASI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.ALINAN_SIPARIS_TEKLIFI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_FATURASI_IADE ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.MUSTAHSIL_MAKBUZU ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.KONSINYE_CIKIS_IRSALIYESI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLAR_ARASI_SEVK_FIRSATI)
                {
                    s_parti.IsVisible = true;
                    // The batch entry is prefilled with the constructor's parti_kodu before its
                    // handlers are attached, so the prefill does not run them. The handlers are
                    // attached only when the section is shown.
                    e_parti.Text = _stok.ekleme_bilgileri.parti_kodu;
                    e_parti.Completed += E_parti_Completed;
                    e_parti.TextChanged += E_parti_TextChanged;
                }
                else
                {
                    s_parti.IsVisible = false;
                }
            }
            else
            {
                s_parti.IsVisible = false;
            }

            // The lot section uses the same document-kind list as the batch section, but requires
            // tracking 2.
            if (_stok.sto_detay_takip == 2)
            {
                if (_evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI_IADE ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLAR_ARASI_SEVK_IRSALIYESI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_FATURASI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.PERAKENDE_SATIS_IRSALIYESI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI_IADE ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI_IADE ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_FATURASI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.ALINAN_SIPARIS_TEKLIFI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_FATURASI_IADE ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.MUSTAHSIL_MAKBUZU ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.KONSINYE_CIKIS_IRSALIYESI ||
                    _evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLAR_ARASI_SEVK_FIRSATI)
                {
                    s_lot.IsVisible = true;
                    // Shows lot_no after the 0-to-1 raise at the top of Show. Its handlers are
                    // likewise attached only after the prefill.
                    e_lot.Text = _stok.ekleme_bilgileri.lot_no.ToString();
                    e_lot.Completed += E_lot_Completed;
                    e_lot.TextChanged += E_lot_TextChanged;
                }
                else
                {
                    s_lot.IsVisible = false;
                }
            }
            else
            {
                s_lot.IsVisible = false;
            }

            // These labels show the document's project and responsibility centre as copied by the
            // constructor.
            l_proje.Text = _stok.ekleme_bilgileri.proje_kodu;
            l_sorumluluk.Text = _stok.ekleme_bilgileri.sorumluluk_merkezi_kodu;

            e_aciklama.Text = _stok.ekleme_bilgileri.Aciklama1;
            // The stored quantity is converted back with MiktarCevir and its decimal comma
            // replaced by a dot. This happens before E_miktar_TextChanged is attached, so the
            // prefill does not run it.
            e_miktar.Text = MiktarCevir(_stok.ekleme_bilgileri.Miktar).ToString().Replace(",", ".");

            // The three quantity labels start empty. Parameters that are off leave the two order
            // labels without text.
            l_depomiktar.Text = "";
            l_aciksiparismiktari.Text = "";
            l_verilensiparismiktari.Text = "";

            // Both order figures stay 0 when their parameters are off. The bracketed figure after
            // the warehouse quantity then never appears.
            double dblAcikSiparisMiktari = 0;
            double dblGidecekMalMiktari = 0;

            string strDepoMiktariAyar = AppBase.KullaniciParametreleri._GetParametre("ToplamDepoMiktarindanCikartilacakDepolar")._GetString;
            bool blnDepoMiktarEksileriSifirGoster = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarEksileriSifirGoster")._GetBoolean;
            string strDepoMiktarGosterimSekli = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarGosterimSekli")._GetString;
            bool blnStokListelemeAcikSiparisMiktariGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeAcikSiparisMiktariGoster")._GetBoolean;
            bool blnStokListelemeOlmayanStokKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeOlmayanStokKirmiziGoster")._GetBoolean;
            // Chooses whether GetDepoMiktar reads the summary movement table. The same flag is
            // passed to every warehouse read below.
            bool blnStokHareketleriOzetTabloKullanilsin = AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_STOK_HAREKETLERI_OZET")._GetBoolean;

            double dblDepoMiktar = 0;
            // Stock quantity for the document's source warehouse, in the first unit.
            dblDepoMiktar = StokSqlite.GetDepoMiktar(_stok.sto_kod, _evrak.KaynakDepo.dep_no, blnStokHareketleriOzetTabloKullanilsin);

            // Only when the source warehouse number is 0 are the quantities of the warehouses
            // listed in the parameter subtracted. With "2,5" the figure is reduced by the
            // quantities of warehouses 2 and 5. Each item goes through int.Parse, so an item that
            // is not an integer, such as an empty one from a trailing comma, throws
            // FormatException.
            if (_evrak.KaynakDepo.dep_no == 0)
            {
                if (strDepoMiktariAyar != "")
                {
                    string[] dep_nolar = strDepoMiktariAyar.Split(',');
                    foreach (string item in dep_nolar)
                    {
                        dblDepoMiktar -= StokSqlite.GetDepoMiktar(_stok.sto_kod, int.Parse(item), blnStokHareketleriOzetTabloKullanilsin);
                    }
                }
            }

            // With this parameter on, a negative total is shown as 0. The changed value is also
            // what the bracketed figure and the red/other colour check below use.
            if (dblDepoMiktar < 0 && blnDepoMiktarEksileriSifirGoster == true)
            {
                dblDepoMiktar = 0;
            }

            string stk_miktar = "";
            // The default text is the quantity rounded to two decimals. Any display mode other
            // than "0" or empty replaces it with GenelUtility.MiktariArtiliSekildeGoster's text
            // for the same value.
            stk_miktar = Math.Round(dblDepoMiktar, 2).ToString();

            string miktariArtiliSekildeGoster = strDepoMiktarGosterimSekli;
            if (miktariArtiliSekildeGoster != "0" && miktariArtiliSekildeGoster != "")
            {
                stk_miktar = GenelUtility.MiktariArtiliSekildeGoster(dblDepoMiktar, miktariArtiliSekildeGoster);
            }

            // Colour/size stock also gets a two-column grid built in code: one row per colour/size
            // combination, holding the quantity in the source warehouse. Columns are equal width
            // (1 star each) and each row is 30 units high.
            if (_stok.sto_renkDetayli || _stok.sto_bedenli_takip)
            {
                STOK_BEDEN_TANIMLARI bdntanim = StokSqlite.GetStokBedenTanimi(_stok.sto_beden_kodu);
                STOK_RENK_TANIMLARI rnktanim = StokSqlite.GetStokRenkTanimi(_stok.sto_renk_kodu);

                List<BEDEN_HAREKETLERI> rbmiktarlar = StokSqlite.GetStokRenkBedenDepoDurumuHepsi(_stok.sto_kod, _evrak.KaynakDepo.dep_no);

                Grid grid_renkbeden = new Grid();
                grid_renkbeden.ColumnSpacing = 0;
                grid_renkbeden.RowSpacing = 1;
                grid_renkbeden.Margin = new Thickness(0, 0, 0, 0);

                grid_renkbeden.RowDefinitions = new RowDefinitionCollection();
                grid_renkbeden.ColumnDefinitions = new ColumnDefinitionCollection();

                grid_renkbeden.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid_renkbeden.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                int row_count = 0;
                bool kontrol_zebra = false;

                GridLength gridRowHeight = new GridLength(25);

                Color headerBackgroundColor = Color.FromHex("#e2e2e2");
                Color headerTextColor = Color.FromHex("#4b2300");
                LayoutOptions horizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true);
                LayoutOptions verticalOptions = new LayoutOptions(LayoutAlignment.Fill, true);

                GridLength grid_length_miktar = new GridLength(30);

                TextAlignment textAlignmentMikro = TextAlignment.End;
                TextAlignment textAlignmentMikroBeyaz = TextAlignment.End;
                double fontsize = 14;
                Thickness gridMargin = new Thickness(0, 0, 0, 0);
                FontAttributes fontattributes = FontAttributes.Italic;
                Color satirAltColorMiktar = Color.FromHex("#101010");
                Color satirAltBackgroundColorMiktar = Color.FromHex("#F0F0F0");
                Color satirAltColorMiktarZebra = Color.FromHex("#101010");
                Color satirAltBackgroundColorMiktarZebra = Color.FromHex("#E9E9E9");

                TextAlignment textAlignmentMikroDepo = TextAlignment.Start;
                TextAlignment textAlignmentMikroDepoBeyaz = TextAlignment.Center;
                LayoutOptions horizontalOptionsDepo = new LayoutOptions(LayoutAlignment.Fill, true);
                LayoutOptions verticalOptionsDepo = new LayoutOptions(LayoutAlignment.Fill, true);
                double fontsizeDepo = 14;
                Thickness gridMarginDepo = new Thickness(0, 0, 0, 0);
                FontAttributes fontattributesDepo = FontAttributes.Bold;
                Color satirAltColorMiktarDepo = Color.FromHex("#005d8d");
                Color satirAltBackgroundColorMiktarDepo = Color.FromHex("#F0F0F0");
                Color satirAltColorMiktarZebraDepo = Color.FromHex("#005d8d");
                Color satirAltBackgroundColorMiktarZebraDepo = Color.FromHex("#E9E9E9");

                // Each movement becomes one row: "colour size : " in column 0 and its quantity
                // rounded to two decimals in column 1. kontrol_zebra flips after every row, so the
                // first row uses the plain colours and every second row the zebra colours.
                foreach (BEDEN_HAREKETLERI item in rbmiktarlar)
                {
                    grid_renkbeden.RowDefinitions.Add(new RowDefinition { Height = grid_length_miktar });

                    var bedenadi = item.GetBedenAdi(bdntanim);
                    var renkadi = item.GetRenkAdi(rnktanim);

                    // The name label is input-transparent, so taps on it pass through to whatever
                    // lies beneath.
                    var lbl_renkbedenad = new Label()
                    {
                        InputTransparent = true,
                        Margin = gridMargin,
                        Text = renkadi + " " + bedenadi + " : ",
                        HorizontalTextAlignment = textAlignmentMikroBeyaz,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = fontsize,
                        FontAttributes = fontattributes
                    };

                    if (kontrol_zebra)
                    {
                        lbl_renkbedenad.TextColor = satirAltColorMiktarZebra;
                        lbl_renkbedenad.BackgroundColor = satirAltBackgroundColorMiktarZebra;
                    }
                    else
                    {
                        lbl_renkbedenad.TextColor = satirAltColorMiktar;
                        lbl_renkbedenad.BackgroundColor = satirAltBackgroundColorMiktar;
                    }

                    Grid.SetRow(lbl_renkbedenad, row_count);
                    Grid.SetColumn(lbl_renkbedenad, 0);
                    grid_renkbeden.Children.Add(lbl_renkbedenad);

                    var lbl_depomiktar = new Label()
                    {
                        Margin = gridMarginDepo,
                        HorizontalTextAlignment = textAlignmentMikroDepo,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = fontsizeDepo,
                        FontAttributes = fontattributesDepo,
                        Text = Math.Round(item.BdnHar_HarGor, 2).ToString()
                    };

                    if (kontrol_zebra)
                    {
                        lbl_depomiktar.TextColor = satirAltColorMiktarZebraDepo;
                        lbl_depomiktar.BackgroundColor = satirAltBackgroundColorMiktarZebraDepo;
                    }
                    else
                    {
                        lbl_depomiktar.TextColor = satirAltColorMiktarDepo;
                        lbl_depomiktar.BackgroundColor = satirAltBackgroundColorMiktarDepo;
                    }

                    Grid.SetRow(lbl_depomiktar, row_count);
                    Grid.SetColumn(lbl_depomiktar, 1);
                    grid_renkbeden.Children.Add(lbl_depomiktar);

                    if (kontrol_zebra)
                        kontrol_zebra = false;
                    else
                        kontrol_zebra = true;

                    row_count++;
                }
                // The grid is added to the depot status stack, which holds it below the other
                // warehouse information.
                s_renk_beden_depo_durumu.Children.Add(grid_renkbeden);
            }
            //AÇIK SİPARİŞ
            if (blnStokListelemeAcikSiparisMiktariGoster)
            {
                // Open orders for this stock in the source warehouse. A positive amount fills the
                // resource text with the rounded quantity and the first unit's name; zero or less
                // shows the no-open-order text.
                dblAcikSiparisMiktari = StokSqlite.GetAcikSiparisMiktari(_stok.sto_kod, _evrak.KaynakDepo.dep_no);
                if (dblAcikSiparisMiktari > 0)
                {
                    l_aciksiparismiktari.Text = String.Format(AppResource.siparis_miktar_birim_acik_siparis_var, Math.Round(dblAcikSiparisMiktari, 2).ToString(), _stok.sto_birim1_ad);
                }
                else
                {
                    l_aciksiparismiktari.Text = AppResource.siparis_acik_siparis_yok;
                }
            }

            //YOLDAKİ MAL MİKTARI  (VERİLEN SİPARİŞ)
            if (AppBase.KullaniciParametreleri._GetParametre("StokDetayiVerilenSiparisMiktariGoster")._GetBoolean)
            {
                // Unlike the open-order label, this label is hidden entirely when its parameter is
                // off. When on, a positive incoming quantity fills the resource text; otherwise
                // the no-order text is shown.
                l_verilensiparismiktari.IsVisible = true;
                dblGidecekMalMiktari = StokSqlite.GetYoldakiMalMiktari(_stok.sto_kod, _evrak.KaynakDepo.dep_no);
                if (dblGidecekMalMiktari > 0)
                {
                    l_verilensiparismiktari.Text = String.Format(AppResource.siparis_miktar_birim_verilen_siparis_var, Math.Round(dblGidecekMalMiktari, 2).ToString(), _stok.sto_birim1_ad);
                }
                else
                {
                    l_verilensiparismiktari.Text = AppResource.siparis_verilen_siparis_yok;
                }
            }
            else
            {
                l_verilensiparismiktari.IsVisible = false;
            }


            // Only a positive open-order amount adds the bracketed figure: warehouse minus open
            // orders plus incoming. With 10 in stock, 4 on open orders and 3 incoming, the label
            // reads "10(9) AD". Incoming goods alone never produce the bracket.
            string aciksip = "";
            if (dblAcikSiparisMiktari > 0)
            {
                aciksip = Math.Round(dblDepoMiktar - dblAcikSiparisMiktari + dblGidecekMalMiktari, 2).ToString();
                if (miktariArtiliSekildeGoster != "0" && miktariArtiliSekildeGoster != "")
                {
                    aciksip = GenelUtility.MiktariArtiliSekildeGoster(dblDepoMiktar - dblAcikSiparisMiktari + dblGidecekMalMiktari, miktariArtiliSekildeGoster);
                }
                aciksip = "(" + aciksip + ")";
            }

            l_depomiktar.Text = stk_miktar + aciksip + " " + _stok.sto_birim1_ad;

            Color stk_miktar_color;
            // With the parameter on, zero or negative stock is shown in red (255, 0, 0). Any other
            // case uses the second colour.
            if (dblDepoMiktar <= 0 && blnStokListelemeOlmayanStokKirmiziGoster == true)
            {
                stk_miktar_color = Color.FromRgb(255, 0, 0);
            }
            else
            {
                stk_miktar_color = Color.FromRgb(67, 143, 0);
            }

            l_depomiktar.TextColor = stk_miktar_color;

            // The unit picker stays visible but cannot be changed unless the user parameter allows
            // unit changes.
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimDegistirebilir")._GetBoolean == false)
            {
                p_birim.IsEnabled = false;
            }

            // Attached only after the initial SelectedIndex was set, so only user changes reach
            // the handler.
            p_birim.SelectedIndexChanged += P_birim_SelectedIndexChanged;

            #region olaylar
            // Only colour/size stock gets the ten rows' +/- tap handlers and the TextChanged
            // handler on each row's quantity entry. All ten entries share one handler. Rows hidden
            // for quick sales are wired as well.
            if (_stok.sto_renkDetayli || _stok.sto_bedenli_takip)
            {
                TapGestureRecognizer gest_renkbeden_arti1 = new TapGestureRecognizer();
                gest_renkbeden_arti1.Tapped += I_renkbeden_arti1_GestureRecognizer_Tapped;
                i_renkbeden_arti1.GestureRecognizers.Add(gest_renkbeden_arti1);

                TapGestureRecognizer gest_renkbeden_arti2 = new TapGestureRecognizer();
                gest_renkbeden_arti2.Tapped += I_renkbeden_arti2_GestureRecognizer_Tapped;
                i_renkbeden_arti2.GestureRecognizers.Add(gest_renkbeden_arti2);

                TapGestureRecognizer gest_renkbeden_arti3 = new TapGestureRecognizer();
                gest_renkbeden_arti3.Tapped += I_renkbeden_arti3_GestureRecognizer_Tapped;
                i_renkbeden_arti3.GestureRecognizers.Add(gest_renkbeden_arti3);

                TapGestureRecognizer gest_renkbeden_arti4 = new TapGestureRecognizer();
                gest_renkbeden_arti4.Tapped += I_renkbeden_arti4_GestureRecognizer_Tapped;
                i_renkbeden_arti4.GestureRecognizers.Add(gest_renkbeden_arti4);

                TapGestureRecognizer gest_renkbeden_arti5 = new TapGestureRecognizer();
                gest_renkbeden_arti5.Tapped += I_renkbeden_arti5_GestureRecognizer_Tapped;
                i_renkbeden_arti5.GestureRecognizers.Add(gest_renkbeden_arti5);

                TapGestureRecognizer gest_renkbeden_arti6 = new TapGestureRecognizer();
                gest_renkbeden_arti6.Tapped += I_renkbeden_arti6_GestureRecognizer_Tapped;
                i_renkbeden_arti6.GestureRecognizers.Add(gest_renkbeden_arti6);

                TapGestureRecognizer gest_renkbeden_arti7 = new TapGestureRecognizer();
                gest_renkbeden_arti7.Tapped += I_renkbeden_arti7_GestureRecognizer_Tapped;
                i_renkbeden_arti7.GestureRecognizers.Add(gest_renkbeden_arti7);

                TapGestureRecognizer gest_renkbeden_arti8 = new TapGestureRecognizer();
                gest_renkbeden_arti8.Tapped += I_renkbeden_arti8_GestureRecognizer_Tapped;
                i_renkbeden_arti8.GestureRecognizers.Add(gest_renkbeden_arti8);

                TapGestureRecognizer gest_renkbeden_arti9 = new TapGestureRecognizer();
                gest_renkbeden_arti9.Tapped += I_renkbeden_arti9_GestureRecognizer_Tapped;
                i_renkbeden_arti9.GestureRecognizers.Add(gest_renkbeden_arti9);

                TapGestureRecognizer gest_renkbeden_arti10 = new TapGestureRecognizer();
                gest_renkbeden_arti10.Tapped += I_renkbeden_arti10_GestureRecognizer_Tapped;
                i_renkbeden_arti10.GestureRecognizers.Add(gest_renkbeden_arti10);

                TapGestureRecognizer gest_renkbeden_eksi1 = new TapGestureRecognizer();
                gest_renkbeden_eksi1.Tapped += I_renkbeden_eksi1_GestureRecognizer_Tapped;
                i_renkbeden_eksi1.GestureRecognizers.Add(gest_renkbeden_eksi1);

                TapGestureRecognizer gest_renkbeden_eksi2 = new TapGestureRecognizer();
                gest_renkbeden_eksi2.Tapped += I_renkbeden_eksi2_GestureRecognizer_Tapped;
                i_renkbeden_eksi2.GestureRecognizers.Add(gest_renkbeden_eksi2);

                TapGestureRecognizer gest_renkbeden_eksi3 = new TapGestureRecognizer();
                gest_renkbeden_eksi3.Tapped += I_renkbeden_eksi3_GestureRecognizer_Tapped;
                i_renkbeden_eksi3.GestureRecognizers.Add(gest_renkbeden_eksi3);

                TapGestureRecognizer gest_renkbeden_eksi4 = new TapGestureRecognizer();
                gest_renkbeden_eksi4.Tapped += I_renkbeden_eksi4_GestureRecognizer_Tapped;
                i_renkbeden_eksi4.GestureRecognizers.Add(gest_renkbeden_eksi4);

                TapGestureRecognizer gest_renkbeden_eksi5 = new TapGestureRecognizer();
                gest_renkbeden_eksi5.Tapped += I_renkbeden_eksi5_GestureRecognizer_Tapped;
                i_renkbeden_eksi5.GestureRecognizers.Add(gest_renkbeden_eksi5);

                TapGestureRecognizer gest_renkbeden_eksi6 = new TapGestureRecognizer();
                gest_renkbeden_eksi6.Tapped += I_renkbeden_eksi6_GestureRecognizer_Tapped;
                i_renkbeden_eksi6.GestureRecognizers.Add(gest_renkbeden_eksi6);

                TapGestureRecognizer gest_renkbeden_eksi7 = new TapGestureRecognizer();
                gest_renkbeden_eksi7.Tapped += I_renkbeden_eksi7_GestureRecognizer_Tapped;
                i_renkbeden_eksi7.GestureRecognizers.Add(gest_renkbeden_eksi7);

                TapGestureRecognizer gest_renkbeden_eksi8 = new TapGestureRecognizer();
                gest_renkbeden_eksi8.Tapped += I_renkbeden_eksi8_GestureRecognizer_Tapped;
                i_renkbeden_eksi8.GestureRecognizers.Add(gest_renkbeden_eksi8);

                TapGestureRecognizer gest_renkbeden_eksi9 = new TapGestureRecognizer();
                gest_renkbeden_eksi9.Tapped += I_renkbeden_eksi9_GestureRecognizer_Tapped;
                i_renkbeden_eksi9.GestureRecognizers.Add(gest_renkbeden_eksi9);

                TapGestureRecognizer gest_renkbeden_eksi10 = new TapGestureRecognizer();
                gest_renkbeden_eksi10.Tapped += I_renkbeden_eksi10_GestureRecognizer_Tapped;
                i_renkbeden_eksi10.GestureRecognizers.Add(gest_renkbeden_eksi10);

                e_miktar_renkbeden1.TextChanged += E_miktar_renkbeden_TextChanged;
                e_miktar_renkbeden2.TextChanged += E_miktar_renkbeden_TextChanged;
                e_miktar_renkbeden3.TextChanged += E_miktar_renkbeden_TextChanged;
                e_miktar_renkbeden4.TextChanged += E_miktar_renkbeden_TextChanged;
                e_miktar_renkbeden5.TextChanged += E_miktar_renkbeden_TextChanged;
                e_miktar_renkbeden6.TextChanged += E_miktar_renkbeden_TextChanged;
                e_miktar_renkbeden7.TextChanged += E_miktar_renkbeden_TextChanged;
                e_miktar_renkbeden8.TextChanged += E_miktar_renkbeden_TextChanged;
                e_miktar_renkbeden9.TextChanged += E_miktar_renkbeden_TextChanged;
                e_miktar_renkbeden10.TextChanged += E_miktar_renkbeden_TextChanged;
            }

            // The main quantity +/- images are wired for every stock, including cases where they
            // were hidden above.
            TapGestureRecognizer gest_miktar_arti = new TapGestureRecognizer();
            gest_miktar_arti.Tapped += I_miktar_arti_GestureRecognizer_Tapped;
            i_miktar_arti.GestureRecognizers.Add(gest_miktar_arti);

            TapGestureRecognizer gest_miktar_eksi = new TapGestureRecognizer();
            gest_miktar_eksi.Tapped += I_miktar_eksi_GestureRecognizer_Tapped;
            i_miktar_eksi.GestureRecognizers.Add(gest_miktar_eksi);

            // The add button's handler is where the line is checked and accepted, including the
            // two shelf codes.
            b_ekle.Clicked += B_ekle_Clicked;

            // The settings icons for quantity, batch, lot, project and responsibility centre are
            // wired whether or not their sections are visible.
            TapGestureRecognizer gest_miktar_ayarlar = new TapGestureRecognizer();
            gest_miktar_ayarlar.Tapped += i_miktar_ayarlar_GestureRecognizer_Tapped;
            i_miktar_ayarlar.GestureRecognizers.Add(gest_miktar_ayarlar);

            TapGestureRecognizer gest_parti_ayarlar = new TapGestureRecognizer();
            gest_parti_ayarlar.Tapped += i_parti_ayarlar_GestureRecognizer_Tapped;
            i_parti_ayarlar.GestureRecognizers.Add(gest_parti_ayarlar);

            TapGestureRecognizer gest_lot_ayarlar = new TapGestureRecognizer();
            gest_lot_ayarlar.Tapped += i_lot_ayarlar_GestureRecognizer_Tapped;
            i_lot_ayarlar.GestureRecognizers.Add(gest_lot_ayarlar);

            TapGestureRecognizer gest_proje_ayarlar = new TapGestureRecognizer();
            gest_proje_ayarlar.Tapped += i_proje_ayarlar_GestureRecognizer_Tapped;
            i_proje_ayarlar.GestureRecognizers.Add(gest_proje_ayarlar);

            TapGestureRecognizer gest_sorumluluk_ayarlar = new TapGestureRecognizer();
            gest_sorumluluk_ayarlar.Tapped += i_sorumluluk_ayarlar_GestureRecognizer_Tapped;
            i_sorumluluk_ayarlar.GestureRecognizers.Add(gest_sorumluluk_ayarlar);

            // Tapping the exit or entry shelf icon is the pick route for the two shelf codes. The
            // barcode entries wired earlier are the scan route.
            TapGestureRecognizer gest_raf_cikis = new TapGestureRecognizer();
            gest_raf_cikis.Tapped += i_raf_cikis_GestureRecognizer_Tapped;
            i_raf_cikis.GestureRecognizers.Add(gest_raf_cikis);

            TapGestureRecognizer gest_raf_giris = new TapGestureRecognizer();
            gest_raf_giris.Tapped += i_raf_giris_GestureRecognizer_Tapped;
            i_raf_giris.GestureRecognizers.Add(gest_raf_giris);

            // The text handlers are attached last, after every entry has its prefilled text, so
            // the initial values do not run them.
            e_aciklama.TextChanged += E_aciklama_TextChanged;
            e_miktar.TextChanged += E_miktar_TextChanged;
            e_miktar.Completed += E_miktar_Completed;

            #endregion olaylar
            // Runs once all values and handlers are in place, before the pop-up is added to the
            // parent.
            EkranGuncelle();

            // Centres the inner panel (0.5, 0.5 proportional) and sizes it from the settings'
            // width and height percentages divided by 100. With AbsoluteLayoutFlags.All, those
            // bounds are read as proportions of the pop-up's own size.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100, _settings.YukseklikYuzdesi / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);

            // The pop-up itself covers the whole parent layout (0, 0, 1, 1 proportional), so it
            // lies over the page until it is removed.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            // The focus request waits 100 ms on a background task and is then marshalled to the
            // main thread. Focus therefore happens after the pop-up has been added and Show has
            // returned. It targets e_miktar even when the serial or colour/size branch hid that
            // entry.
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeMiktarFocus")._GetBoolean)
            {
                Task.Run(async () =>
                {
                    await Task.Delay(100);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        e_miktar.Focus();
                    });
                });
            }
            sayac.Stop();
        }
    }
}
