/*
 * A list cell that shows one order line, bound as a SIPARISLER, with its document number,
 * customer, stock, prices, discounts, quantities, dates, status colours, photo and colour-size
 * breakdown. The constructor reads user parameters once per cell instance. It hides the labels
 * those parameters switch off and stores in fields the customer and stock display settings.
 * OnBindingContextChanged then runs each time a new order is bound and fills the labels from those
 * fields and from lookups on AppBase, CariSqlite and StokSqlite. Most label visibility is fixed at
 * construction. The note and colour-size labels are set again on every binding.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.CariHesaplar;
using System.Globalization;
using Fenvelia.Mikro.Evraklar;
using Newtonsoft.Json.Linq;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class CariOncekiSiparislerCellYeni : ViewCell
    {
        /// <summary>
        /// Customer-label settings, filled in the constructor and read on every binding. The two
        /// show flags decide which parts go into the text, the RGB and size style the label, and a
        /// length of 0 means no truncation.
        /// </summary>
        bool SiparisKarsilamaCariGosterKod;
        bool SiparisKarsilamaCariGosterUnvan;
        int SiparisKarsilamaCariColorRed;
        int SiparisKarsilamaCariColorGreen;
        int SiparisKarsilamaCariColorBlue;
        int SiparisKarsilamaCariSize;
        int SiparisKarsilamaCariUzunluk;
        /// <summary>
        /// Stock-label settings, used the same way as the customer group: code and/or name flags,
        /// RGB colour, font size and a maximum text length where 0 means unlimited.
        /// </summary>
        bool SiparisKarsilamaStokGosterKod;
        bool SiparisKarsilamaStokGosterIsim;
        int SiparisKarsilamaStokColorRed;
        int SiparisKarsilamaStokColorGreen;
        int SiparisKarsilamaStokColorBlue;
        int SiparisKarsilamaStokSize;
        int SiparisKarsilamaStokUzunluk;

        /// <summary>
        /// Runs once per cell instance, so any change to these user parameters is picked up only by
        /// cells created after the change; cells already built keep the values read here.
        /// </summary>
        public CariOncekiSiparislerCellYeni()
        {
            // Must come first, because the named labels used below (l_cari, l_stok, i_stok and the
            // rest) are only assigned by InitializeComponent.
            InitializeComponent();

            // Each setting is copied into a field so OnBindingContextChanged can build text
            // without repeating these parameter lookups for every bound order.
            SiparisKarsilamaCariGosterKod = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariGosterKod")._GetBoolean;
            SiparisKarsilamaCariGosterUnvan = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariGosterUnvan")._GetBoolean;
            SiparisKarsilamaCariColorRed = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariColorRed")._GetInt;
            SiparisKarsilamaCariColorGreen = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariColorGreen")._GetInt;
            SiparisKarsilamaCariColorBlue = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariColorBlue")._GetInt;
            SiparisKarsilamaCariSize = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariSize")._GetInt;
            SiparisKarsilamaCariUzunluk = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariUzunluk")._GetInt;
            SiparisKarsilamaStokGosterKod = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokGosterKod")._GetBoolean;
            SiparisKarsilamaStokGosterIsim = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokGosterIsim")._GetBoolean;
            SiparisKarsilamaStokColorRed = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokColorRed")._GetInt;
            SiparisKarsilamaStokColorGreen = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokColorGreen")._GetInt;
            SiparisKarsilamaStokColorBlue = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokColorBlue")._GetInt;
            SiparisKarsilamaStokSize = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokSize")._GetInt;
            SiparisKarsilamaStokUzunluk = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokUzunluk")._GetInt;

            // With neither code nor title enabled the label would always be empty, so it is
            // hidden; otherwise colour and size come from the parameters, with Color.FromRgb
            // taking each channel as an int in the 0–255 range.
            if (SiparisKarsilamaCariGosterKod == false && SiparisKarsilamaCariGosterUnvan == false)
            {
                l_cari.IsVisible = false;
            }
            else
            {
                l_cari.TextColor = Color.FromRgb(SiparisKarsilamaCariColorRed, SiparisKarsilamaCariColorGreen, SiparisKarsilamaCariColorBlue);
                l_cari.FontSize = SiparisKarsilamaCariSize;
            }

            // Same rule as the customer label: hidden when neither stock code nor name is enabled,
            // otherwise styled from the stored RGB and size values.
            if (SiparisKarsilamaStokGosterKod == false && SiparisKarsilamaStokGosterIsim == false)
            {
                l_stok.IsVisible = false;
            }
            else
            {
                l_stok.TextColor = Color.FromRgb(SiparisKarsilamaStokColorRed, SiparisKarsilamaStokColorGreen, SiparisKarsilamaStokColorBlue);
                l_stok.FontSize = SiparisKarsilamaStokSize;
            }
            // Each remaining label is hidden here only when its parameter is false. Nothing in the
            // binding code turns these back on, except the two note labels, which are re-evaluated
            // per order.
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaFotoGoster")._GetBoolean == false)
            {
                i_stok.IsVisible = false;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBrutFiyatGoster")._GetBoolean == false)
            {
                l_fiyat_brut.IsVisible = false;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaIskontoBilgisiGoster")._GetBoolean == false)
            {
                l_iskonto.IsVisible = false;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaNetFiyatGoster")._GetBoolean == false)
            {
                l_fiyat_net.IsVisible = false;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaMiktarGoster")._GetBoolean == false)
            {
                l_miktar.IsVisible = false;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaToplamTutarGoster")._GetBoolean == false)
            {
                l_toplam_tutar.IsVisible = false;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaTeslimMiktarGoster")._GetBoolean == false)
            {
                l_teslim_miktar.IsVisible = false;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaKalanMiktarGoster")._GetBoolean == false)
            {
                l_kalan_miktar.IsVisible = false;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaAciklamaGoster")._GetBoolean == false)
            {
                l_aciklama.IsVisible = false;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaAciklama2Goster")._GetBoolean == false)
            {
                l_aciklama2.IsVisible = false;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaTarihGoster")._GetBoolean == false)
            {
                l_tarih.IsVisible = false;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaTeslimTarihiGoster")._GetBoolean == false)
            {
                l_teslimtarihi.IsVisible = false;
            }
        }
        /// <summary>
        /// Fills every label from the bound order. It runs again whenever the cell is given a
        /// different order, so each branch below sets text and, where needed, visibility on both
        /// paths, so the previous order's values do not remain.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Anything that is not a SIPARISLER, including null, leaves the labels untouched.
            SIPARISLER siparis = this.BindingContext as SIPARISLER;

            if (siparis != null)
            {
                l_evrak_seri_sira.Text = siparis.sip_evrakno_seri + "-" + siparis.sip_evrakno_sira;
                // The text is built as "(code) " followed by the title. For example, code M01 with
                // title ABCDEFGH gives "(M01) ABCDEFGH", 14 characters; with a length limit of 10
                // it becomes "(M01) ABCD".
                string Cari = "";
                if (SiparisKarsilamaCariGosterKod)
                {
                    Cari = "(" + siparis.sip_musteri_kod + ") ";
                }
                if (SiparisKarsilamaCariGosterUnvan)
                {
                    // The title is fetched from the customer table by code on every binding; it is
                    // not carried on the order itself.
                    Cari += CariSqlite.GetCariUnvan1(siparis.sip_musteri_kod);
                }
                if (SiparisKarsilamaCariUzunluk != 0 && Cari.Length > SiparisKarsilamaCariUzunluk)
                {
                    Cari = Cari.Substring(0, SiparisKarsilamaCariUzunluk);
                }
                l_cari.Text = Cari;

                // Built the same way as the customer text, but the name comes straight from the
                // order's sto_isim field rather than from a lookup.
                string stok = "";
                if (SiparisKarsilamaStokGosterKod)
                {
                    stok = "(" + siparis.sip_stok_kod + ") ";
                }
                if (SiparisKarsilamaStokGosterIsim)
                {
                    stok += siparis.sto_isim;
                }
                if (SiparisKarsilamaStokUzunluk != 0 && stok.Length > SiparisKarsilamaStokUzunluk)
                {
                    stok = stok.Substring(0, SiparisKarsilamaStokUzunluk);
                }
                l_stok.Text = stok;
                l_tarih.Text = AppResource.genel_tarih + " : " + siparis.sip_tarih.ToString("dd.MM.yyyy");
                l_teslimtarihi.Text = AppResource.siparis_teslim_tarihi + " : " + siparis.sip_teslim_tarih.ToString("dd.MM.yyyy");
                // The ordered quantity is always shown in the first unit, rounded to two decimals;
                // the conversion note below is appended only when the order line used another
                // unit.
                l_miktar.Text = AppResource.siparis_siparis_miktari + " : " + Math.Round(siparis.sip_miktar, 2) + " " + siparis.sto_birim1_ad;
                // Pointer values 2 to 4 pick the matching unit's factor and name. Any other value
                // other than 1 keeps the factor 1 and an empty unit name.
                if (siparis.sip_birim_pntr != 1)
                {
                    string yakailavebirimi = "";
                    float yakailavemik = 1;
                    switch (siparis.sip_birim_pntr)
                    {
                        case 2:
                            yakailavemik = (float)siparis.sto_birim2_katsayi;
                            yakailavebirimi = siparis.sto_birim2_ad;
                            break;
                        case 3:
                            yakailavemik = (float)siparis.sto_birim3_katsayi;
                            yakailavebirimi = siparis.sto_birim3_ad;
                            break;
                        case 4:
                            yakailavemik = (float)siparis.sto_birim4_katsayi;
                            yakailavebirimi = siparis.sto_birim4_ad;
                            break;
                    }
                    string ekmiktar;
                    // The factor's sign picks the direction. A factor of 0.5 gives " (1 <unit1> =
                    // 0.5 <unitN>)", while -12 gives " (1 <unitN> = 12 <unit1>)". Math.Abs drops
                    // the sign for display.
                    if (yakailavemik > 0)
                    {
                        ekmiktar = " (1 " + siparis.sto_birim1_ad + " = " + Math.Round(Math.Abs(yakailavemik), 2) + " " + yakailavebirimi + ")";
                    }
                    else
                    {
                        ekmiktar = " (1 " + yakailavebirimi + " = " + Math.Round(Math.Abs(yakailavemik), 2) + " " + siparis.sto_birim1_ad + ")";
                    }
                    l_miktar.Text += ekmiktar;
                }

                // The currency symbol and the tax short name are looked up again for each of the
                // three price lines, by currency type and by sip_vergi_pntr used as an index into
                // _vergitanimlari.
                int dovizcinsi = siparis.sip_doviz_cinsi;
                // The "N" format with the tr-TR culture gives group separators and that culture's
                // decimal mark. The text then gets " + " plus the tax label and tax short name, so
                // the amount reads as tax-exclusive.
                l_fiyat_brut.Text = siparis.sip_b_fiyat.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                l_fiyat_brut.Text += " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[siparis.sip_vergi_pntr].KisaAdi + ") " + AppResource.genel_brut;
                l_fiyat_net.Text = siparis.KdvHaricNetFiyatBirim.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                l_fiyat_net.Text += " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[siparis.sip_vergi_pntr].KisaAdi + ") " + AppResource.genel_net;
                // The line total is the tax-exclusive net unit price times the ordered quantity.
                // For example, 12.5 × 4 gives 50, formatted like the prices above.
                double ls_toplam_tut = siparis.KdvHaricNetFiyatBirim * siparis.sip_miktar;
                l_toplam_tutar.Text = (ls_toplam_tut).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                l_toplam_tutar.Text += " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[siparis.sip_vergi_pntr].KisaAdi + ") " + AppResource.genel_toplam;
                // The discount text collects each non-zero discount of the six slots inside one
                // pair of parentheses, joined by " + ". iskvarmi records whether any slot
                // contributed, so the separator is added only from the second entry on.
                string iskonto = "(";
                bool iskvarmi = false;
                // Each slot has a type. Type 0 shows the amount as a percentage of the gross
                // sip_tutar. Type 1 shows it as a percentage of what remains after the earlier
                // slots. Any other type shows the amount per unit of quantity with the currency
                // symbol. For slot 1, types 0 and 1 give the same result because no earlier
                // discount exists.
                if (siparis.sip_iskonto_1 != 0)
                {
                    iskvarmi = true;
                    switch (siparis.sip_iskonto1)
                    {
                        case 0:
                            double tut = siparis.sip_tutar;
                            double iskt = siparis.sip_iskonto_1;
                            iskonto += "%" + Math.Round((iskt * 100) / tut, 2);
                            break;
                        case 1:
                            double ryu = siparis.sip_tutar;
                            double riskt = siparis.sip_iskonto_1;
                            iskonto += "%" + Math.Round((riskt * 100) / ryu, 2);
                            break;
                        default:
                            iskonto += (siparis.sip_iskonto_1 / siparis.sip_miktar).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }
                if (siparis.sip_iskonto_2 != 0)
                {
                    if (iskvarmi == true)
                        iskonto += " + ";
                    iskvarmi = true;
                    switch (siparis.sip_iskonto2)
                    {
                        case 0:
                            double tut = siparis.sip_tutar;
                            double iskt = siparis.sip_iskonto_2;
                            iskonto += "%" + Math.Round((iskt * 100) / tut, 2);
                            break;
                        case 1:
                            // Worked example: sip_tutar 200 and slot 1 at 20 gives %10. Slot 2 at
                            // 18 with type 1 uses the base 200 − 20 = 180, so it also shows %10;
                            // with type 0 it would show %9.
                            double ryu = siparis.sip_tutar - siparis.sip_iskonto_1;
                            double riskt = siparis.sip_iskonto_2;
                            iskonto += "%" + Math.Round((riskt * 100) / ryu, 2);
                            break;
                        default:
                            iskonto += (siparis.sip_iskonto_2 / siparis.sip_miktar).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }
                if (siparis.sip_iskonto_3 != 0)
                {
                    if (iskvarmi == true)
                        iskonto += " + ";
                    iskvarmi = true;
                    switch (siparis.sip_iskonto3)
                    {
                        case 0:
                            double tut = siparis.sip_tutar;
                            double iskt = siparis.sip_iskonto_3;
                            iskonto += "%" + Math.Round((iskt * 100) / tut, 2);
                            break;
                        case 1:
                            // The type-1 base keeps shrinking by every earlier slot amount,
                            // whether or not those slots were themselves percentage types.
                            double ryu = siparis.sip_tutar - siparis.sip_iskonto_1 - siparis.sip_iskonto_2;
                            double riskt = siparis.sip_iskonto_3;
                            iskonto += "%" + Math.Round((riskt * 100) / ryu, 2);
                            break;
                        default:
                            iskonto += (siparis.sip_iskonto_3 / siparis.sip_miktar).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }
                if (siparis.sip_iskonto_4 != 0)
                {
                    if (iskvarmi == true)
                        iskonto += " + ";
                    iskvarmi = true;
                    switch (siparis.sip_iskonto4)
                    {
                        case 0:
                            double tut = siparis.sip_tutar;
                            double iskt = siparis.sip_iskonto_4;
                            iskonto += "%" + Math.Round((iskt * 100) / tut, 2);
                            break;
                        case 1:
                            double ryu = siparis.sip_tutar - siparis.sip_iskonto_1 - siparis.sip_iskonto_2 - siparis.sip_iskonto_3;
                            double riskt = siparis.sip_iskonto_4;
                            iskonto += "%" + Math.Round((riskt * 100) / ryu, 2);
                            break;
                        default:
                            iskonto += (siparis.sip_iskonto_4 / siparis.sip_miktar).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }
                if (siparis.sip_iskonto_5 != 0)
                {
                    if (iskvarmi == true)
                        iskonto += " + ";
                    iskvarmi = true;
                    switch (siparis.sip_iskonto5)
                    {
                        case 0:
                            double tut = siparis.sip_tutar;
                            double iskt = siparis.sip_iskonto_5;
                            iskonto += "%" + Math.Round((iskt * 100) / tut, 2);
                            break;
                        case 1:
                            double ryu = siparis.sip_tutar - siparis.sip_iskonto_1 - siparis.sip_iskonto_2 - siparis.sip_iskonto_3 - siparis.sip_iskonto_4;
                            double riskt = siparis.sip_iskonto_5;
                            iskonto += "%" + Math.Round((riskt * 100) / ryu, 2);
                            break;
                        default:
                            iskonto += (siparis.sip_iskonto_5 / siparis.sip_miktar).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }
                if (siparis.sip_iskonto_6 != 0)
                {
                    if (iskvarmi == true)
                        iskonto += " + ";
                    iskvarmi = true;
                    switch (siparis.sip_iskonto6)
                    {
                        case 0:
                            double tut = siparis.sip_tutar;
                            double iskt = siparis.sip_iskonto_6;
                            iskonto += "%" + Math.Round((iskt * 100) / tut, 2);
                            break;
                        case 1:
                            double ryu = siparis.sip_tutar - siparis.sip_iskonto_1 - siparis.sip_iskonto_2 - siparis.sip_iskonto_3 - siparis.sip_iskonto_4 - siparis.sip_iskonto_5;
                            double riskt = siparis.sip_iskonto_6;
                            iskonto += "%" + Math.Round((riskt * 100) / ryu, 2);
                            break;
                        default:
                            iskonto += (siparis.sip_iskonto_6 / siparis.sip_miktar).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }
                // The closing parenthesis and the discount label are always appended. When no slot
                // was non-zero, the whole string is replaced by the "no discount" text instead of
                // showing "() ".
                iskonto += ") " + AppResource.genel_iskonto;
                if (iskvarmi == false)
                {
                    iskonto = AppResource.genel_iskonto_yok;
                }
                l_iskonto.Text = iskonto;
                l_teslim_miktar.Text = AppResource.siparis_teslim_edilen_miktar + " : " + Math.Round(siparis.sip_teslim_miktar, 2) + " " + siparis.sto_birim1_ad;
                // The remaining quantity is ordered minus delivered, for example 10 − 4 = 6. Only
                // the label text changes when sip_kapat_fl is set, so a closed order shows the
                // same difference under the "given up" caption.
                string kalanmiktar = AppResource.siparis_kalan_miktar + " : ";
                if (siparis.sip_kapat_fl == true)
                {
                    kalanmiktar = AppResource.siparis_vazgecilen_miktar + " : ";
                }
                l_kalan_miktar.Text = kalanmiktar + Math.Round(siparis.sip_miktar - siparis.sip_teslim_miktar, 2) + " " + siparis.sto_birim1_ad;
                // One strip colour per state. An open order with nothing delivered gets one
                // colour. An open order whose delivered amount differs from the ordered amount
                // gets a second colour, and this includes deliveries above the ordered amount. An
                // open order delivered exactly gets a third colour. A closed order gets a fourth
                // colour whatever was delivered.
                if (siparis.sip_kapat_fl == false)
                {
                    if (siparis.sip_teslim_miktar == 0)
                    {
                        s_teslimdurumu.BackgroundColor = Color.FromHex("#ff5542");
                    }
                    else if (siparis.sip_miktar != siparis.sip_teslim_miktar)
                    {
                        s_teslimdurumu.BackgroundColor = Color.FromHex("#ffff42");
                    }
                    else
                    {
                        s_teslimdurumu.BackgroundColor = Color.FromHex("#68f568");
                    }
                }
                else
                {
                    s_teslimdurumu.BackgroundColor = Color.FromHex("#9a68f5");
                }
                // The approval strip checks only whether an approving user number is recorded: 0
                // counts as not approved, and any other value counts as approved.
                if (siparis.sip_OnaylayanKulNo == 0)
                {
                    s_onaydurumu.BackgroundColor = Color.FromHex("#ffff42");
                }
                else
                {
                    s_onaydurumu.BackgroundColor = Color.FromHex("#68f568");
                }
                // An empty note hides its label. A non-empty note shows it again unless the user
                // setting hides it. A null note is not equal to "" and is assigned as text.
                if (siparis.sip_aciklama != "")
                {
                    l_aciklama.Text = siparis.sip_aciklama;
                    l_aciklama.IsVisible = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaAciklamaGoster")._GetBoolean;
                }
                else
                {
                    l_aciklama.IsVisible = false;
                }
                if (siparis.sip_aciklama2 != "")
                {
                    l_aciklama2.Text = siparis.sip_aciklama2;
                    l_aciklama2.IsVisible = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaAciklama2Goster")._GetBoolean;
                }
                else
                {
                    l_aciklama2.IsVisible = false;
                }
                // Looks for a stock photo named after the stock code under the picture folder,
                // trying .jpg first and then .png. If neither exists, or if building the path or
                // checking the file throws, it falls back to the bundled fotoyok.png. A plain
                // string is accepted as the image source through ImageSource's implicit string
                // conversion.
                try
                {
                    string fotoyolu = AppBase.FenveliaPlatformTools.GetPicturePath() + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + siparis.sip_stok_kod + ".jpg";
                    if (System.IO.File.Exists(fotoyolu) == true)
                    {
                        i_stok.Source = ImageSource.FromFile(fotoyolu);
                    }
                    else
                    {
                        string fotoyolu2 = AppBase.FenveliaPlatformTools.GetPicturePath() + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + siparis.sip_stok_kod + ".png";
                        if (System.IO.File.Exists(fotoyolu2) == true)
                        {
                            i_stok.Source = ImageSource.FromFile(fotoyolu2);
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
                // The three colour-size labels are made visible or hidden on every binding, so a
                // reused cell shows them only for orders that have colour-size movements.
                if (siparis.renk_beden_hareketleri.Count > 0)
                {
                    l_miktar_renkbeden.IsVisible = true;
                    l_teslim_miktar_renkbeden.IsVisible = true;
                    l_kalan_miktar_renkbeden.IsVisible = true;
                    // The stock record is read as wholesale only to get its size and colour
                    // definition codes. Those definitions are then used to turn each movement's
                    // entries into size and colour names.
                    Stok stok_bilgi = StokSqlite.GetStok(siparis.sip_stok_kod, enum_toptan_perakende.Toptan);
                    Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI stok_beden_tanimlari = StokSqlite.GetStokBedenTanimi(stok_bilgi.sto_beden_kodu);
                    Stoklar.StokRenkleri.STOK_RENK_TANIMLARI stok_renk_tanimlari = StokSqlite.GetStokRenkTanimi(stok_bilgi.sto_renk_kodu);

                    // The list is walked three times: first for ordered amounts, then for
                    // delivered amounts, then for their difference. Each entry is written as
                    // "<amount> <size> <colour> " and entries are joined by ", ". For example, 5 S
                    // and 3 M in one colour each gives "5 S Red , 3 M Blue ".
                    string miktarrenkbeden = "";
                    foreach (BedenHareketleri.BEDEN_HAREKETLERI bedenhareket in siparis.renk_beden_hareketleri)
                    {
                        string bedenad = bedenhareket.GetBedenAdi(stok_beden_tanimlari);
                        string renkad = bedenhareket.GetRenkAdi(stok_renk_tanimlari);
                        if (miktarrenkbeden != "")
                        {
                            miktarrenkbeden += ", ";
                        }
                        miktarrenkbeden += bedenhareket.BdnHar_HarGor.ToString() + " ";
                        miktarrenkbeden += bedenad + " " + renkad + " ";
                    }
                    l_miktar_renkbeden.Text = miktarrenkbeden;
                    // The buffer is cleared before each pass. Otherwise the ", " check would see
                    // text left from the previous pass, and the labels would repeat earlier
                    // entries.
                    miktarrenkbeden = "";
                    foreach (BedenHareketleri.BEDEN_HAREKETLERI bedenhareket in siparis.renk_beden_hareketleri)
                    {
                        string bedenad = bedenhareket.GetBedenAdi(stok_beden_tanimlari);
                        string renkad = bedenhareket.GetRenkAdi(stok_renk_tanimlari);
                        if (miktarrenkbeden != "")
                        {
                            miktarrenkbeden += ", ";
                        }
                        miktarrenkbeden += bedenhareket.BdnHar_TesMik.ToString() + " ";
                        miktarrenkbeden += bedenad + " " + renkad + " ";
                    }
                    l_teslim_miktar_renkbeden.Text = miktarrenkbeden;
                    miktarrenkbeden = "";
                    foreach (BedenHareketleri.BEDEN_HAREKETLERI bedenhareket in siparis.renk_beden_hareketleri)
                    {
                        string bedenad = bedenhareket.GetBedenAdi(stok_beden_tanimlari);
                        string renkad = bedenhareket.GetRenkAdi(stok_renk_tanimlari);
                        if (miktarrenkbeden != "")
                        {
                            miktarrenkbeden += ", ";
                        }
                        // The per-entry remaining amount is ordered minus delivered, for example 5
                        // − 2 = 3. It is not rounded, unlike the order-level quantities above.
                        miktarrenkbeden += (bedenhareket.BdnHar_HarGor - bedenhareket.BdnHar_TesMik).ToString() + " ";
                        miktarrenkbeden += bedenad + " " + renkad + " ";
                    }
                    l_kalan_miktar_renkbeden.Text = miktarrenkbeden;
                }
                else
                {
                    l_miktar_renkbeden.IsVisible = false;
                    l_teslim_miktar_renkbeden.IsVisible = false;
                    l_kalan_miktar_renkbeden.IsVisible = false;
                }
            }
        }
    }
}
