/*
 * Builds and shows the popup where a stock line is put into a document's basket, using the fields
 * _stok, _evrak, _settings and _parent_view. Show first creates the XAML controls and then fills
 * them from _stok.ekleme_bilgileri and the stock card. It shows or hides whole sections
 * (color/size rows, serial number, raf, parti, lot, gider kodu, MF, discounts) according to the
 * stock's tracking flags, the document type and user parameters. It then computes the displayed
 * unit price, the warehouse quantity text and a color/size stock grid, and loads the stock image.
 * Event handlers are attached only after the initial values are in place, so filling the controls
 * does not fire them. Finally EkranGuncelle runs and the popup is added to _parent_view, which
 * puts it on screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvelia.Mikro.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using ZXing.Mobile;
using Fenvelia.Mikro.Lisans;
using System.IO;
using System.Diagnostics;
using Fenvelia.Mikro.BedenHareketleri;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class StokSepeteEkleme : PopupGorunumBase
    {
        #region [Genel]
        #region [Partler]
        /// <summary>
        /// Sets up the whole popup in one pass and adds it to _parent_view at the end. It reads
        /// _stok, _evrak and _settings, and writes into _stok.ekleme_bilgileri in two places: the
        /// lot number and the default gider kodu. Most visibility rules are applied in sequence,
        /// and a later rule can hide a control that an earlier one showed. For example, the MF row
        /// can be hidden by the color/size branch, by the serial-number branch or by the MF
        /// parameter checks, and any one of them is enough.
        /// </summary>
        public void Show()
        {
            Stopwatch myStopwatch = new Stopwatch();
            myStopwatch.Start();

            // Must come first, because every named control used below (v_navigasyon, p_birim,
            // e_miktar and the rest) is created by the XAML loader here. Touching any of them
            // before this call would hit an unassigned field.
            InitializeComponent();

            // A lot number of 0 is turned into 1 in _stok.ekleme_bilgileri itself, before the lot
            // entry reads it further down. The lot field therefore never starts at 0, and the
            // stored value also changes.
            if (_stok.ekleme_bilgileri.lot_no == 0)
            {
                _stok.ekleme_bilgileri.lot_no = 1;
            }

            #region [Butonlar]

            #region [Navigasyon]
            // Any non-empty BaslikOzel from the popup settings replaces the standard title. An
            // empty string falls back to the localized stock-selection title.
            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.evrakgirisi_stok_secimi;
            }
            // The shared navigation bar is used here as a plain title bar: multi-select, the
            // filter button and the search box are all turned off for this popup.
            v_navigasyon._MultiSelect = false;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;

            // The cancel and title handlers are hooked to the navigation control that
            // InitializeComponent just created.
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;
            #endregion
            #endregion

            #region [Basliklar & Butonlar]

            // These five captions are literal Turkish strings rather than AppResource entries, so
            // they stay the same whatever resource language is active.
            l_baslik_cariyesonsatisfiyati.Text = "Cariye son satış";
            l_baslik_caridensonalisfiyati.Text = "Cariden son alış";
            l_baslik_genelsonsatisfiyati.Text = "Genel son satış";
            l_baslik_son_alis_fiyati.Text = "Genel son alış";
            l_baslik_raf_barkodu.Text = "Raf barkodu : ";

            l_baslik_mal_fazlasi_girisi.Text = AppResource.stok_mal_fazlasi_girisi;
            // Each discount caption is the shared genel_iskonto text with the row number appended,
            // for example the resource text followed by " 3" for the third row.
            l_baslik_iskonto_1.Text = AppResource.genel_iskonto + " 1" ;
            l_baslik_iskonto_2.Text = AppResource.genel_iskonto + " 2" ;
            l_baslik_iskonto_3.Text = AppResource.genel_iskonto + " 3" ;
            l_baslik_iskonto_4.Text = AppResource.genel_iskonto + " 4" ;
            l_baslik_iskonto_5.Text = AppResource.genel_iskonto + " 5" ;
            l_baslik_iskonto_6.Text = AppResource.genel_iskonto + " 6";
            l_baslik_satir_aciklamasi.Text = AppResource.genel_satir_aciklamasi;

            b_ekle.Text = AppResource.evrakgirisi_sepete_ekle;
            // All six KDV buttons share one caption. Each gets its own click handler further down,
            // so the row a click belongs to is decided by which handler runs.
            b_iskonto1_kdv_ayir.Text = AppResource.genel_kdv_ayir;
            b_iskonto2_kdv_ayir.Text = AppResource.genel_kdv_ayir;
            b_iskonto3_kdv_ayir.Text = AppResource.genel_kdv_ayir;
            b_iskonto4_kdv_ayir.Text = AppResource.genel_kdv_ayir;
            b_iskonto5_kdv_ayir.Text = AppResource.genel_kdv_ayir;
            b_iskonto6_kdv_ayir.Text = AppResource.genel_kdv_ayir;
            // Caption for the return marker, formed from the resource text plus " : ".
            l_iade.Text = AppResource.evrakgirisi_normal_iade_iade + " : ";

            #endregion

            #region [Birim Pickerlari]

            // The unit list keeps stock-card order but skips blank units. Unit 1 is always added,
            // even when empty; units 2 to 4 are added only when they are neither null nor "".
            // Because gaps are skipped, a list index is not always the unit number minus one. With
            // unit 2 blank and unit 3 set, unit 3 sits at index 1. That is why the selected unit
            // is found by name further down instead of by index.
            List<string> birimler = new List<string>();
            birimler.Add(_stok.sto_birim1_ad);

            if (_stok.sto_birim2_ad != "" && _stok.sto_birim2_ad != null)
            {
                birimler.Add(_stok.sto_birim2_ad);
            }
            if (_stok.sto_birim3_ad != "" && _stok.sto_birim3_ad != null)
            {
                birimler.Add(_stok.sto_birim3_ad);
            }
            if (_stok.sto_birim4_ad != "" && _stok.sto_birim4_ad != null)
            {
                birimler.Add(_stok.sto_birim4_ad);
            }
            // The same list object feeds both the quantity-unit picker and the price-unit picker,
            // so both show the same choices in the same order.
            p_birim.ItemsSource = birimler;
            // Visibility depends only on unit 1 being the empty string. If unit 1 has a name, the
            // picker is shown even when it is the only entry.
            if (_stok.sto_birim1_ad == "")
            {
                p_birim.IsVisible = false;
            }
            else
            {
                p_birim.IsVisible = true;
            }

            p_fiyat_birim.ItemsSource = birimler;
            if (_stok.sto_birim1_ad == "")
            {
                p_fiyat_birim.IsVisible = false;
            }
            else
            {
                p_fiyat_birim.IsVisible = true;
            }
            #endregion

            #region [Giris Cikis Pickerlari]
            // The in/out picker exists only for stock count documents. It has exactly two entries,
            // and GirisCikis is used directly as the picker index: 0 selects the first entry and 1
            // the second.
            if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_SAYIM_FISI)
            {
                List<string> list = new List<string>();
                list.Add("GİRİŞ");
                list.Add("ÇIKIŞ");
                p_giris_cikis.ItemsSource = list;
                p_giris_cikis.SelectedIndex = _stok.ekleme_bilgileri.GirisCikis;
                p_giris_cikis.IsVisible = true;
            }
            else
            {
                p_giris_cikis.IsVisible = false;
            }
            #endregion

            // Maps sth_birim_pntr (1 to 4) to a unit name and then looks that name up in birimler
            // to get the picker index. If the pointer is outside 1 to 4, or the name is not in the
            // list, the index stays 0 and the first unit is selected. If two units have the same
            // name, the first match wins. Example: units "ADET", "", "KOLI" with pointer 3 give
            // birimler = [ADET, KOLI], so "KOLI" is found at index 1.
            int seciliBirimIndexi = 0;
            string seciliBirim = "";
            switch (_stok.ekleme_bilgileri.sth_birim_pntr)
            {
                case 1:
                    seciliBirim = _stok.sto_birim1_ad;
                    break;
                case 2:
                    seciliBirim = _stok.sto_birim2_ad;
                    break;
                case 3:
                    seciliBirim = _stok.sto_birim3_ad;
                    break;
                case 4:
                    seciliBirim = _stok.sto_birim4_ad;
                    break;
            }

            int index = 0;
            foreach (string deger in birimler)
            {
                if (deger == seciliBirim)
                {
                    seciliBirimIndexi = index;
                    break;
                }
                index++;
            }
            // Setting SelectedIndex here does not run P_birim_SelectedIndexChanged, because that
            // handler is attached only in the Events region near the end.
            p_birim.SelectedIndex = seciliBirimIndexi;


            // Same name-based lookup as above, but for the price unit. It is driven by
            // BirimFiyat.BirimPntr, so the price unit can differ from the quantity unit chosen
            // above. Out-of-range pointers and unmatched names also fall back to index 0 here.
            int seciliBirimInexi_fiyat = 0;
            string seciliBirim_fiyat = "";
            switch (_stok.ekleme_bilgileri.BirimFiyat.BirimPntr)
            {
                case 1:
                    seciliBirim_fiyat = _stok.sto_birim1_ad;
                    break;
                case 2:
                    seciliBirim_fiyat = _stok.sto_birim2_ad;
                    break;
                case 3:
                    seciliBirim_fiyat = _stok.sto_birim3_ad;
                    break;
                case 4:
                    seciliBirim_fiyat = _stok.sto_birim4_ad;
                    break;
            }

            int index_fiyat = 0;
            foreach (string deger_fiyat in birimler)
            {
                if (deger_fiyat == seciliBirim_fiyat)
                {
                    seciliBirimInexi_fiyat = index_fiyat;
                    break;
                }
                index_fiyat++;
            }
            // As with p_birim, the price-unit change handler is attached later, so this initial
            // selection does not trigger it.
            p_fiyat_birim.SelectedIndex = seciliBirimInexi_fiyat;

            #region [Renk Beden Ayarlari]
            // Stocks tracked by color and/or size take their quantity from the ten color/size
            // rows. The single quantity entry, its +/- icons and the whole MF (mal fazlası) input
            // are therefore hidden on this path.
            if (_stok.sto_renkDetayli || _stok.sto_bedenli_takip)
            {
                e_miktar.IsVisible = false;
                l_baslik_miktar_girisi.IsVisible = false;
                i_miktar_arti.IsVisible = false;
                i_miktar_eksi.IsVisible = false;
                s_mf_miktargirisi.IsVisible = false;
                l_baslik_mal_fazlasi_girisi.IsVisible = false;
                e_mf_miktar.IsVisible = false;
                i_mf_miktar_eksi.IsVisible = false;
                i_mf_miktar_arti.IsVisible = false;

                // When the stock is size-tracked but not color-detailed, all ten color pickers are
                // hidden and each row consists of a size picker and a quantity.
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
                // Likewise, a color-only stock hides all ten size pickers.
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
                // For inter-warehouse transfer documents, rows 2 to 10 are hidden entirely (color,
                // size, quantity entry and +/- icons), so only row 1 can be filled. Row 1's
                // controls are left as the checks above set them.
                if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.DEPOLARARASI_SEVK_FIS)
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

                // Color names come from the stock's color definition (sto_renk_kodu) and are read
                // in order from kirilim 1 to 60. The recordalindimi flag stops collection at the
                // first empty slot: once one kirilim is "", every later one is skipped even if it
                // holds text. Example: slots 1 and 2 filled, 3 empty and 4 filled give a list of
                // two names. The list position therefore equals kirilim number minus one, which
                // the row prefill below relies on.
                Stoklar.StokRenkleri.STOK_RENK_TANIMLARI stokRenkTanimlari = StokSqlite.GetStokRenkTanimi(_stok.sto_renk_kodu);
                List<string> renkler = new List<string>();
                bool recordalindimi = true;

                if (stokRenkTanimlari.rnk_kirilim_1 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_1);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_2 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_2);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_3 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_3);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_4 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_4);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_5 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_5);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_6 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_6);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_7 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_7);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_8 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_8);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_9 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_9);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_10 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_10);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_11 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_11);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_12 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_12);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_13 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_13);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_14 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_14);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_15 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_15);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_16 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_16);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_17 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_17);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_18 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_18);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_19 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_19);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_20 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_20);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_21 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_21);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_22 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_22);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_23 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_23);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_24 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_24);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_25 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_25);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_26 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_26);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_27 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_27);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_28 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_28);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_29 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_29);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_30 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_30);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_31 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_31);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_32 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_32);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_33 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_33);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_34 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_34);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_35 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_35);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_36 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_36);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_37 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_37);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_38 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_38);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_39 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_39);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_40 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_40);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_41 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_41);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_42 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_42);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_43 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_43);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_44 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_44);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_45 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_45);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_46 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_46);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_47 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_47);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_48 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_48);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_49 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_49);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_50 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_50);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_51 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_51);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_52 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_52);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_53 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_53);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_54 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_54);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_55 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_55);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_56 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_56);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_57 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_57);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_58 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_58);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_59 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_59);
                }
                else { recordalindimi = false; }
                if (stokRenkTanimlari.rnk_kirilim_60 != "" && recordalindimi)
                {
                    renkler.Add(stokRenkTanimlari.rnk_kirilim_60);
                }
                else { recordalindimi = false; }

                // All ten color pickers share one list, so index i in any row means color kirilim
                // i+1.
                p_renk1.ItemsSource = renkler;
                p_renk2.ItemsSource = renkler;
                p_renk3.ItemsSource = renkler;
                p_renk4.ItemsSource = renkler;
                p_renk5.ItemsSource = renkler;
                p_renk6.ItemsSource = renkler;
                p_renk7.ItemsSource = renkler;
                p_renk8.ItemsSource = renkler;
                p_renk9.ItemsSource = renkler;
                p_renk10.ItemsSource = renkler;

                // Size names are built with the same stop-at-first-empty rule as the colors, using
                // bdn_kirilim 1 to 40 from the definition selected by sto_beden_kodu. Position i
                // in the list is size number i+1.
                Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI stokBedenTanimlari = StokSqlite.GetStokBedenTanimi(_stok.sto_beden_kodu);
                List<string> bedenler = new List<string>();
                bool recordalindimi_ = true;
                if (stokBedenTanimlari.bdn_kirilim_1 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_1);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_2 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_2);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_3 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_3);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_4 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_4);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_5 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_5);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_6 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_6);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_7 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_7);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_8 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_8);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_9 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_9);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_10 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_10);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_11 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_11);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_12 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_12);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_13 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_13);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_14 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_14);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_15 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_15);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_16 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_16);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_17 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_17);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_18 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_18);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_19 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_19);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_20 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_20);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_21 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_21);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_22 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_22);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_23 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_23);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_24 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_24);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_25 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_25);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_26 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_26);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_27 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_27);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_28 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_28);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_29 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_29);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_30 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_30);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_31 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_31);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_32 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_32);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_33 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_33);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_34 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_34);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_35 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_35);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_36 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_36);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_37 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_37);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_38 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_38);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_39 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_39);
                }
                else { recordalindimi_ = false; }
                if (stokBedenTanimlari.bdn_kirilim_40 != "" && recordalindimi_)
                {
                    bedenler.Add(stokBedenTanimlari.bdn_kirilim_40);
                }
                else { recordalindimi_ = false; }

                // All ten size pickers share this one list, just like the color pickers.
                p_beden1.ItemsSource = bedenler;
                p_beden2.ItemsSource = bedenler;
                p_beden3.ItemsSource = bedenler;
                p_beden4.ItemsSource = bedenler;
                p_beden5.ItemsSource = bedenler;
                p_beden6.ItemsSource = bedenler;
                p_beden7.ItemsSource = bedenler;
                p_beden8.ItemsSource = bedenler;
                p_beden9.ItemsSource = bedenler;
                p_beden10.ItemsSource = bedenler;


                // Prefills the rows from existing color/size movements: movement k goes into row
                // k+1, and only the first ten can be shown. Color and size numbers are 1-based, so
                // 1 is subtracted to get the picker index; for example, GetRenkNo() = 3 selects
                // index 2, which is color kirilim 3. The quantity goes through MiktarCevir, and
                // any comma is replaced with a dot so the entry always uses a dot as decimal
                // separator.
                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 0)
                {
                    if (_stok.sto_renkDetayli)
                    {
                        p_renk1.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[0].GetRenkNo() - 1;
                    }
                    if (_stok.sto_bedenli_takip)
                    {
                        p_beden1.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[0].GetBedenNo() - 1;
                    }
                    e_miktar_renkbeden1.Text = MiktarCevir(_stok.ekleme_bilgileri.renk_beden_hareketleri[0].BdnHar_HarGor).ToString().Replace(",", ".");
                }

                // Row 2 is filled from movement index 1 only when at least two movements exist.
                // Rows 3 to 10 below follow the same pattern with the next index.
                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 1)
                {
                    if (_stok.sto_renkDetayli)
                    {
                        p_renk2.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[1].GetRenkNo() - 1;
                    }
                    if (_stok.sto_bedenli_takip)
                    {
                        p_beden2.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[1].GetBedenNo() - 1;
                    }
                    e_miktar_renkbeden2.Text = MiktarCevir(_stok.ekleme_bilgileri.renk_beden_hareketleri[1].BdnHar_HarGor).ToString().Replace(",", ".");
                }

                // Row 3, from movement index 2.
                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 2)
                {
                    if (_stok.sto_renkDetayli)
                    {
                        p_renk3.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[2].GetRenkNo() - 1;
                    }
                    if (_stok.sto_bedenli_takip)
                    {
                        p_beden3.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[2].GetBedenNo() - 1;
                    }
                    e_miktar_renkbeden3.Text = MiktarCevir(_stok.ekleme_bilgileri.renk_beden_hareketleri[2].BdnHar_HarGor).ToString().Replace(",", ".");
                }

                // Row 4, from movement index 3.
                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 3)
                {
                    if (_stok.sto_renkDetayli)
                    {
                        p_renk4.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[3].GetRenkNo() - 1;
                    }
                    if (_stok.sto_bedenli_takip)
                    {
                        p_beden4.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[3].GetBedenNo() - 1;
                    }
                    e_miktar_renkbeden4.Text = MiktarCevir(_stok.ekleme_bilgileri.renk_beden_hareketleri[3].BdnHar_HarGor).ToString().Replace(",", ".");
                }

                // Row 5, from movement index 4.
                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 4)
                {
                    if (_stok.sto_renkDetayli)
                    {
                        p_renk5.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[4].GetRenkNo() - 1;
                    }
                    if (_stok.sto_bedenli_takip)
                    {
                        p_beden5.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[4].GetBedenNo() - 1;
                    }
                    e_miktar_renkbeden5.Text = MiktarCevir(_stok.ekleme_bilgileri.renk_beden_hareketleri[4].BdnHar_HarGor).ToString().Replace(",", ".");
                }

                // Row 6, from movement index 5.
                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 5)
                {
                    if (_stok.sto_renkDetayli)
                    {
                        p_renk6.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[5].GetRenkNo() - 1;
                    }
                    if (_stok.sto_bedenli_takip)
                    {
                        p_beden6.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[5].GetBedenNo() - 1;
                    }
                    e_miktar_renkbeden6.Text = MiktarCevir(_stok.ekleme_bilgileri.renk_beden_hareketleri[5].BdnHar_HarGor).ToString().Replace(",", ".");
                }

                // Row 7, from movement index 6.
                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 6)
                {
                    if (_stok.sto_renkDetayli)
                    {
                        p_renk7.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[6].GetRenkNo() - 1;
                    }
                    if (_stok.sto_bedenli_takip)
                    {
                        p_beden7.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[6].GetBedenNo() - 1;
                    }
                    e_miktar_renkbeden7.Text = MiktarCevir(_stok.ekleme_bilgileri.renk_beden_hareketleri[6].BdnHar_HarGor).ToString().Replace(",", ".");
                }

                // Row 8, from movement index 7.
                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 7)
                {
                    if (_stok.sto_renkDetayli)
                    {
                        p_renk8.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[7].GetRenkNo() - 1;
                    }
                    if (_stok.sto_bedenli_takip)
                    {
                        p_beden8.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[7].GetBedenNo() - 1;
                    }
                    e_miktar_renkbeden8.Text = MiktarCevir(_stok.ekleme_bilgileri.renk_beden_hareketleri[7].BdnHar_HarGor).ToString().Replace(",", ".");
                }

                // Row 9, from movement index 8.
                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 8)
                {
                    if (_stok.sto_renkDetayli)
                    {
                        p_renk9.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[8].GetRenkNo() - 1;
                    }
                    if (_stok.sto_bedenli_takip)
                    {
                        p_beden9.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[8].GetBedenNo() - 1;
                    }
                    e_miktar_renkbeden9.Text = MiktarCevir(_stok.ekleme_bilgileri.renk_beden_hareketleri[8].BdnHar_HarGor).ToString().Replace(",", ".");
                }

                // Row 10, from movement index 9. Any movements beyond the tenth get no row.
                if (_stok.ekleme_bilgileri.renk_beden_hareketleri.Count > 9)
                {
                    if (_stok.sto_renkDetayli)
                    {
                        p_renk10.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[9].GetRenkNo() - 1;
                    }
                    if (_stok.sto_bedenli_takip)
                    {
                        p_beden10.SelectedIndex = _stok.ekleme_bilgileri.renk_beden_hareketleri[9].GetBedenNo() - 1;
                    }
                    e_miktar_renkbeden10.Text = MiktarCevir(_stok.ekleme_bilgileri.renk_beden_hareketleri[9].BdnHar_HarGor).ToString().Replace(",", ".");
                }

                // Runs only on the color/size path, after every row quantity has been written. The
                // row TextChanged handlers are not attached yet at this point.
                et_miktar_ayarla();
            }
            else
            {
                // Stocks without color or size tracking hide the whole color/size block and use
                // the single quantity entry.
                s_renkbeden.IsVisible = false;

                // This focus request happens before the popup is added to its parent. When the
                // same parameter is on, a second, delayed focus request is made at the end of
                // Show.
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeMiktarFocus")._GetBoolean == true)
                {
                    e_miktar.Focus();
                }
            }
            #endregion

            #region [Seri No]
            // Serial-number mode needs sto_detay_takip == 3 and one of the listed document types.
            // Four of those types also depend on their own user parameter, and VERILEN_TEKLIF_FISI
            // additionally requires that _evrak.VerilenTeklifMi is false. In this mode the
            // quantity, unit and MF inputs are hidden and the serial entry is shown and focused.
            // Its Completed and TextChanged handlers are hooked only in this mode.
            if (_stok.sto_detay_takip == 3)
            {
                if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_SIPARIS_FISI
                    || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_TEKLIF_FISI
                    || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_IRSALIYE_FATURA
                    || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_SAYIM_FISI
                     || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SARF_FISI
                      || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.DEPOLARARASI_SEVK_FIS_ONAY
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_HIZMET_FATURA
                        || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.IS_EMRI_FISI
                         || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_URETIM_CIKTI
                           || (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.VERILEN_TEKLIF_FISI && !_evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisSerinoAktif")._GetBoolean)
                            || (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.VERILEN_SIPARIS_FISI && AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisSerinoAktif")._GetBoolean)
                             || (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.PROFORMA_SIPARIS_FISI && AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisSerinoAktif")._GetBoolean)
                              || (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.DEPOLARARASI_SIPARIS_FISI && AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisSerinoAktif")._GetBoolean))
                {
                    s_miktargirisi.IsVisible = false;
                    l_baslik_miktar_girisi.IsVisible = false;
                    e_miktar.IsVisible = false;
                    i_miktar_arti.IsVisible = false;
                    i_miktar_eksi.IsVisible = false;
                    p_birim.IsVisible = false;
                    s_mf_miktargirisi.IsVisible = false;
                    l_baslik_mal_fazlasi_girisi.IsVisible = false;
                    e_mf_miktar.IsVisible = false;
                    i_mf_miktar_eksi.IsVisible = false;
                    i_mf_miktar_arti.IsVisible = false;
                    s_serino.IsVisible = true;
                    // Runs before the serial entry's handlers are attached and before it takes
                    // focus.
                    et_miktar_ayarla_seri_no();
                    e_serino.Completed += E_serino_Completed;
                    e_serino.TextChanged += E_serino_TextChanged;
                    e_serino.Focus();
                }
                else
                {
                    // Serial-tracked stock in a document type not listed above keeps the normal
                    // quantity inputs and hides the serial block.
                    s_serino.IsVisible = false;
                }
            }
            else
            {
                s_serino.IsVisible = false;
            }
            #endregion

            #region [Raf]
            // The raf block appears only when three conditions all hold: the document accepts raf
            // selection, the RafTakibiAktif parameter is on, and the RAFTAKIBI license check
            // passes. Otherwise the whole block is hidden and the raf barcode entry gets no
            // Completed handler.
            if (_evrak.IsRafSecimineUygun() && AppBase.KullaniciParametreleri._GetParametre("RafTakibiAktif")._GetBoolean && LisansSqlite.LisansKontrol(Lisans.enum_lisans.RAFTAKIBI))
            {
                s_raf.IsVisible = true;
                l_baslik_raf.Text = "Raf : " + _stok.ekleme_bilgileri.Raf;
                string goster = "BULUNDUĞU RAFLAR : ";
                string ayir = "";
                // Builds one line listing the stock's quantity per raf in the source warehouse. An
                // empty raf code is shown as "YOK" (the returned item's Kod is overwritten), and
                // entries after the first are prefixed with ",". Example: raf A1 with 5 and an
                // unnamed raf with 2, unit ADET, give "BULUNDUĞU RAFLAR :  A1 : 5 ADET, YOK : 2
                // ADET". Quantities use default double formatting, and the unit is always unit 1.
                List<GenelListDouble> rafMiktarlari = StokSqlite.GetDepoMiktarRafli(_stok.sto_kod, _evrak.KaynakDepo.dep_no);
                foreach (GenelListDouble rafMiktarı in rafMiktarlari)
                {
                    if (rafMiktarı.Kod == "")
                    {
                        rafMiktarı.Kod = "YOK";
                    }
                    goster += ayir + " " + rafMiktarı.Kod + " : " + rafMiktarı.Miktar + " " + _stok.sto_birim1_ad;
                    ayir = ",";
                }
                l_raf_miktarlari.Text = goster;
                e_raf_barkodu.Completed += E_raf_barkodu_Completed;
            }
            else
            {
                s_raf.IsVisible = false;
            }
            #endregion

            #region [Proje]
            // The project row is shown only when StokEklemeProjeKoduGoster is on. The current
            // project code is filled into l_proje further down either way.
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeProjeKoduGoster")._GetBoolean == true)
            {
                s_proje.IsVisible = true;
                l_proje_baslik.Text = AppResource.evrakgirisi_proje;
            }
            else
            {
                s_proje.IsVisible = false;
            }
            #endregion

            #region [Sorumluluk Merkezi]
            // The responsibility-center row depends only on its own parameter. Its code label is
            // also filled further down regardless of visibility.
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeSorumlulukMerkeziGoster")._GetBoolean == true)
            {
                s_sorumluluk.IsVisible = true;
                l_proje_baslik.Text = AppResource.evrakgirisi_proje;
            }
            else
            {
                s_sorumluluk.IsVisible = false;
            }
            #endregion

            #region [Parti]
            // The parti entry appears for stocks with sto_detay_takip 1 or 2 in any of the fifteen
            // listed document types. Its Completed and TextChanged handlers are attached only when
            // it is shown, and after its text has been set.
            if ((_stok.sto_detay_takip == 1 || _stok.sto_detay_takip == 2) && (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_SIPARIS_FISI
                      || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ETIKET_KODU
                      || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_TEKLIF_FISI
                      || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_IRSALIYE_FATURA
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_SAYIM_FISI
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SARF_FISI
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_IRSALIYE_IADE
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ACIK_SIPARIS
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.DEPOLARARASI_SEVK_FIS_ONAY
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.VERILEN_TEKLIF_FISI
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_URETIM_SARF
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_URETIM_GIRDI
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_HIZMET_FATURA
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.IS_EMRI_FISI
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_URETIM_CIKTI))
            {
                s_parti.IsVisible = true;
                e_parti.Text = _stok.ekleme_bilgileri.parti_kodu;
                e_parti.Completed += E_parti_Completed;
                e_parti.TextChanged += E_parti_TextChanged;
            }
            else
            {
                s_parti.IsVisible = false;
            }
            #endregion

            #region [Lot]
            // The lot entry uses the same fifteen document types as the parti entry but requires
            // sto_detay_takip == 2. Whenever the lot row is visible the parti row is visible too.
            // Its text comes from lot_no, which was raised from 0 to 1 at the top of the method.
            if (_stok.sto_detay_takip == 2 && (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_SIPARIS_FISI
                      || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ETIKET_KODU
                      || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_TEKLIF_FISI
                      || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_IRSALIYE_FATURA
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_SAYIM_FISI
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SARF_FISI
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_IRSALIYE_IADE
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ACIK_SIPARIS
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.DEPOLARARASI_SEVK_FIS_ONAY
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.VERILEN_TEKLIF_FISI
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_URETIM_SARF
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_URETIM_GIRDI
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALINAN_HIZMET_FATURA
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.IS_EMRI_FISI
                       || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_URETIM_CIKTI))
            {
                s_lot.IsVisible = true;
                e_lot.Text = _stok.ekleme_bilgileri.lot_no.ToString();
                e_lot.Completed += E_lot_Completed;
                e_lot.TextChanged += E_lot_TextChanged;
            }
            else
            {
                s_lot.IsVisible = false;
            }
            #endregion

            #region [Birim Fiyat]
            // The displayed unit price starts from FiyatBrut. If
            // StokEklemeBirimFiyatDegistirmeKdvDahil is on, the per-unit VAT from
            // KdvTutariBirimBrut is added and the caption switches to the VAT-included text.
            // Otherwise the caption says VAT excluded.
            double fiyat = _stok.ekleme_bilgileri.BirimFiyat.FiyatBrut;

            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeKdvDahil")._GetBoolean == true)
            {
                fiyat = fiyat + _stok.KdvTutariBirimBrut();
                l_birim_fiyat_baslik.Text = AppResource.stok_birim_brut_fiyat_kdv_dahil;
            }
            else
            {
                l_birim_fiyat_baslik.Text = AppResource.stok_birim_brut_fiyat_kdv_haric;
            }

            // The price is then rescaled by the coefficient of the price unit
            // (BirimFiyat.BirimPntr). The coefficient stays 1 when the pointer is outside 1 to 4.
            double katsayidegeri = 1;

            switch (_stok.ekleme_bilgileri.BirimFiyat.BirimPntr)
            {
                case 1:
                    katsayidegeri = _stok.sto_birim1_katsayi;
                    break;
                case 2:
                    katsayidegeri = _stok.sto_birim2_katsayi;
                    break;
                case 3:
                    katsayidegeri = _stok.sto_birim3_katsayi;
                    break;
                case 4:
                    katsayidegeri = _stok.sto_birim4_katsayi;
                    break;
            }

            // A positive coefficient divides and a zero or negative one multiplies by its absolute
            // value. Example: FiyatBrut 120 with coefficient 12 gives 10; with -12 it gives 1440;
            // a coefficient of 0 gives 0. VAT, when included, is added before this step, so it is
            // scaled too.
            if (katsayidegeri > 0)
            {
                fiyat = fiyat / Math.Abs(katsayidegeri);
            }
            else
            {
                fiyat = fiyat * Math.Abs(katsayidegeri);
            }

            // The comma is replaced so the entry uses a dot decimal separator. The TextChanged
            // handler is attached only afterwards, so writing the starting price does not fire it.
            e_birim_fiyat.Text = fiyat.ToString().Replace(",", ".");
            e_birim_fiyat.TextChanged += E_birim_fiyat_TextChanged;

            // The MF row is hidden if any one of three conditions holds: the StokEklemeMFGoster
            // parameter is off, the document is a stock count, or it is a SARF_FISI. These checks
            // can hide the row but never show it again.
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeMFGoster")._GetBoolean == false)
            {
                s_mf_miktargirisi.IsVisible = false;
            }
            if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_SAYIM_FISI)
            {
                s_mf_miktargirisi.IsVisible = false;
            }
            if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SARF_FISI)
            {
                s_mf_miktargirisi.IsVisible = false;
            }
            #endregion

            #region [Veriler]
            // The currency symbol next to the price comes from the currency definition matching
            // BirimFiyat.DovizCinsi.
            l_birim_fiyat_doviz_cinsi.Text = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;
            // There are six discount application modes, and each row's stored
            // Iskonto_n_UygulamaSekli is used directly as an index into this list. Reordering or
            // inserting entries here would change what every stored value selects, so the list
            // order must match how those values are interpreted elsewhere.
            List<string> iskontolar = new List<string>() { AppResource.evrakgirisi_brut_toplamdan_yuzde, AppResource.evrakgirisi_ara_toplamdan_yuzde, AppResource.evrakgirisi_toplam_tutar, AppResource.evrakgirisi_birim_tutar, "2. " + AppResource.evrakgirisi_birim_tutar, "3. " + AppResource.evrakgirisi_birim_tutar };

            p_iskonto1_uygulama_sekli.ItemsSource = iskontolar;
            p_iskonto1_uygulama_sekli.SelectedIndex = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli;
            p_iskonto2_uygulama_sekli.ItemsSource = iskontolar;
            p_iskonto2_uygulama_sekli.SelectedIndex = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli;
            p_iskonto3_uygulama_sekli.ItemsSource = iskontolar;
            p_iskonto3_uygulama_sekli.SelectedIndex = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli;
            p_iskonto4_uygulama_sekli.ItemsSource = iskontolar;
            p_iskonto4_uygulama_sekli.SelectedIndex = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli;
            p_iskonto5_uygulama_sekli.ItemsSource = iskontolar;
            p_iskonto5_uygulama_sekli.SelectedIndex = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli;
            p_iskonto6_uygulama_sekli.ItemsSource = iskontolar;
            p_iskonto6_uygulama_sekli.SelectedIndex = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli;

            // Discount values are shown with a dot decimal separator, set before each entry's
            // TextChanged handler is attached further down.
            e_iskonto1_miktar.Text = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar.ToString().Replace(",", ".");
            e_iskonto2_miktar.Text = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar.ToString().Replace(",", ".");
            e_iskonto3_miktar.Text = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar.ToString().Replace(",", ".");
            e_iskonto4_miktar.Text = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar.ToString().Replace(",", ".");
            e_iskonto5_miktar.Text = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar.ToString().Replace(",", ".");
            e_iskonto6_miktar.Text = _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar.ToString().Replace(",", ".");

            // Project, responsibility-center code and line description are copied from the working
            // line data. e_aciklama gets its TextChanged handler later, so this assignment does
            // not trigger it.
            l_proje.Text = _stok.ekleme_bilgileri.proje_kodu;
            l_sorumluluk.Text = _stok.ekleme_bilgileri.sorumluluk_merkezi_kodu;
            e_aciklama.Text = _stok.ekleme_bilgileri.Aciklama1;
            // The price source line combines a localized caption with the localized name of the
            // FiyatKaynagi enum value.
            l_fiyatkaynagi.Text = AppResource.stok_fiyat_kaynagi+" : "+Enumler.EnumUtility.EnumToLocalizedString(_stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi);

            // Fills four recent-price panels. The first two pass the document's cari code and the
            // last two pass "" in its place, each with its own user parameter for how many entries
            // to show.
            SonHareketleriAyarla(s_cariyesonsatisfiyati, Evraklar.enum_SatisAlis.Satis, _evrak.cari.cari_kod, AppBase.KullaniciParametreleri._GetParametre("StokEklemeCariyeSonSatisFiyatiAdeti")._GetInt);
            SonHareketleriAyarla(s_caridensonalisfiyati, Evraklar.enum_SatisAlis.Alis, _evrak.cari.cari_kod, AppBase.KullaniciParametreleri._GetParametre("StokEklemeCaridenSonAlisFiyatiAdeti")._GetInt);
            SonHareketleriAyarla(s_genelsonsatisfiyati, Evraklar.enum_SatisAlis.Satis, "", AppBase.KullaniciParametreleri._GetParametre("StokEklemeGenelSonSatisFiyatiAdeti")._GetInt);
            SonHareketleriAyarla(s_genelsonalisfiyati, Evraklar.enum_SatisAlis.Alis, "", AppBase.KullaniciParametreleri._GetParametre("StokEklemeGenelSonAlisFiyatiAdeti")._GetInt);
            // The main quantity goes through MiktarCevir before display, while Miktar2 is shown as
            // stored. Both use a dot decimal separator and get their TextChanged handlers only
            // later.
            e_miktar.Text = MiktarCevir(_stok.ekleme_bilgileri.Miktar).ToString().Replace(",", ".");
            e_bagimsiz_miktar.Text = _stok.ekleme_bilgileri.Miktar2.ToString().Replace(",", ".");

            // The label-print barcode row is filled for ETIKET_BASIMI documents and hidden for all
            // others.
            if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ETIKET_BASIMI)
            {
                l_etiket_barkod.Text = _stok.ekleme_bilgileri.etiket_basimi_barkod;
            }
            else
            {
                s_etiket_barkod.IsVisible = false;
            }

            // When the line has no gider kodu yet, IS_EMRI_FISI and SARF_FISI documents take
            // DefaultGiderKodu from the user parameters. The value is written into
            // _stok.ekleme_bilgileri before the display check below, so the label then shows this
            // default.
            if (_stok.ekleme_bilgileri.sth_isemri_gider_kodu == "")
            {
                if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.IS_EMRI_FISI || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SARF_FISI)
                {
                    _stok.ekleme_bilgileri.sth_isemri_gider_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultGiderKodu")._GetString;
                }
            }

            // The gider kodu row is visible only when GormeGiderKodu is on and the document is
            // IS_EMRI_FISI or SARF_FISI. Every other combination hides it.
            if (AppBase.KullaniciParametreleri._GetParametre("GormeGiderKodu")._GetBoolean)
            {
                if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.IS_EMRI_FISI || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SARF_FISI)
                {
                    l_gider_kodu.Text = _stok.ekleme_bilgileri.sth_isemri_gider_kodu;
                }
                else
                {
                    s_gider_kodu.IsVisible = false;
                }

            }
            else
            {
                s_gider_kodu.IsVisible = false;
            }

            // Label-code and label-print documents hide the price row, all six discount rows and
            // the independent quantity row.
            if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ETIKET_KODU || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ETIKET_BASIMI)
            {
                s_fiyat.IsVisible = false;
                s_iskonto1.IsVisible = false;
                s_iskonto2.IsVisible = false;
                s_iskonto3.IsVisible = false;
                s_iskonto4.IsVisible = false;
                s_iskonto5.IsVisible = false;
                s_iskonto6.IsVisible = false;
                s_bagimsizmiktargirisi.IsVisible = false;
            }

            // The three stock-status labels are cleared first. Each is only rewritten below if its
            // feature is enabled, so a disabled one stays blank.
            l_depomiktar.Text = "";
            l_aciksiparismiktari.Text = "";
            l_verilensiparismiktari.Text = "";

            double aciksiparis = 0;
            double verilensiparis = 0;
            // ToplamDepoMiktarindanCikartilacakDepolar is a comma-separated list of warehouse
            // numbers, used only when the source warehouse number is 0.
            string eksidepolar = AppBase.KullaniciParametreleri._GetParametre("ToplamDepoMiktarindanCikartilacakDepolar")._GetString;
            bool eksileridegoster = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarEksileriSifirGoster")._GetBoolean;
            string depomiktargosterimsekli = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarGosterimSekli")._GetString;

            bool stoklisteaciksiparismiktari = AppBase.KullaniciParametreleri._GetParametre("StokListelemeAcikSiparisMiktariGoster")._GetBoolean;
            bool stoklistelemeolmayanrengikirmiziyap = AppBase.KullaniciParametreleri._GetParametre("StokListelemeOlmayanStokKirmiziGoster")._GetBoolean;

            // Just mirrors the SenkronizeEt_STOK_HAREKETLERI_OZET parameter. The flag is passed to
            // every GetDepoMiktar call below.
            bool senkronizebenimhareketlerim;
            if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_STOK_HAREKETLERI_OZET")._GetBoolean == true)
            {
                senkronizebenimhareketlerim = true;
            }
            else
            {
                senkronizebenimhareketlerim = false;
            }

            // Starts from the stock quantity of the document's source warehouse.
            double depomiktar = StokSqlite.GetDepoMiktar(_stok.sto_kod, _evrak.KaynakDepo.dep_no, senkronizebenimhareketlerim);

            // When the source warehouse number is 0, the quantity of each warehouse in the
            // parameter list is subtracted. Example: 100 in total, list "2,5", warehouse 2 holds
            // 10 and warehouse 5 holds 15, giving 75. Each piece goes through int.Parse, so an
            // entry that is not a plain integer (for instance the empty piece after a trailing
            // comma) throws and stops Show.
            if (_evrak.KaynakDepo.dep_no == 0)
            {
                if (eksidepolar != "")
                {
                    foreach (string depono in eksidepolar.Split(','))
                    {
                        depomiktar -= StokSqlite.GetDepoMiktar(_stok.sto_kod, int.Parse(depono), senkronizebenimhareketlerim);
                    }
                }
            }

            // A negative result is shown as 0 only when DepoMiktarEksileriSifirGoster is on. This
            // clamped value is also used for the red/green color and the parenthesised balance
            // below.
            if (depomiktar < 0)
            {
                if (eksileridegoster == true)
                {
                    depomiktar = 0;
                }
            }

            // The quantity text is the value rounded to two decimals by default. Any
            // DepoMiktarGosterimSekli other than "0" or "" switches to
            // GenelUtility.MiktariArtiliSekildeGoster with that setting.
            string metin = "";
            metin = Math.Round(depomiktar, 2).ToString();

            string depomiktargosterimsekli2 = depomiktargosterimsekli;

            if (depomiktargosterimsekli2 != "0" && depomiktargosterimsekli2 != "")
            {
                metin = GenelUtility.MiktariArtiliSekildeGoster(depomiktar, depomiktargosterimsekli2);
            }

            // For color- or size-tracked stock, a two-column grid with one row per color/size
            // movement in the source warehouse is built and appended to s_renk_beden_depo_durumu.
            // The color and size definitions are loaded again here because the earlier ones belong
            // to the picker block's scope.
            if (_stok.sto_renkDetayli || _stok.sto_bedenli_takip)
            {
                Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI stokBedenTanimlari = StokSqlite.GetStokBedenTanimi(_stok.sto_beden_kodu);
                Stoklar.StokRenkleri.STOK_RENK_TANIMLARI stokRenkTanimlari = StokSqlite.GetStokRenkTanimi(_stok.sto_renk_kodu);

                List<BEDEN_HAREKETLERI> bedenHareketleri = StokSqlite.GetStokRenkBedenDepoDurumuHepsi(_stok.sto_kod, _evrak.KaynakDepo.dep_no);

                // Two equal star-width columns hold the name on the left and the quantity on the
                // right. Rows are added one per movement inside the loop.
                Grid grid = new Grid
                {
                    ColumnSpacing = 0.0,
                    RowSpacing = 1.0,
                    Margin = new Thickness(0.0),
                    RowDefinitions = new RowDefinitionCollection(),
                    ColumnDefinitions = new ColumnDefinitionCollection()
                    {
                        new ColumnDefinition {
                            Width = new GridLength(1.0, GridUnitType.Star)
                        },
                        new ColumnDefinition {
                            Width = new GridLength(1.0, GridUnitType.Star)
                        }
                    }
                };

                // ikinciRenkSatiri alternates between rows to switch between the two color sets
                // defined below.
                int currentRow = 0;
                bool ikinciRenkSatiri = false;
                // Every grid row gets the same fixed height of 30 units, so the grid grows
                // linearly with the number of color/size movements.
                GridLength frameheight = new GridLength(30, GridUnitType.Absolute);

                // Style for the left-hand name labels: right-aligned, italic, size 14, with
                // separate text and background colors for odd and even rows.
                TextAlignment horizontalalign = TextAlignment.End;
                TextAlignment verticalalign = TextAlignment.Center;
                double labelfontsize = 14;
                Thickness topandbottommargin = new Thickness(0, 0, 0, 0);
                FontAttributes labelfontattribute = FontAttributes.Italic;
                Xamarin.Forms.Color firstlabelforeground = Xamarin.Forms.Color.FromHex("#101010");
                Xamarin.Forms.Color firstlabelbackground = Xamarin.Forms.Color.FromHex("#F0F0F0");
                Xamarin.Forms.Color firstlabelforegroundrow2 = Xamarin.Forms.Color.FromHex("#101010");
                Xamarin.Forms.Color firstlabelbackgroundrow2 = Xamarin.Forms.Color.FromHex("#E9E9E9");

                // Style for the right-hand quantity labels: left-aligned, bold, size 14, again
                // with an odd-row and an even-row color pair. The two columns thus meet in the
                // middle.
                TextAlignment horizontalalign2 = TextAlignment.Start;
                TextAlignment verticalalign2 = TextAlignment.Center;
                double label2fontsize = 14;
                Thickness topandbottommargin2 = new Thickness(0, 0, 0, 0);
                FontAttributes labelfontattribute2 = FontAttributes.Bold;
                Xamarin.Forms.Color secondlabelforeground = Xamarin.Forms.Color.FromHex("#005d8d");
                Xamarin.Forms.Color secondlabelbackground = Xamarin.Forms.Color.FromHex("#F0F0F0");
                Xamarin.Forms.Color secondlabelforegroundrow2 = Xamarin.Forms.Color.FromHex("#005d8d");

                Xamarin.Forms.Color secondlabelbackgroundrow2 = Xamarin.Forms.Color.FromHex("#E9E9E9");

                // Each movement adds one row: the name label reads color name, a space, size name
                // and " : ". Either name can come back empty when the stock tracks only one
                // dimension.
                foreach (BEDEN_HAREKETLERI bedenHareketi in bedenHareketleri)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = frameheight });

                    string bedenAdi = bedenHareketi.GetBedenAdi(stokBedenTanimlari);
                    string renkAdi = bedenHareketi.GetRenkAdi(stokRenkTanimlari);

                    // InputTransparent lets taps pass through the name label to whatever lies
                    // beneath it.
                    Label bedenRenkLabel = new Label()
                    {
                        InputTransparent = true,
                        Margin = topandbottommargin,
                        Text = renkAdi + " " + bedenAdi + " : ",
                        HorizontalTextAlignment = horizontalalign,
                        VerticalTextAlignment = verticalalign,
                        FontSize = labelfontsize,
                        FontAttributes = labelfontattribute,
                    };
                    // The first row uses the first color set, the second row the "row2" set, and
                    // so on alternately.
                    if (ikinciRenkSatiri)
                    {
                        bedenRenkLabel.TextColor = firstlabelforegroundrow2;
                        bedenRenkLabel.BackgroundColor = firstlabelbackgroundrow2;
                    }
                    else
                    {
                        bedenRenkLabel.TextColor = firstlabelforeground;
                        bedenRenkLabel.BackgroundColor = firstlabelbackground;
                    }

                    Grid.SetRow(bedenRenkLabel, currentRow);
                    Grid.SetColumn(bedenRenkLabel, 0);
                    grid.Children.Add(bedenRenkLabel);

                    Label miktarLabel = new Label()
                    {
                        Margin = topandbottommargin2,
                        HorizontalTextAlignment = horizontalalign2,
                        VerticalTextAlignment = verticalalign2,
                        FontSize = label2fontsize,
                        FontAttributes = labelfontattribute2
                    };
                    // The quantity is rounded to two decimals with default formatting; no
                    // comma-to-dot replacement is applied to these display-only labels.
                    miktarLabel.Text = Math.Round(bedenHareketi.BdnHar_HarGor, 2).ToString();

                    if (ikinciRenkSatiri)
                    {
                        miktarLabel.TextColor = secondlabelforegroundrow2;
                        miktarLabel.BackgroundColor = secondlabelbackgroundrow2;
                    }
                    else
                    {
                        miktarLabel.TextColor = secondlabelforeground;
                        miktarLabel.BackgroundColor = secondlabelbackground;
                    }

                    Grid.SetRow(miktarLabel, currentRow);
                    Grid.SetColumn(miktarLabel, 1);
                    grid.Children.Add(miktarLabel);

                    // Flips the stripe flag and moves to the next grid row, so the label pair for
                    // the next movement lands one row lower.
                    if (ikinciRenkSatiri)
                    {
                        ikinciRenkSatiri = false;
                    }
                    else
                    {
                        ikinciRenkSatiri = true;
                    }
                    currentRow++;
                }

                // The grid is appended, not substituted, to the stack's children.
                s_renk_beden_depo_durumu.Children.Add(grid);
            }

            // Open order quantity is looked up only when StokListelemeAcikSiparisMiktariGoster is
            // on. A positive amount is shown rounded to two decimals with unit 1; zero or less
            // shows the "no open order" text. With the parameter off, aciksiparis stays 0 and the
            // label stays blank.
            if (stoklisteaciksiparismiktari == true)
            {
                aciksiparis = StokSqlite.GetAcikSiparisMiktari(_stok.sto_kod, _evrak.KaynakDepo.dep_no);

                if (aciksiparis > 0)
                {
                    l_aciksiparismiktari.Text = string.Format(AppResource.siparis_miktar_birim_acik_siparis_var, Math.Round(aciksiparis, 2).ToString(), _stok.sto_birim1_ad);
                }
                else
                {
                    l_aciksiparismiktari.Text = AppResource.siparis_acik_siparis_yok;
                }
            }

            // The ordered-in-transit quantity (GetYoldakiMalMiktari) is fetched and the label made
            // visible only when StokDetayiVerilenSiparisMiktariGoster is on. Otherwise the label
            // is hidden and verilensiparis stays 0.
            if (AppBase.KullaniciParametreleri._GetParametre("StokDetayiVerilenSiparisMiktariGoster")._GetBoolean == true)
            {
                l_verilensiparismiktari.IsVisible = true;
                verilensiparis = StokSqlite.GetYoldakiMalMiktari(_stok.sto_kod, _evrak.KaynakDepo.dep_no);
                if (verilensiparis > 0)
                {
                    l_verilensiparismiktari.Text = string.Format(AppResource.siparis_miktar_birim_verilen_siparis_var, Math.Round(verilensiparis, 2).ToString(), _stok.sto_birim1_ad);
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

            // When there are open orders, the expected balance depomiktar - aciksiparis +
            // verilensiparis is appended in parentheses. Example: 50 on hand, 20 on open order and
            // 5 ordered in transit give "50(35) ADET". Without open orders nothing is appended,
            // even if goods are in transit.
            string eksibasiklik = "";
            if (aciksiparis > 0)
            {
                eksibasiklik = Math.Round(depomiktar - aciksiparis + verilensiparis, 2).ToString();

                string depomiktargosterimsekli3 = depomiktargosterimsekli;

                // The same display-format setting as for the main quantity decides between plain
                // rounding and MiktariArtiliSekildeGoster for the balance.
                if (depomiktargosterimsekli2 != "0" && depomiktargosterimsekli3 != "")
                {
                    eksibasiklik = GenelUtility.MiktariArtiliSekildeGoster(depomiktar - aciksiparis + verilensiparis, depomiktargosterimsekli3);
                }

                eksibasiklik = "(" + eksibasiklik + ")";
            }

            // Final text: warehouse quantity, optional parenthesised balance, a space and unit 1.
            l_depomiktar.Text = metin + eksibasiklik + " " + _stok.sto_birim1_ad;
            Xamarin.Forms.Color yazirengi;
            // The quantity turns pure red only when it is zero or below and
            // StokListelemeOlmayanStokKirmiziGoster is on. Every other case uses a fixed green.
            // Because the check uses the clamped value, a negative stock shown as 0 still counts
            // as "zero or below".
            if (depomiktar <= 0 && stoklistelemeolmayanrengikirmiziyap)
            {
                yazirengi = Xamarin.Forms.Color.FromRgb(255, 0, 0);
            }
            else
            {
                yazirengi = Xamarin.Forms.Color.FromRgb(67, 143, 0);
            }
            l_depomiktar.TextColor = yazirengi;



            #region Stok-Resim

            // Looks for the stock image under the platform picture path, in the folder for the
            // current firm ID, named after sto_kod. A .jpg is tried before a .png. If neither
            // exists, or any exception is thrown while building the path or checking the files,
            // the bundled fotoyok.png is shown.
            try
            {
                string fotolocation = AppBase.FenveliaPlatformTools.GetPicturePath() + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + _stok.sto_kod + ".jpg";

                if (File.Exists(fotolocation))
                {
                    i_stok.Source = ImageSource.FromFile(fotolocation);
                }
                else
                {
                    fotolocation = AppBase.FenveliaPlatformTools.GetPicturePath() + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + _stok.sto_kod + ".png";
                    if (File.Exists(fotolocation))
                    {
                        i_stok.Source = ImageSource.FromFile(fotolocation);
                    }
                    else
                    {

                        i_stok.Source = "fotoyok.png";
                    }
                }
            }
            catch
            {
                i_stok.Source = "fotoyok.png";
            }
            #endregion

            // The profitability label is shown for any non-zero EvrakGirisiKarlilikGostermeSekli.
            // Its text is not set in this method.
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiKarlilikGostermeSekli")._GetInt != 0)
            {
                l_karlilik_yuzdesi.IsVisible = true;
            }
            else
            {
                l_karlilik_yuzdesi.IsVisible = false;
            }

            // The button to change the gider kodu is shown, and its Clicked handler attached, only
            // when HakDegistirebilmeGiderKodu is on and the document is IS_EMRI_FISI or SARF_FISI.
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeGiderKodu")._GetBoolean)
            {
                if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.IS_EMRI_FISI || _evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SARF_FISI)
                {
                    b_gider_kodu.IsVisible = true;
                    b_gider_kodu.Clicked += B_gider_kodu_Clicked;
                }
                else
                {
                    b_gider_kodu.IsVisible = false;
                }
            }
            else
            {
                b_gider_kodu.IsVisible = false;
            }

            // With StokEklemeBirimDegistirebilir off, the quantity unit picker keeps its initial
            // selection but cannot be changed. The price unit picker is not affected by this
            // parameter.
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimDegistirebilir")._GetBoolean == false)
            {
                p_birim.IsEnabled = false;
            }

            #endregion
            #region [Events]
            // The in/out handler is attached only for stock count documents, the only case in
            // which that picker is shown.
            if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.STOK_SAYIM_FISI)
            {
                p_giris_cikis.SelectedIndexChanged += P_giris_cikis_SelectedIndexChanged;
            }
            // Both unit pickers get their change handlers only now, after their initial indexes
            // were set. Selecting the starting unit therefore never runs these handlers.
            p_birim.SelectedIndexChanged += P_birim_SelectedIndexChanged;
            p_fiyat_birim.SelectedIndexChanged += P_fiyat_birim_SelectedIndexChanged;

            // On the color/size path, each of the ten rows gets its own + and − tap handler. All
            // ten quantity entries share the single handler E_miktar_renkbeden_TextChanged, and
            // because it is attached after the rows were prefilled, prefilling does not trigger
            // it.
            if (_stok.sto_renkDetayli || _stok.sto_bedenli_takip)
            {
                var i_renkbeden_arti1_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_arti1_GestureRecognizer.Tapped += I_renkbeden_arti1_GestureRecognizer_Tapped;
                i_renkbeden_arti1.GestureRecognizers.Add(i_renkbeden_arti1_GestureRecognizer);

                var i_renkbeden_arti2_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_arti2_GestureRecognizer.Tapped += I_renkbeden_arti2_GestureRecognizer_Tapped;
                i_renkbeden_arti2.GestureRecognizers.Add(i_renkbeden_arti2_GestureRecognizer);

                var i_renkbeden_arti3_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_arti3_GestureRecognizer.Tapped += I_renkbeden_arti3_GestureRecognizer_Tapped;
                i_renkbeden_arti3.GestureRecognizers.Add(i_renkbeden_arti3_GestureRecognizer);

                var i_renkbeden_arti4_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_arti4_GestureRecognizer.Tapped += I_renkbeden_arti4_GestureRecognizer_Tapped;
                i_renkbeden_arti4.GestureRecognizers.Add(i_renkbeden_arti4_GestureRecognizer);

                var i_renkbeden_arti5_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_arti5_GestureRecognizer.Tapped += I_renkbeden_arti5_GestureRecognizer_Tapped;
                i_renkbeden_arti5.GestureRecognizers.Add(i_renkbeden_arti5_GestureRecognizer);

                var i_renkbeden_arti6_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_arti6_GestureRecognizer.Tapped += I_renkbeden_arti6_GestureRecognizer_Tapped;
                i_renkbeden_arti6.GestureRecognizers.Add(i_renkbeden_arti6_GestureRecognizer);

                var i_renkbeden_arti7_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_arti7_GestureRecognizer.Tapped += I_renkbeden_arti7_GestureRecognizer_Tapped;
                i_renkbeden_arti7.GestureRecognizers.Add(i_renkbeden_arti7_GestureRecognizer);

                var i_renkbeden_arti8_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_arti8_GestureRecognizer.Tapped += I_renkbeden_arti8_GestureRecognizer_Tapped;
                i_renkbeden_arti8.GestureRecognizers.Add(i_renkbeden_arti8_GestureRecognizer);

                var i_renkbeden_arti9_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_arti9_GestureRecognizer.Tapped += I_renkbeden_arti9_GestureRecognizer_Tapped;
                i_renkbeden_arti9.GestureRecognizers.Add(i_renkbeden_arti9_GestureRecognizer);

                var i_renkbeden_arti10_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_arti10_GestureRecognizer.Tapped += I_renkbeden_arti10_GestureRecognizer_Tapped;
                i_renkbeden_arti10.GestureRecognizers.Add(i_renkbeden_arti10_GestureRecognizer);

                var i_renkbeden_eksi1_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_eksi1_GestureRecognizer.Tapped += I_renkbeden_eksi1_GestureRecognizer_Tapped;
                i_renkbeden_eksi1.GestureRecognizers.Add(i_renkbeden_eksi1_GestureRecognizer);

                var i_renkbeden_eksi2_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_eksi2_GestureRecognizer.Tapped += I_renkbeden_eksi2_GestureRecognizer_Tapped;
                i_renkbeden_eksi2.GestureRecognizers.Add(i_renkbeden_eksi2_GestureRecognizer);

                var i_renkbeden_eksi3_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_eksi3_GestureRecognizer.Tapped += I_renkbeden_eksi3_GestureRecognizer_Tapped;
                i_renkbeden_eksi3.GestureRecognizers.Add(i_renkbeden_eksi3_GestureRecognizer);

                var i_renkbeden_eksi4_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_eksi4_GestureRecognizer.Tapped += I_renkbeden_eksi4_GestureRecognizer_Tapped;
                i_renkbeden_eksi4.GestureRecognizers.Add(i_renkbeden_eksi4_GestureRecognizer);

                var i_renkbeden_eksi5_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_eksi5_GestureRecognizer.Tapped += I_renkbeden_eksi5_GestureRecognizer_Tapped;
                i_renkbeden_eksi5.GestureRecognizers.Add(i_renkbeden_eksi5_GestureRecognizer);

                var i_renkbeden_eksi6_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_eksi6_GestureRecognizer.Tapped += I_renkbeden_eksi6_GestureRecognizer_Tapped;
                i_renkbeden_eksi6.GestureRecognizers.Add(i_renkbeden_eksi6_GestureRecognizer);

                var i_renkbeden_eksi7_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_eksi7_GestureRecognizer.Tapped += I_renkbeden_eksi7_GestureRecognizer_Tapped;
                i_renkbeden_eksi7.GestureRecognizers.Add(i_renkbeden_eksi7_GestureRecognizer);

                var i_renkbeden_eksi8_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_eksi8_GestureRecognizer.Tapped += I_renkbeden_eksi8_GestureRecognizer_Tapped;
                i_renkbeden_eksi8.GestureRecognizers.Add(i_renkbeden_eksi8_GestureRecognizer);

                var i_renkbeden_eksi9_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_eksi9_GestureRecognizer.Tapped += I_renkbeden_eksi9_GestureRecognizer_Tapped;
                i_renkbeden_eksi9.GestureRecognizers.Add(i_renkbeden_eksi9_GestureRecognizer);

                var i_renkbeden_eksi10_GestureRecognizer = new TapGestureRecognizer();
                i_renkbeden_eksi10_GestureRecognizer.Tapped += I_renkbeden_eksi10_GestureRecognizer_Tapped;
                i_renkbeden_eksi10.GestureRecognizers.Add(i_renkbeden_eksi10_GestureRecognizer);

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

            // The main and MF quantity +/- icons get their tap handlers on every path, including
            // the color/size and serial paths where those icons are hidden.
            var i_miktar_arti_GestureRecognizer = new TapGestureRecognizer();
            i_miktar_arti_GestureRecognizer.Tapped += I_miktar_arti_GestureRecognizer_Tapped;
            i_miktar_arti.GestureRecognizers.Add(i_miktar_arti_GestureRecognizer);

            var i_miktar_eksi_GestureRecognizer = new TapGestureRecognizer();
            i_miktar_eksi_GestureRecognizer.Tapped += I_miktar_eksi_GestureRecognizer_Tapped;
            i_miktar_eksi.GestureRecognizers.Add(i_miktar_eksi_GestureRecognizer);

            // The independent quantity (Miktar2) has its own +/- handlers, separate from the main
            // quantity.
            var i_bagimsiz_miktar_arti_GestureRecognizer = new TapGestureRecognizer();
            i_bagimsiz_miktar_arti_GestureRecognizer.Tapped += I_bagimsiz_miktar_arti_GestureRecognizer_Tapped;
            i_bagimsiz_miktar_arti.GestureRecognizers.Add(i_bagimsiz_miktar_arti_GestureRecognizer);

            var i_bagimsiz_miktar_eksi_GestureRecognizer = new TapGestureRecognizer();
            i_bagimsiz_miktar_eksi_GestureRecognizer.Tapped += I_bagimsiz_miktar_eksi_GestureRecognizer_Tapped;
            i_bagimsiz_miktar_eksi.GestureRecognizers.Add(i_bagimsiz_miktar_eksi_GestureRecognizer);

            var i_mf_miktar_arti_GestureRecognizer = new TapGestureRecognizer();
            i_mf_miktar_arti_GestureRecognizer.Tapped += I_mf_miktar_arti_GestureRecognizer_Tapped;
            i_mf_miktar_arti.GestureRecognizers.Add(i_mf_miktar_arti_GestureRecognizer);

            var i_mf_miktar_eksi_GestureRecognizer = new TapGestureRecognizer();
            i_mf_miktar_eksi_GestureRecognizer.Tapped += I_mf_miktar_eksi_GestureRecognizer_Tapped;
            i_mf_miktar_eksi.GestureRecognizers.Add(i_mf_miktar_eksi_GestureRecognizer);

            // Each KDV button is bound to the handler for its own discount row, one to six.
            b_iskonto1_kdv_ayir.Clicked += B_iskonto1_kdv_ayir_Clicked;
            b_iskonto2_kdv_ayir.Clicked += B_iskonto2_kdv_ayir_Clicked;
            b_iskonto3_kdv_ayir.Clicked += B_iskonto3_kdv_ayir_Clicked;
            b_iskonto4_kdv_ayir.Clicked += B_iskonto4_kdv_ayir_Clicked;
            b_iskonto5_kdv_ayir.Clicked += B_iskonto5_kdv_ayir_Clicked;
            b_iskonto6_kdv_ayir.Clicked += B_iskonto6_kdv_ayir_Clicked;

            // The add-to-basket button.
            b_ekle.Clicked += B_ekle_Clicked;

            // The price +/- icons are wired after the starting price has been written.
            var i_birim_fiyat_eksi_GestureRecognizer = new TapGestureRecognizer();
            i_birim_fiyat_eksi_GestureRecognizer.Tapped += I_birim_fiyat_eksi_GestureRecognizer_Tapped;
            i_birim_fiyat_eksi.GestureRecognizers.Add(i_birim_fiyat_eksi_GestureRecognizer);

            var i_birim_fiyat_arti_GestureRecognizer = new TapGestureRecognizer();
            i_birim_fiyat_arti_GestureRecognizer.Tapped += I_birim_fiyat_arti_GestureRecognizer_Tapped;
            i_birim_fiyat_arti.GestureRecognizers.Add(i_birim_fiyat_arti_GestureRecognizer);

            // Settings icons for quantity, parti, lot, label barcode, price, project,
            // responsibility center and raf each get a tap handler. The icons are wired whether or
            // not their section is visible.
            var i_miktar_ayarlar_GestureRecognizer = new TapGestureRecognizer();
            i_miktar_ayarlar_GestureRecognizer.Tapped += i_miktar_ayarlar_GestureRecognizer_Tapped;
            i_miktar_ayarlar.GestureRecognizers.Add(i_miktar_ayarlar_GestureRecognizer);


            var i_parti_ayarlar_GestureRecognizer = new TapGestureRecognizer();
            i_parti_ayarlar_GestureRecognizer.Tapped += i_parti_ayarlar_GestureRecognizer_Tapped;
            i_parti_ayarlar.GestureRecognizers.Add(i_parti_ayarlar_GestureRecognizer);

            var i_lot_ayarlar_GestureRecognizer = new TapGestureRecognizer();
            i_lot_ayarlar_GestureRecognizer.Tapped += i_lot_ayarlar_GestureRecognizer_Tapped;
            i_lot_ayarlar.GestureRecognizers.Add(i_lot_ayarlar_GestureRecognizer);

            var i_etiket_barkod_ayarlarGestureRecognizer = new TapGestureRecognizer();
            i_etiket_barkod_ayarlarGestureRecognizer.Tapped += i_etiket_barkod_ayarla_GestureRecognizer_Tapped;
            i_etiket_barkod_ayarla.GestureRecognizers.Add(i_etiket_barkod_ayarlarGestureRecognizer);

            var i_fiyat_ayarlar_GestureRecognizer = new TapGestureRecognizer();
            i_fiyat_ayarlar_GestureRecognizer.Tapped += i_fiyat_ayarlar_GestureRecognizer_Tapped;
            i_fiyat_ayarlar.GestureRecognizers.Add(i_fiyat_ayarlar_GestureRecognizer);


            var i_proje_ayarlar_GestureRecognizer = new TapGestureRecognizer();
            i_proje_ayarlar_GestureRecognizer.Tapped += i_proje_ayarlar_GestureRecognizer_Tapped;
            i_proje_ayarlar.GestureRecognizers.Add(i_proje_ayarlar_GestureRecognizer);

            var i_sorumluluk_ayarlar_GestureRecognizer = new TapGestureRecognizer();
            i_sorumluluk_ayarlar_GestureRecognizer.Tapped += i_sorumluluk_ayarlar_GestureRecognizer_Tapped;
            i_sorumluluk_ayarlar.GestureRecognizers.Add(i_sorumluluk_ayarlar_GestureRecognizer);

            var i_raf_GestureRecognizer = new TapGestureRecognizer();
            i_raf_GestureRecognizer.Tapped += i_raf_GestureRecognizer_Tapped;
            i_raf.GestureRecognizers.Add(i_raf_GestureRecognizer);

            // Each discount row gets a picker-change handler, a value TextChanged handler and +/-
            // taps. All are attached after the row's initial mode and value were set, so the
            // startup values do not fire them. Rows 2 to 6 below repeat the same pattern.
            p_iskonto1_uygulama_sekli.SelectedIndexChanged += P_iskonto1_uygulama_sekli_SelectedIndexChanged;
            e_iskonto1_miktar.TextChanged += E_iskonto1_miktar_TextChanged;

            var i_iskonto1_eksi_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto1_eksi_GestureRecognizer.Tapped += I_iskonto1_eksi_GestureRecognizer_Tapped;
            i_iskonto1_eksi.GestureRecognizers.Add(i_iskonto1_eksi_GestureRecognizer);

            var i_iskonto1_arti_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto1_arti_GestureRecognizer.Tapped += I_iskonto1_arti_GestureRecognizer_Tapped;
            i_iskonto1_arti.GestureRecognizers.Add(i_iskonto1_arti_GestureRecognizer);

            p_iskonto2_uygulama_sekli.SelectedIndexChanged += P_iskonto2_uygulama_sekli_SelectedIndexChanged;
            e_iskonto2_miktar.TextChanged += E_iskonto2_miktar_TextChanged;

            var i_iskonto2_arti_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto2_arti_GestureRecognizer.Tapped += I_iskonto2_arti_GestureRecognizer_Tapped;
            i_iskonto2_arti.GestureRecognizers.Add(i_iskonto2_arti_GestureRecognizer);

            var i_iskonto2_eksi_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto2_eksi_GestureRecognizer.Tapped += I_iskonto2_eksi_GestureRecognizer_Tapped;
            i_iskonto2_eksi.GestureRecognizers.Add(i_iskonto2_eksi_GestureRecognizer);

            p_iskonto3_uygulama_sekli.SelectedIndexChanged += P_iskonto3_uygulama_sekli_SelectedIndexChanged;
            e_iskonto3_miktar.TextChanged += E_iskonto3_miktar_TextChanged;

            var i_iskonto3_eksi_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto3_eksi_GestureRecognizer.Tapped += I_iskonto3_eksi_GestureRecognizer_Tapped;
            i_iskonto3_eksi.GestureRecognizers.Add(i_iskonto3_eksi_GestureRecognizer);

            var i_iskonto3_arti_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto3_arti_GestureRecognizer.Tapped += I_iskonto3_arti_GestureRecognizer_Tapped;
            i_iskonto3_arti.GestureRecognizers.Add(i_iskonto3_arti_GestureRecognizer);

            p_iskonto4_uygulama_sekli.SelectedIndexChanged += P_iskonto4_uygulama_sekli_SelectedIndexChanged;
            e_iskonto4_miktar.TextChanged += E_iskonto4_miktar_TextChanged;

            var i_iskonto4_eksi_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto4_eksi_GestureRecognizer.Tapped += I_iskonto4_eksi_GestureRecognizer_Tapped;
            i_iskonto4_eksi.GestureRecognizers.Add(i_iskonto4_eksi_GestureRecognizer);

            var i_iskonto4_arti_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto4_arti_GestureRecognizer.Tapped += I_iskonto4_arti_GestureRecognizer_Tapped;
            i_iskonto4_arti.GestureRecognizers.Add(i_iskonto4_arti_GestureRecognizer);

            p_iskonto5_uygulama_sekli.SelectedIndexChanged += P_iskonto5_uygulama_sekli_SelectedIndexChanged;
            e_iskonto5_miktar.TextChanged += E_iskonto5_miktar_TextChanged;

            var i_iskonto5_eksi_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto5_eksi_GestureRecognizer.Tapped += I_iskonto5_eksi_GestureRecognizer_Tapped;
            i_iskonto5_eksi.GestureRecognizers.Add(i_iskonto5_eksi_GestureRecognizer);

            var i_iskonto5_arti_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto5_arti_GestureRecognizer.Tapped += I_iskonto5_arti_GestureRecognizer_Tapped;
            i_iskonto5_arti.GestureRecognizers.Add(i_iskonto5_arti_GestureRecognizer);

            p_iskonto6_uygulama_sekli.SelectedIndexChanged += P_iskonto6_uygulama_sekli_SelectedIndexChanged;
            e_iskonto6_miktar.TextChanged += E_iskonto6_miktar_TextChanged;

            var i_iskonto6_eksi_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto6_eksi_GestureRecognizer.Tapped += I_iskonto6_eksi_GestureRecognizer_Tapped;
            i_iskonto6_eksi.GestureRecognizers.Add(i_iskonto6_eksi_GestureRecognizer);

            var i_iskonto6_arti_GestureRecognizer = new TapGestureRecognizer();
            i_iskonto6_arti_GestureRecognizer.Tapped += I_iskonto6_arti_GestureRecognizer_Tapped;
            i_iskonto6_arti.GestureRecognizers.Add(i_iskonto6_arti_GestureRecognizer);

            // The description entry is wired after its text was filled from Aciklama1.
            e_aciklama.TextChanged += E_aciklama_TextChanged;

            // Main quantity TextChanged and Completed, independent quantity TextChanged and MF
            // quantity TextChanged are all attached last, after every initial value exists.
            e_miktar.TextChanged += E_miktar_TextChanged;
            e_miktar.Completed += E_miktar_Completed;
            e_bagimsiz_miktar.TextChanged += E_bagimsiz_miktar_TextChanged;
            e_mf_miktar.TextChanged += E_mf_miktar_TextChanged;
            #endregion

            // EkranGuncelle runs once here, after every control holds its starting value and all
            // handlers are attached.
            EkranGuncelle();

            // The content frame s_hersey is centred (0.5, 0.5), and its size is the settings
            // percentages turned into proportions. For example, a GenislikYuzdesi of 90 gives a
            // width of 0.9 of the parent.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(.5, .5, _settings.GenislikYuzdesi / 100d, _settings.YukseklikYuzdesi / 100d));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);

            // Adding the popup to _parent_view over the full proportional area (0, 0, 1, 1) is the
            // step that puts it on screen.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);


            // A second focus request is made after the popup has been added. It waits 100 ms on a
            // background task, then switches back to the main thread through
            // Device.BeginInvokeOnMainThread, because Focus is a UI call. The wait lets the
            // request come after the add has taken place.
            if(AppBase.KullaniciParametreleri._GetParametre("StokEklemeMiktarFocus")._GetBoolean == true)
            {
                Task.Run(() =>
                {
                        System.Threading.Thread.Sleep(100);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            e_miktar.Focus();
                        });
                    
                });
                
            }
            myStopwatch.Stop();
        }
        #endregion
        #endregion
    }


}
