using System;
using System.Collections.Generic;
using System.Globalization;
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.Lisans;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
#if STOKSEPETEEKLEME_ESKI // repeats the attribute of StokSepeteEkleme.Odak (one per class)
    [XamlCompilation(XamlCompilationOptions.Compile)]
#endif
    public partial class StokSepeteEkleme : PopupGorunumBase
    {

        /// <summary>
        /// Runs on every keystroke in the unit price box, so partial input such as "12," is normal
        /// and must not stop the screen.
        /// </summary>
        private void E_birim_fiyat_TextChanged(object sender, TextChangedEventArgs e)
        {
            BirimFiyatTextChanged();
        }

        /// <summary>
        /// Turns the typed unit price into the gross price for the stock's base unit. The user
        /// types it in the unit selected for the price, and possibly VAT-inclusive. An empty box
        /// sets the gross price to 0.
        /// </summary>
        void BirimFiyatTextChanged()
        {
            if (e_birim_fiyat.Text != "")
            {
                double dBirimFiyat = 0;

                try
                {
                    // Commas become dots before parsing with the invariant culture, so both "12.5"
                    // and "12,5" are read as 12.5.
                    // Text that cannot be parsed leaves the price at 0 instead of throwing while
                    // the user is still typing.
                    dBirimFiyat = double.Parse(e_birim_fiyat.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                catch
                {

                }



                // When this user parameter is on, the typed price is taken as VAT-inclusive and
                // the VAT is removed. For example, 118 at 18% becomes 118 / 1.18 = 100.
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeKdvDahil")._GetBoolean)
                {
                    double dKdv = AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].Yuzde;
                    dBirimFiyat /= (dKdv / 100.0) + 1;
                }

                // A unit pointer outside 1..4 keeps the coefficient at 1, so the price is left
                // unscaled.
                double dKatsayi= 1;
                switch (_stok.ekleme_bilgileri.BirimFiyat.BirimPntr)
                {
                    case 1:
                        dKatsayi = _stok.sto_birim1_katsayi;
                        break;

                    case 2:
                        dKatsayi = _stok.sto_birim2_katsayi;
                        break;

                    case 3:
                        dKatsayi = _stok.sto_birim3_katsayi;
                        break;

                    case 4:
                        dKatsayi = _stok.sto_birim4_katsayi;
                        break;

                    default:
                        break;
                }


                // A positive coefficient means the unit holds that many base units, so the price
                // is multiplied: 5 with a coefficient of 12 gives 60. A negative coefficient means
                // the reverse, so the price is divided by its absolute value: 5 with -12 gives
                // about 0.4167.
                if (dKatsayi > 0)
                {
                    dBirimFiyat *= Math.Abs(dKatsayi);
                }
                else
                {
                    dBirimFiyat /= Math.Abs(dKatsayi);
                }

                

                // Only the gross price is stored here. Net and discounted values are left to
                // EkranGuncelle, which runs next.
                _stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = dBirimFiyat;
                
            }
            else
            {
                _stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = 0;
            }

            // Runs on both branches so the totals on screen follow every edit, including clearing
            // the box.
            EkranGuncelle();
        }

        /// <summary>
        /// The add button only forwards to Ekle so the checks can also be run without a UI event.
        /// </summary>
        private void B_ekle_Clicked(object sender, EventArgs e)
        {
            Ekle();
        }

        /// <summary>
        /// Validates the line, rebuilds the colour and size quantities, and raises OnStokSepeteEkle
        /// only if every check passed. The checks do not stop at the first failure. Each failing
        /// rule shows its own error and clears bDevam, so the user may see several messages in one
        /// press.
        /// </summary>
        void Ekle()
        {
            bool bDevam = true;


            // A shelf is required only when the document type allows shelf selection, the user
            // parameter enables shelf tracking and the licence includes shelf tracking. All three
            // must hold before an empty shelf is refused.
            if(_evrak.IsRafSecimineUygun() && AppBase.KullaniciParametreleri._GetParametre("RafTakibiAktif")._GetBoolean && _stok.ekleme_bilgileri.Raf == "" && LisansSqlite.LisansKontrol(enum_lisans.RafTakibi))
            {
                HataGoster(AppResource.genel_hata, "Raf seçimi yapılmak zorunda!");
                bDevam = false;
            }

            // Label printing lines have no other way to identify the label, so the barcode is
            // mandatory for that document type only.
            if(_evrak.evraktipi == enum_GenelEvrakTipleri.ETIKET_BASIMI_SATIRI)
            {
                if(_stok.ekleme_bilgileri.etiket_basimi_barkod == "")
                {
                    HataGoster(AppResource.genel_hata, "Etiket barkodu girilmek zorunda!");
                    bDevam = false;
                }
            }


            // Production entry and production consumption lines must carry an expense code. Other
            // document types skip this rule.
            if (_evrak.evraktipi == enum_GenelEvrakTipleri.URETIMDEN_GIRIS || _evrak.evraktipi == enum_GenelEvrakTipleri.URETIME_SARF)
            {
                if (_stok.ekleme_bilgileri.sth_isemri_gider_kodu == "")
                {
                    HataGoster(AppResource.genel_hata, "Gider kodu girilmek zorunda!");
                    bDevam = false;
                }
            }

            // Zero or negative quantities are refused for every document type. MiktarBul has
            // already been applied to this value.
            if (_stok.ekleme_bilgileri.Miktar <= 0)
            {
                HataGoster(AppResource.genel_hata, AppResource.evrakgirisi_miktarin_sifirdan_buyuk_olmasi_gerekmektedir);
                bDevam = false;
            }

            // The text value "-1" switches the maximum quantity rule off. Any other value is read
            // as a number and used as an inclusive upper limit.
            if (AppBase.KullaniciParametreleri._GetParametre("MiktarGirisiMaksimumMiktar")._GetString != "-1")
            {
                if(_stok.ekleme_bilgileri.Miktar > AppBase.KullaniciParametreleri._GetParametre("MiktarGirisiMaksimumMiktar")._GetDouble)
                {
                    HataGoster(AppResource.genel_hata, "Miktar izin verilen sınırdan fazla!");
                    bDevam = false;
                }
            }

            // A zero or negative gross price is an error only on sales and purchase invoices.
            // Orders, dispatch notes and other documents may be added with no price.
            if (_stok.ekleme_bilgileri.BirimFiyat.FiyatBrut <= 0)
            {
                if(_evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI || _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_FATURASI)
                {
                    HataGoster(AppResource.genel_hata, AppResource.stok_birim_fiyatin_sifirdan_buyuk_olmasi_gerekmektedir);
                    bDevam = false;
                }                
            }

            // The minimum price rule covers only the document types listed here. A price list
            // number of 0 turns it off.
            if(_evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_SIPARISI || _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_FATURASI || _evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI || _evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI)
            {
                if(AppBase.KullaniciParametreleri._GetParametre("StokSatisMinimumFiyatFiyatListesiNo")._GetInt != 0)
                {
                    // The comparison uses the net price including expenses, so discounts the user
                    // entered count against the minimum.
                    double dFiyat = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli;

                    if (_stok.sto_kod != "")
                    {
                        // The minimum is read from a separate price list, but it is priced with
                        // the same VAT pointer, unit, customer discount code, source warehouse and
                        // payment plan as the line. This keeps the two prices comparable.
                        FiyatListesi fiyatListesi = FiyatListesiSqlite.GetFiyatListesi(AppBase.KullaniciParametreleri._GetParametre("StokSatisMinimumFiyatFiyatListesiNo")._GetInt);
                        FiyatTanimlamasi ft = StokSqlite.GetFiyatFromFiyatListesi(_stok, _stok.ekleme_bilgileri.vergi_pntr, fiyatListesi.sfl_sirano, fiyatListesi.sfl_kdvdahil, _stok.ekleme_bilgileri.sth_birim_pntr, _evrak.cari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.odemeplani, AppBase._vergitanimlari);

                        // The 0.0001 margin stops rounding noise from rejecting a price that
                        // equals the minimum. A list price of 0, meaning no entry, never blocks
                        // the line.
                        if (dFiyat < ft.FiyatNetMasrafli && ft.FiyatNetMasrafli - dFiyat > 0.0001 && ft.FiyatNetMasrafli > 0.0001)
                        {
                            string sMesaj = "";

                            // A user parameter decides whether the message reveals the minimum
                            // price or only names the stock code.
                            if (AppBase.KullaniciParametreleri._GetParametre("StokSatisMinimumFiyatBilgisiniGoster")._GetBoolean)
                            {
                                double dGonderilecek = ft.FiyatNetMasrafli;

                                if (AppBase.KullaniciParametreleri._GetParametre("StokSatisMinimumFiyatBilgisiniKdvDahilGoster")._GetBoolean)
                                {
                                    Fenvelia.Mikro.Vergiler.VergiTanimi vergi = AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr];
                                    // This adds VAT to the displayed minimum only. For example,
                                    // 100 at 18% is shown as 118, while the comparison above stays
                                    // VAT-exclusive.
                                    dGonderilecek += (dGonderilecek / 100.0) * vergi.Yuzde;
                                }

                                sMesaj = string.Format(AppResource.evrakgirisi_urunun_minimum_fiyati_uygun_degil, _stok.sto_kod, dGonderilecek.ToString());
                            }
                            else
                            {
                                sMesaj = string.Format(AppResource.evrakgirisi_urunun_minimum_fiyati_uygun_degil_fiyatsiz, _stok.sto_kod);
                            }


                            HataGoster(AppResource.genel_hata, sMesaj);
                            bDevam = false;
                        }
                    }

                }
            }



                // This block runs whether or not the earlier checks passed. The list is recreated
                // on every press, so pressing add again replaces the previous colour and size rows
                // instead of appending duplicates.
                if (_stok.sto_bedenli_takip || _stok.sto_renkDetayli)
                {
                    _stok.ekleme_bilgileri.renk_beden_hareketleri = new List<Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI>();

                    double dMiktar = 0;

                    dMiktar = 0;
                    // Rows whose quantity is empty or cannot be parsed become 0 and are skipped.
                    // Each of the ten rows follows the same steps, with its own colour and size
                    // pickers.
                    double.TryParse(e_miktar_renkbeden1.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dMiktar);

                    if (dMiktar != 0)
                    {
                        // SelectedIndex is -1 when nothing is picked, so after adding 1 the value
                        // 0 means no selection.
                        int iRenkSıra = p_renk1.SelectedIndex + 1;
                        int iBedenSıra = p_beden1.SelectedIndex + 1;

                        int iRenkGrup = 0;
                        int iRenkKod = 0;
                        int iBedenNo = 0;

                        if (iRenkSıra != 0)
                        {
                            // The first colour and no colour both give group 0.
                            iRenkGrup = iRenkSıra - 1;
                        }

                        iRenkKod = iBedenSıra;

                        // Each colour group takes a block of 40 numbers. For example, colour index
                        // 2 and size index 4 give group 2 and code 5, so 2 * 40 + 5 = 85.
                        iBedenNo = iRenkGrup * 40 + iRenkKod;

                        // With a colour but no size, the first slot of that colour's block is
                        // used. For example, group 2 becomes 81.
                        if (iRenkGrup != 0 && iRenkKod == 0)
                        {
                            iBedenNo += 1;
                        }

                        // With neither a colour nor a size picked, the number becomes 1, so no row
                        // is ever stored with 0.
                        if (iBedenNo == 0) iBedenNo += 1;

                        Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI rb = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                        rb.BdnHar_BedenNo = iBedenNo;
                        // Row quantities go through MiktarBul, just like the main quantity.
                        rb.BdnHar_HarGor = MiktarBul(dMiktar);

                        _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(rb);

                    }


                    dMiktar = 0;
                    double.TryParse(e_miktar_renkbeden2.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dMiktar);

                    if (dMiktar != 0)
                    {
                        int iRenkSıra = p_renk2.SelectedIndex + 1;
                        int iBedenSıra = p_beden2.SelectedIndex + 1;

                        int iRenkGrup = 0;
                        int iRenkKod = 0;
                        int iBedenNo = 0;

                        if (iRenkSıra != 0)
                        {
                            iRenkGrup = iRenkSıra - 1;
                        }

                        iRenkKod = iBedenSıra;

                        iBedenNo = iRenkGrup * 40 + iRenkKod;

                        if (iRenkGrup != 0 && iRenkKod == 0)
                        {
                            iBedenNo += 1;
                        }

                        if (iBedenNo == 0) iBedenNo += 1;

                        Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI rb = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                        rb.BdnHar_BedenNo = iBedenNo;
                        rb.BdnHar_HarGor = MiktarBul(dMiktar);

                        _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(rb);
                    }


                    dMiktar = 0;
                    double.TryParse(e_miktar_renkbeden3.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dMiktar);

                    if (dMiktar != 0)
                    {
                        int iRenkSıra = p_renk3.SelectedIndex + 1;
                        int iBedenSıra = p_beden3.SelectedIndex + 1;

                        int iRenkGrup = 0;
                        int iRenkKod = 0;
                        int iBedenNo = 0;

                        if (iRenkSıra != 0)
                        {
                            iRenkGrup = iRenkSıra - 1;
                        }

                        iRenkKod = iBedenSıra;

                        iBedenNo = iRenkGrup * 40 + iRenkKod;

                        if (iRenkGrup != 0 && iRenkKod == 0)
                        {
                            iBedenNo += 1;
                        }

                        if (iBedenNo == 0) iBedenNo += 1;

                        Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI rb = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                        rb.BdnHar_BedenNo = iBedenNo;
                        rb.BdnHar_HarGor = MiktarBul(dMiktar);

                        _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(rb);
                    }


                    dMiktar = 0;
                    double.TryParse(e_miktar_renkbeden4.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dMiktar);

                    if (dMiktar != 0)
                    {
                        int iRenkSıra = p_renk4.SelectedIndex + 1;
                        int iBedenSıra = p_beden4.SelectedIndex + 1;

                        int iRenkGrup = 0;
                        int iRenkKod = 0;
                        int iBedenNo = 0;

                        if (iRenkSıra != 0)
                        {
                            iRenkGrup = iRenkSıra - 1;
                        }

                        iRenkKod = iBedenSıra;

                        iBedenNo = iRenkGrup * 40 + iRenkKod;

                        if (iRenkGrup != 0 && iRenkKod == 0)
                        {
                            iBedenNo += 1;
                        }

                        if (iBedenNo == 0) iBedenNo += 1;

                        Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI rb = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                        rb.BdnHar_BedenNo = iBedenNo;
                        rb.BdnHar_HarGor = MiktarBul(dMiktar);

                        _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(rb);
                    }

                    dMiktar = 0;
                    double.TryParse(e_miktar_renkbeden5.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dMiktar);

                    if (dMiktar != 0)
                    {
                        int iRenkSıra = p_renk5.SelectedIndex + 1;
                        int iBedenSıra = p_beden5.SelectedIndex + 1;

                        int iRenkGrup = 0;
                        int iRenkKod = 0;
                        int iBedenNo = 0;

                        if (iRenkSıra != 0)
                        {
                            iRenkGrup = iRenkSıra - 1;
                        }

                        iRenkKod = iBedenSıra;

                        iBedenNo = iRenkGrup * 40 + iRenkKod;

                        if (iRenkGrup != 0 && iRenkKod == 0)
                        {
                            iBedenNo += 1;
                        }

                        if (iBedenNo == 0) iBedenNo += 1;

                        Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI rb = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                        rb.BdnHar_BedenNo = iBedenNo;
                        rb.BdnHar_HarGor = MiktarBul(dMiktar);

                        _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(rb);
                    }

                    dMiktar = 0;
                    double.TryParse(e_miktar_renkbeden6.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dMiktar);

                    if (dMiktar != 0)
                    {
                        int iRenkSıra = p_renk6.SelectedIndex + 1;
                        int iBedenSıra = p_beden6.SelectedIndex + 1;

                        int iRenkGrup = 0;
                        int iRenkKod = 0;
                        int iBedenNo = 0;

                        if (iRenkSıra != 0)
                        {
                            iRenkGrup = iRenkSıra - 1;
                        }

                        iRenkKod = iBedenSıra;

                        iBedenNo = iRenkGrup * 40 + iRenkKod;

                        if (iRenkGrup != 0 && iRenkKod == 0)
                        {
                            iBedenNo += 1;
                        }

                        if (iBedenNo == 0) iBedenNo += 1;

                        Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI rb = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                        rb.BdnHar_BedenNo = iBedenNo;
                        rb.BdnHar_HarGor = MiktarBul(dMiktar);

                        _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(rb);
                    }

                    dMiktar = 0;
                    double.TryParse(e_miktar_renkbeden7.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dMiktar);

                    if (dMiktar != 0)
                    {
                        int iRenkSıra = p_renk7.SelectedIndex + 1;
                        int iBedenSıra = p_beden7.SelectedIndex + 1;

                        int iRenkGrup = 0;
                        int iRenkKod = 0;
                        int iBedenNo = 0;

                        if (iRenkSıra != 0)
                        {
                            iRenkGrup = iRenkSıra - 1;
                        }

                        iRenkKod = iBedenSıra;

                        iBedenNo = iRenkGrup * 40 + iRenkKod;

                        if (iRenkGrup != 0 && iRenkKod == 0)
                        {
                            iBedenNo += 1;
                        }

                        if (iBedenNo == 0) iBedenNo += 1;

                        Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI rb = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                        rb.BdnHar_BedenNo = iBedenNo;
                        rb.BdnHar_HarGor = MiktarBul(dMiktar);

                        _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(rb);
                    }

                    dMiktar = 0;
                    double.TryParse(e_miktar_renkbeden8.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dMiktar);

                    if (dMiktar != 0)
                    {
                        int iRenkSıra = p_renk8.SelectedIndex + 1;
                        int iBedenSıra = p_beden8.SelectedIndex + 1;

                        int iRenkGrup = 0;
                        int iRenkKod = 0;
                        int iBedenNo = 0;

                        if (iRenkSıra != 0)
                        {
                            iRenkGrup = iRenkSıra - 1;
                        }

                        iRenkKod = iBedenSıra;

                        iBedenNo = iRenkGrup * 40 + iRenkKod;

                        if (iRenkGrup != 0 && iRenkKod == 0)
                        {
                            iBedenNo += 1;
                        }

                        if (iBedenNo == 0) iBedenNo += 1;

                        Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI rb = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                        rb.BdnHar_BedenNo = iBedenNo;
                        rb.BdnHar_HarGor = MiktarBul(dMiktar);

                        _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(rb);
                    }

                    dMiktar = 0;
                    double.TryParse(e_miktar_renkbeden9.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dMiktar);

                    if (dMiktar != 0)
                    {
                        int iRenkSıra = p_renk9.SelectedIndex + 1;
                        int iBedenSıra = p_beden9.SelectedIndex + 1;

                        int iRenkGrup = 0;
                        int iRenkKod = 0;
                        int iBedenNo = 0;

                        if (iRenkSıra != 0)
                        {
                            iRenkGrup = iRenkSıra - 1;
                        }

                        iRenkKod = iBedenSıra;

                        iBedenNo = iRenkGrup * 40 + iRenkKod;

                        if (iRenkGrup != 0 && iRenkKod == 0)
                        {
                            iBedenNo += 1;
                        }

                        if (iBedenNo == 0) iBedenNo += 1;

                        Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI rb = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                        rb.BdnHar_BedenNo = iBedenNo;
                        rb.BdnHar_HarGor = MiktarBul(dMiktar);

                        _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(rb);
                    }

                    dMiktar = 0;
                    double.TryParse(e_miktar_renkbeden10.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dMiktar);

                    if (dMiktar != 0)
                    {
                        int iRenkSıra = p_renk10.SelectedIndex + 1;
                        int iBedenSıra = p_beden10.SelectedIndex + 1;

                        int iRenkGrup = 0;
                        int iRenkKod = 0;
                        int iBedenNo = 0;

                        if (iRenkSıra != 0)
                        {
                            iRenkGrup = iRenkSıra - 1;
                        }

                        iRenkKod = iBedenSıra;

                        iBedenNo = iRenkGrup * 40 + iRenkKod;

                        if (iRenkGrup != 0 && iRenkKod == 0)
                        {
                            iBedenNo += 1;
                        }

                        if (iBedenNo == 0) iBedenNo += 1;

                        Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI rb = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                        rb.BdnHar_BedenNo = iBedenNo;
                        rb.BdnHar_HarGor = MiktarBul(dMiktar);

                        _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(rb);
                    }
                }
            

            // Errors have already been shown above. This point is reached with bDevam still true
            // only when no rule failed.
            if (bDevam)
            {
                // A return line is marked as such and kept out of line merging, so it is not added
                // into an existing sale line for the same item.
                if (switch_iade.IsToggled)
                {
                    _stok.ekleme_bilgileri.SatisFaturasiIade = true;
                    _stok.ekleme_bilgileri.SatirBirlestir = false;
                }

                // The stock object itself is handed to the listener, with everything set on this
                // screen.
                OnStokSepeteEkle?.Invoke(sender: this, stok: _stok);
            }
        }



        /// <summary>
        /// Any change in a colour or size quantity box recalculates the total quantity through
        /// et_miktar_ayarla.
        /// </summary>
        private void E_miktar_renkbeden_TextChanged(object sender, TextChangedEventArgs e)
        {
            et_miktar_ayarla();
        }

        /// <summary>
        /// On a unit change, the line is repriced only if the user has not overridden the price.
        /// </summary>
        private void P_birim_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old unit pointer is captured before it is overwritten, because the price check
            // below needs the list price of the previous unit.
            int iBirimPntr = _stok.ekleme_bilgileri.sth_birim_pntr;


            // The pointer is found by matching the unit name. If two unit names are the same, the
            // later match wins. An empty name falls back to unit 1.
            string sBirim = p_birim.SelectedItem.ToString();


            if (sBirim == "")
            {
                _stok.ekleme_bilgileri.sth_birim_pntr = 1;
            }
            else
            {
                if (sBirim == _stok.sto_birim1_ad)
                {
                    _stok.ekleme_bilgileri.sth_birim_pntr = 1;
                }

                if (sBirim == _stok.sto_birim2_ad)
                {
                    _stok.ekleme_bilgileri.sth_birim_pntr = 2;
                }

                if (sBirim == _stok.sto_birim3_ad)
                {
                    _stok.ekleme_bilgileri.sth_birim_pntr = 3;
                }

                if (sBirim == _stok.sto_birim4_ad)
                {
                    _stok.ekleme_bilgileri.sth_birim_pntr = 4;
                }
            }


            // An empty box or a lone "." is replaced with "1", so the parse below has a number to
            // read.
            if (e_miktar.Text == "" || e_miktar.Text == ".")
            {
                e_miktar.Text = "1";
            }

            // For colour- or size-tracked stock, the quantity box is refreshed from the row
            // quantities before it is read.
            if (_stok.sto_renkDetayli || _stok.sto_bedenli_takip)
            {
                et_miktar_ayarla();
            }

            // Both quantities are re-read because MiktarBul may give a different result under the
            // new unit.
            try
            {
                _stok.ekleme_bilgileri.Miktar = MiktarBul(double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture));
            }
            catch
            {

            }
            double dMiktarMF = 0;
            double.TryParse(e_mf_miktar.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dMiktarMF);
            _stok.ekleme_bilgileri.MiktarMF = MiktarBul(dMiktarMF);

            double dBirimFiyat = _stok.ekleme_bilgileri.BirimFiyat.FiyatBrut;


            Cari cari = CariSqlite.GetCariByCariKod(_evrak.cari.cari_kod, false, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
            double guncelfiyat = StokSqlite.GetFiyatFromFiyatListesi(_stok, _stok.ekleme_bilgileri.vergi_pntr, _fiyatlistesi.sfl_sirano, _fiyatlistesi.sfl_kdvdahil, iBirimPntr, cari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.odemeplani, AppBase._vergitanimlari).FiyatBrut;
            // If the current price still equals the list price for the old unit, the user has not
            // edited it, so it is safe to replace it. A manually entered price is kept across unit
            // changes.
            if (dBirimFiyat == guncelfiyat )
            {
                FiyatTanimlamasi fiyat = StokSqlite.GetFiyatFromFiyatListesi(_stok, _stok.ekleme_bilgileri.vergi_pntr, _fiyatlistesi.sfl_sirano, _fiyatlistesi.sfl_kdvdahil, _stok.ekleme_bilgileri.sth_birim_pntr,cari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.odemeplani, AppBase._vergitanimlari);

                // The price is looked up again only when the new unit's list price actually
                // differs.
                if (dBirimFiyat != fiyat.FiyatBrut)
                {
                    StokFiyatiBul(_fiyatlistesi);
                }
            }
            

            EkranGuncelle();
        }

        /// <summary>
        /// A lone "." counts as empty and sets the quantity to 0. Text that cannot be parsed keeps
        /// the previous quantity instead of throwing.
        /// </summary>
        private void E_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e_miktar.Text != "" && e_miktar.Text != ".")
            {
                try
                {
                    _stok.ekleme_bilgileri.Miktar = MiktarBul(double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture));
                }
                catch
                {

                }
            }
            else
            {
                _stok.ekleme_bilgileri.Miktar = 0;
            }


            EkranGuncelle();
        }

        /// <summary>
        /// An empty box means no free quantity.
        /// </summary>
        private void E_mf_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e_mf_miktar.Text != "")
            {
                try
                {
                    _stok.ekleme_bilgileri.MiktarMF = MiktarBul(double.Parse(e_mf_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture));
                }
                catch
                {

                }
            }
            else
            {
                _stok.ekleme_bilgileri.MiktarMF = 0;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Picker indices 0 to 5 are stored directly as the application mode of discount 1. Any
        /// other index, including -1 for no selection, leaves the previous mode in place. The other
        /// five discount pickers follow the same rule.
        /// </summary>
        private void P_iskonto1_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (p_iskonto1_uygulama_sekli.SelectedIndex)
            {
                
                case 0:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli = 0;
                    break;
                case 1:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli = 1;
                    break;
                case 2:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli = 2;
                    break;
                case 3:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli = 3;
                    break;
                case 4:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli = 4;
                    break;
                case 5:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli = 5;
                    break;
            }

            EkranGuncelle();
        }

        private void P_iskonto2_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (p_iskonto2_uygulama_sekli.SelectedIndex)
            {
                case 0:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli = 0;
                    break;
                case 1:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli = 1;
                    break;
                case 2:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli = 2;
                    break;
                case 3:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli = 3;
                    break;
                case 4:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli = 4;
                    break;
                case 5:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli = 5;
                    break;
            }

            EkranGuncelle();
        }

        private void P_iskonto3_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (p_iskonto3_uygulama_sekli.SelectedIndex)
            {
                case 0:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli = 0;
                    break;
                case 1:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli = 1;
                    break;
                case 2:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli = 2;
                    break;
                case 3:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli = 3;
                    break;
                case 4:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli = 4;
                    break;
                case 5:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli = 5;
                    break;
            }

            EkranGuncelle();
        }

        private void P_iskonto4_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (p_iskonto4_uygulama_sekli.SelectedIndex)
            {
                case 0:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli = 0;
                    break;
                case 1:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli = 1;
                    break;
                case 2:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli = 2;
                    break;
                case 3:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli = 3;
                    break;
                case 4:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli = 4;
                    break;
                case 5:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli = 5;
                    break;
            }

            EkranGuncelle();
        }

        private void P_iskonto5_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (p_iskonto5_uygulama_sekli.SelectedIndex)
            {
                case 0:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli = 0;
                    break;
                case 1:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli = 1;
                    break;
                case 2:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli = 2;
                    break;
                case 3:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli = 3;
                    break;
                case 4:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli = 4;
                    break;
                case 5:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli = 5;
                    break;
            }

            EkranGuncelle();
        }

        private void P_iskonto6_uygulama_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (p_iskonto6_uygulama_sekli.SelectedIndex)
            {
                case 0:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli = 0;
                    break;
                case 1:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli = 1;
                    break;
                case 2:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli = 2;
                    break;
                case 3:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli = 3;
                    break;
                case 4:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli = 4;
                    break;
                case 5:
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli = 5;
                    break;
            }

            EkranGuncelle();
        }

        /// <summary>
        /// An empty box means no discount. The value is a percentage or an amount, depending on the
        /// mode chosen for this discount. The other five discount boxes behave the same way.
        /// </summary>
        private void E_iskonto1_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e_iskonto1_miktar.Text != "")
            {
                try
                {
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = double.Parse(e_iskonto1_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                catch
                {

                }
            }
            else
            {
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = 0;
            }
            EkranGuncelle();
        }

        private void E_iskonto2_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e_iskonto2_miktar.Text != "")
            {
                try
                {
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = double.Parse(e_iskonto2_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                catch
                {

                }
            }
            else
            {
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = 0;
            }
            EkranGuncelle();
        }

        private void E_iskonto3_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e_iskonto3_miktar.Text != "")
            {
                try
                {
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = double.Parse(e_iskonto3_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                catch
                {

                }
            }
            else
            {
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = 0;
            }
            EkranGuncelle();
        }

        private void E_iskonto4_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e_iskonto4_miktar.Text != "")
            {
                try
                {
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = double.Parse(e_iskonto4_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                catch
                {

                }
            }
            else
            {
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = 0;
            }
            EkranGuncelle();
        }

        private void E_iskonto5_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e_iskonto5_miktar.Text != "")
            {
                try
                {
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = double.Parse(e_iskonto5_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                catch
                {

                }
            }
            else
            {
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = 0;
            }
            EkranGuncelle();
        }

        private void E_iskonto6_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e_iskonto6_miktar.Text != "")
            {
                try
                {
                    _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = double.Parse(e_iskonto6_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                catch
                {

                }
            }
            else
            {
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = 0;
            }
            EkranGuncelle();
        }
    }
}
