/*
 * Renders one inter-depot order line as a list cell. The constructor reads per-user display
 * parameters from AppBase.KullaniciParametreleri, keeps the stock-label settings in fields and
 * hides every label whose parameter is off. Each time a DEPOLAR_ARASI_SIPARISLER row is bound,
 * OnBindingContextChanged either collapses the cell or fills its labels: stock text, dates,
 * quantities with unit conversion, Turkish-formatted prices, a status colour, depot names, rack
 * quantities and a colour/size breakdown. Binding calls lookups on Depolar.DepoSqlite,
 * Stoklar.StokSqlite and Lisans.LisansSqlite, and may change some visibilities the constructor
 * set.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Fenvelia.Mikro;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.CustomCells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DepolarArasiSiparisSatirCell : ViewCell
    {
        /// <summary>
        /// Stock-label parameters are cached here because both the constructor and every later
        /// binding need them.
        /// </summary>
        bool SiparisKarsilamaStokGosterKod;
        bool SiparisKarsilamaStokGosterIsim;
        int SiparisKarsilamaStokColorRed;
        int SiparisKarsilamaStokColorGreen;
        int SiparisKarsilamaStokColorBlue;
        int SiparisKarsilamaStokSize;
        int SiparisKarsilamaStokUzunluk;
        /// <summary>
        /// When true, rows whose delivered quantity has reached the ordered quantity are collapsed
        /// during binding.
        /// </summary>
        bool _KarsilananlariGosterme;


        /// <summary>
        /// Each parameter is read once per cell instance, so a parameter changed later only affects
        /// cells created after the change.
        /// </summary>
        public DepolarArasiSiparisSatirCell(bool KarsilananlariGosterme)
        {
            _KarsilananlariGosterme = KarsilananlariGosterme;
            InitializeComponent();
            SiparisKarsilamaStokGosterKod = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokGosterKod")._GetBoolean;
            SiparisKarsilamaStokGosterIsim = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokGosterIsim")._GetBoolean;
            SiparisKarsilamaStokColorRed = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokColorRed")._GetInt;
            SiparisKarsilamaStokColorGreen = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokColorGreen")._GetInt;
            SiparisKarsilamaStokColorBlue = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokColorBlue")._GetInt;
            SiparisKarsilamaStokSize = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokSize")._GetInt;
            SiparisKarsilamaStokUzunluk = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokUzunluk")._GetInt;
            _KarsilananlariGosterme = KarsilananlariGosterme;

            // With neither stock code nor stock name enabled, the stock label is hidden; otherwise
            // its colour comes from three 0–255 parameter values and its font size from a fourth.
            if (!SiparisKarsilamaStokGosterKod && !SiparisKarsilamaStokGosterIsim)
            {
                l_stok.IsVisible = false;
            }
            else
            {
                l_stok.TextColor = Color.FromRgb(SiparisKarsilamaStokColorRed, SiparisKarsilamaStokColorGreen, SiparisKarsilamaStokColorBlue);
                l_stok.FontSize = SiparisKarsilamaStokSize;
            }

            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBrutFiyatGoster")._GetBoolean)
            {
                l_fiyat_brut.IsVisible = false;
            }

            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaMiktarGoster")._GetBoolean)
            {
                l_miktar.IsVisible = false;
            }

            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaToplamTutarGoster")._GetBoolean)
            {
                l_toplam_tutar.IsVisible = false;
            }

            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaTeslimMiktarGoster")._GetBoolean)
            {
                l_teslim_miktar.IsVisible = false;
            }

            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaKalanMiktarGoster")._GetBoolean)
            {
                l_kalan_miktar.IsVisible = false;
            }

            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaAciklamaGoster")._GetBoolean)
            {
                l_aciklama.IsVisible = false;
            }

            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaTarihGoster")._GetBoolean)
            {
                l_tarih.IsVisible = false;
            }

            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaTeslimTarihiGoster")._GetBoolean)
            {
                l_teslimtarihi.IsVisible = false;
            }
        }

        /// <summary>
        /// Runs on every bind; a context that is null or of another type leaves the cell as it was
        /// after the base call.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is DepolarArasiSiparisler.DEPOLAR_ARASI_SIPARISLER siparis_satiri)
            {
                // The else branch resets visibility, layout options and height explicitly, because
                // the same cell can be bound again and may have been collapsed by an earlier row.
                if (siparis_satiri.ssip_teslim_miktar >= siparis_satiri.ssip_miktar && _KarsilananlariGosterme == true)
                {
                    s_butun.IsVisible = false;
                    s_butun.VerticalOptions = new LayoutOptions(LayoutAlignment.Start, false);
                    // Height 1 with Start alignment and no expansion keeps the hidden row from
                    // taking list space.
                    s_butun.HeightRequest = 1;
                }
                else
                {
                    s_butun.IsVisible = true;
                    s_butun.VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true);
                    // A height request of -1 clears the fixed height so the row sizes to its
                    // content again.
                    s_butun.HeightRequest = -1;

                    // Series and sequence are joined with a dash, e.g. series "A" and sequence 15
                    // give "A-15".
                    l_evrak_seri_sira.Text = siparis_satiri.ssip_evrakno_seri + "-" + siparis_satiri.ssip_evrakno_sira;


                    string StokAdi = "";

                    if (SiparisKarsilamaStokGosterKod)
                    {
                        StokAdi = "(" + siparis_satiri.ssip_stok_kod + ") ";
                    }

                    if (SiparisKarsilamaStokGosterIsim)
                    {
                        StokAdi += siparis_satiri.sto_isim;
                    }

                    // A length of zero means no truncation. Example: a limit of 10 turns "(AB123)
                    // Kalem" into "(AB123) Ka", since the code prefix already takes 8 characters.
                    if (SiparisKarsilamaStokUzunluk != 0)
                    {
                        if (StokAdi.Length > SiparisKarsilamaStokUzunluk)
                        {
                            StokAdi = StokAdi.Substring(0, SiparisKarsilamaStokUzunluk);
                        }
                    }

                    l_stok.Text = StokAdi;

                    // Both dates use the fixed dd.MM.yyyy pattern whatever the device culture.
                    l_tarih.Text = AppResource.genel_tarih + " : " + siparis_satiri.ssip_tarih.ToString("dd.MM.yyyy");
                    l_teslimtarihi.Text = AppResource.siparis_teslim_tarihi + " : " + siparis_satiri.ssip_teslim_tarih.ToString("dd.MM.yyyy");


                    // The ordered quantity is rounded to two decimals and always shown in the
                    // first unit's name.
                    l_miktar.Text = AppResource.siparis_siparis_miktari + " : " + Math.Round(siparis_satiri.ssip_miktar, 2) + " " + siparis_satiri.sto_birim1_ad;

                    // Only unit pointers 2, 3 and 4 pick a factor and name; any other value other
                    // than 1 keeps factor 1 and an empty unit name.
                    if (siparis_satiri.ssip_birim_pntr !=1)
                    {
                        string BirimAdi = "";
                        float BirimKatsayi = 1;

                        switch (siparis_satiri.ssip_birim_pntr)
                        {
                            case 2:

                                BirimKatsayi = (float)siparis_satiri.sto_birim2_katsayi;
                                BirimAdi = siparis_satiri.sto_birim2_ad;
                                break;


                            case 3:

                                BirimKatsayi = (float)siparis_satiri.sto_birim3_katsayi;
                                BirimAdi = siparis_satiri.sto_birim3_ad;
                                break;


                            case 4:

                                BirimKatsayi = (float)siparis_satiri.sto_birim4_katsayi;
                                BirimAdi = siparis_satiri.sto_birim4_ad;
                                break;
                        }

                        string BirimKatsayiStr;
                        // The sign of the factor sets the direction of the hint. A factor of 12
                        // with units ADET and KOLI gives " (1 ADET = 12 KOLI)"; a factor of -12
                        // gives " (1 KOLI = 12 ADET)". A zero factor takes the second form.
                        if (BirimKatsayi > 0)
                        {
                            BirimKatsayiStr = " (1 " + siparis_satiri.sto_birim1_ad + " = " + Math.Round(Math.Abs(BirimKatsayi), 2) + " " + BirimAdi + ")";
                        }
                        else
                        {
                            BirimKatsayiStr = " (1 " + BirimAdi + " = " + Math.Round(Math.Abs(BirimKatsayi), 2) + " " + siparis_satiri.sto_birim1_ad + ")";
                        }


                        l_miktar.Text += BirimKatsayiStr;
                    }


                    // The "N" format with tr-TR uses a dot for thousands and a comma for decimals,
                    // so 1234.5 is shown as "1.234,50".
                    l_fiyat_brut.Text = AppResource.genel_birim_fiyat + " : " + siparis_satiri.ssip_b_fiyat.ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"));
                    l_toplam_tutar.Text = AppResource.genel_toplam_fiyat + " : " + siparis_satiri.ssip_tutar.ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"));
                    // Delivered quantity is rounded to two decimals and labelled with the first
                    // unit, like the ordered quantity.
                    l_teslim_miktar.Text = AppResource.siparis_teslim_edilen_miktar + " : " + Math.Round(siparis_satiri.ssip_teslim_miktar, 2) + " " + siparis_satiri.sto_birim1_ad;

                    // Both branches show ordered minus delivered; a closed line only switches the
                    // caption to the abandoned-quantity resource.
                    if (siparis_satiri.ssip_kapat_fl == false)
                    {
                        l_kalan_miktar.Text = AppResource.siparis_kalan_miktar + " : " + Math.Round(siparis_satiri.ssip_miktar - siparis_satiri.ssip_teslim_miktar, 2) + " " + siparis_satiri.sto_birim1_ad;
                    }
                    else
                    {
                        l_kalan_miktar.Text = AppResource.siparis_vazgecilen_miktar + " : " + Math.Round(siparis_satiri.ssip_miktar - siparis_satiri.ssip_teslim_miktar, 2) + " " + siparis_satiri.sto_birim1_ad;
                    }

                    // A closed line is purple. An open line is red with nothing delivered, yellow
                    // when delivered differs from ordered (over-delivery included) and green when
                    // they are equal.
                    if (siparis_satiri.ssip_kapat_fl == false)
                    {
                        if (siparis_satiri.ssip_teslim_miktar == 0)
                        {
                            s_teslimdurumu.BackgroundColor = Color.Red;
                        }
                        else if (siparis_satiri.ssip_miktar != siparis_satiri.ssip_teslim_miktar)
                        {
                            s_teslimdurumu.BackgroundColor = Color.Yellow;
                        }
                        else
                        {
                            s_teslimdurumu.BackgroundColor = Color.Green;
                        }
                    }
                    else
                    {
                        s_teslimdurumu.BackgroundColor = Color.Purple;
                    }


                    // Depot names are looked up by code for the source (cikdepo) and target
                    // (girdepo) depots, and dep_adi is read straight from each result.
                    l_kaynak_depo.Text = AppResource.evrakgirisi_kaynak_depo + " : " + Depolar.DepoSqlite.GetDepo(siparis_satiri.ssip_cikdepo).dep_adi;
                    l_hedef_depo.Text = AppResource.evrakgirisi_hedef_depo + " : " + Depolar.DepoSqlite.GetDepo(siparis_satiri.ssip_girdepo).dep_adi;

                    // Visibility is read again from the parameter here because an earlier row with
                    // an empty description may have hidden this label on the same cell.
                    if (siparis_satiri.ssip_aciklama != "")
                    {
                        l_aciklama.Text = siparis_satiri.ssip_aciklama;
                        l_aciklama.IsVisible = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaAciklamaGoster")._GetBoolean;
                    }
                    else
                    {
                        l_aciklama.IsVisible = false;
                    }

                    // This stock record supplies only the unit name for the rack text, and the
                    // reference is dropped once that text is built.
                    Stoklar.Stok stok_bilgisi = Stoklar.StokSqlite.GetStok(siparis_satiri.ssip_stok_kod, Evraklar.enum_toptan_perakende.TOPTAN);


                    // With rack tracking on, a licence check decides between the rack list and a
                    // licence error text. With tracking off, the label is hidden.
                    if (AppBase.KullaniciParametreleri._GetParametre("RafTakibiAktif")._GetBoolean == true)
                    {
                        if (Lisans.LisansSqlite.LisansKontrol(Lisans.enum_lisans.depolar_arasi_transfer_sevki) == true)
                        {
                            string raf_bilgisi = "BULUNDUĞU RAFLAR : ";
                            string ActualRaflar = "";
                            // Rack quantities are for the stock code in the source depot. Example:
                            // racks A1 with 5 and B2 with 3 give "BULUNDUĞU RAFLAR :  A1 : 5 ADET,
                            // B2 : 3 ADET".
                            foreach (Utility.GenelListDouble item in Stoklar.StokSqlite.GetDepoMiktarRafli(siparis_satiri.ssip_stok_kod, siparis_satiri.ssip_cikdepo))
                            {
                                // An empty rack code is replaced on the returned item itself so
                                // the entry still has a visible name.
                                if (item.Kod == "")
                                {
                                    item.Kod = "YOK";
                                }

                                raf_bilgisi += ActualRaflar + " " + item.Kod + " : " + item.Miktar.ToString() + " " + stok_bilgisi.sto_birim1_ad;
                                // The separator is empty for the first entry and a comma for all
                                // later ones.
                                ActualRaflar = ",";
                            }
                            l_raf_bilgisi.Text = raf_bilgisi;
                        }
                        else
                        {
                            l_raf_bilgisi.Text = AppResource.guncelleme_lisans_hatasi;
                        }
                    }
                    else
                    {
                        l_raf_bilgisi.IsVisible = false;
                    }


                    stok_bilgisi = null;

                    // Three parallel texts are built from the colour/size movements: ordered
                    // (BdnHar_HarGor), delivered (BdnHar_TesMik) and remaining (their difference).
                    if (siparis_satiri.renk_beden_hareketleri.Count > 0)
                    {
                        l_miktar_renkbeden.IsVisible = true;
                        l_teslim_miktar_renkbeden.IsVisible = true;
                        l_kalan_miktar_renkbeden.IsVisible = true;

                        Stoklar.Stok BedenRenkStok = Stoklar.StokSqlite.GetStok(siparis_satiri.ssip_stok_kod, Evraklar.enum_toptan_perakende.TOPTAN);
                        // Size and colour definitions are fetched once and passed to every item to
                        // resolve its size and colour names.
                        Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI BEDEN_TANIMLARI = Stoklar.StokSqlite.GetStokBedenTanimi(BedenRenkStok.sto_beden_kodu);
                        Stoklar.StokRenkleri.STOK_RENK_TANIMLARI RENK_TANIMLARI = Stoklar.StokSqlite.GetStokRenkTanimi(BedenRenkStok.sto_renk_kodu);
                        string HareketMetni = "";

                        foreach (BedenHareketleri.BEDEN_HAREKETLERI item in siparis_satiri.renk_beden_hareketleri)
                        {
                            string SatirBedenAdi = item.GetBedenAdi(BEDEN_TANIMLARI);
                            string SatirRenkAdi = item.GetRenkAdi(RENK_TANIMLARI);

                            // Entries are joined with ", ". Two items 4 M RED and 2 L BLUE give "4
                            // M RED , 2 L BLUE ", keeping each entry's trailing space.
                            if (HareketMetni != "")
                            {
                                HareketMetni += ", ";
                            }
                            HareketMetni = HareketMetni + item.BdnHar_HarGor.ToString() + " ";
                            HareketMetni = HareketMetni + SatirBedenAdi + " " + SatirRenkAdi + " ";
                        }

                        l_miktar_renkbeden.Text = HareketMetni;

                        HareketMetni = "";
                        foreach (BedenHareketleri.BEDEN_HAREKETLERI item in siparis_satiri.renk_beden_hareketleri)
                        {
                            string SatirBedenAdi = item.GetBedenAdi(BEDEN_TANIMLARI);
                            string SatirRenkAdi = item.GetRenkAdi(RENK_TANIMLARI);

                            if (HareketMetni != "")
                            {
                                HareketMetni += ", ";
                            }
                            HareketMetni = HareketMetni + item.BdnHar_TesMik.ToString() + " ";
                            HareketMetni = HareketMetni + SatirBedenAdi + " " + SatirRenkAdi + " ";
                        }

                        l_teslim_miktar_renkbeden.Text = HareketMetni;

                        HareketMetni = "";
                        foreach (BedenHareketleri.BEDEN_HAREKETLERI item in siparis_satiri.renk_beden_hareketleri)
                        {
                            string SatirBedenAdi = item.GetBedenAdi(BEDEN_TANIMLARI);
                            string SatirRenkAdi = item.GetRenkAdi(RENK_TANIMLARI);

                            if (HareketMetni != "")
                            {
                                HareketMetni += ", ";
                            }
                            // Remaining per item is ordered minus delivered, so over-delivery
                            // shows a negative number.
                            HareketMetni = HareketMetni + (item.BdnHar_HarGor - item.BdnHar_TesMik).ToString() + " ";
                            HareketMetni = HareketMetni + SatirBedenAdi + " " + SatirRenkAdi + " ";
                        }

                        l_kalan_miktar_renkbeden.Text = HareketMetni;
                    }
                    else
                    {
                        // Without colour/size movements the three breakdown labels are hidden,
                        // because a previous binding of this cell may have shown them.
                        l_miktar_renkbeden.IsVisible = false;
                        l_teslim_miktar_renkbeden.IsVisible = false;
                        l_kalan_miktar_renkbeden.IsVisible = false;
                    }

                    // The selection marker is hidden on each bind, so a reused cell never starts
                    // out looking selected.
                    b_selected.IsVisible = false;
                }
            }
        }
    }
}
