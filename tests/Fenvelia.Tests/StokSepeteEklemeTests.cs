using System;
using System.Globalization;
using System.Linq;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The pop-up that adds a stock line (StokSepeteEkleme), opened as the sales order's basket opens it:
    /// the basket's plus, the stock list, a row. The user's settings show the amount and price fields; the phone
    /// is Turkish, as the pop-up reads a typed "12.5" with the culture's comma.
    /// </summary>
    public class StokSepeteEklemeTests
    {
        [Fact]
        public void The_amount_and_price_typed_in_the_popup_make_the_documents_line()
        {
            Telefonda((host, sayfa) =>
            {
                StokAc(host, "cay");
                Assert.Equal("100", host.Text("e_birim_fiyat"));

                host.Type("e_miktar", "3");
                host.Type("e_birim_fiyat", "12.5");
                host.Tap("b_ekle");

                var satir = sayfa._evrak.GetSiparisler().Single();
                Assert.Equal("S1", satir.sip_stok_kod);
                Assert.Equal(3, satir.sip_miktar, 6);
                Assert.Equal(37.5, satir.sip_tutar, 6);
            });
        }

        /// <summary>A box of 12 (factor -12): amount and price are typed per box, the line holds pieces.</summary>
        [Fact]
        public void Amount_and_price_typed_in_a_second_unit_are_kept_in_the_first_unit()
        {
            Telefonda((host, sayfa) =>
            {
                StokPageTests.Calistir("UPDATE STOKLAR SET sto_birim2_ad='Koli',sto_birim2_katsayi=-12 WHERE sto_kod='S1'");
                AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimDegistirebilir").Deger = "1";
                StokAc(host, "cay");

                host.Pick("p_birim", 1);
                host.Type("e_miktar", "2");
                host.Pick("p_fiyat_birim", 1);
                host.Type("e_birim_fiyat", "1200");
                host.Tap("b_ekle");

                var satir = sayfa._evrak.GetSiparisler().Single();
                Assert.Equal(2, satir.sip_birim_pntr);
                Assert.Equal(24, satir.sip_miktar, 6);
                Assert.Equal(2400, satir.sip_tutar, 6);
            });
        }

        [Fact]
        public void A_zero_amount_or_one_over_the_users_limit_is_refused()
        {
            Telefonda((host, sayfa) =>
            {
                AppBase.KullaniciParametreleri._GetParametre("MiktarGirisiMaksimumMiktar").Deger = "10";
                StokAc(host, "cay");

                host.Type("e_miktar", "0");
                host.Tap("b_ekle");
                Assert.Contains(AppResource.evrakgirisi_miktarin_sifirdan_buyuk_olmasi_gerekmektedir, host.WaitForDialog().ToString());
                host.Dialogs.Last().Dismiss();

                host.Type("e_miktar", "11");
                host.Tap("b_ekle");
                Assert.Contains("Miktar izin verilen sınırdan fazla!", host.WaitForDialog().ToString());
                Assert.Empty(sayfa._evrak.GetSiparisler());

                host.Dialogs.Last().Dismiss();
                host.Type("e_miktar", "10");
                host.Tap("b_ekle");
                Assert.Equal(10, sayfa._evrak.GetSiparisler().Single().sip_miktar, 6);
            });
        }

        /// <summary>Free goods (MalFazlasiBedelsizYapmaSekli 0): a second line of the free amount, discounted in full.</summary>
        [Fact]
        public void Free_goods_make_a_second_line_of_the_same_stock_discounted_in_full()
        {
            Telefonda((host, sayfa) =>
            {
                AppBase.KullaniciParametreleri._GetParametre("StokEklemeMFGoster").Deger = "1";
                StokAc(host, "cay");

                host.Type("e_miktar", "10");
                host.Type("e_mf_miktar", "2");
                host.Tap("b_ekle");

                var satirlar = sayfa._evrak.GetSiparisler();
                Assert.Equal(new[] { "S1", "S1" }, satirlar.Select(s => s.sip_stok_kod));
                Assert.Equal(new double[] { 10, 2 }, satirlar.Select(s => s.sip_miktar));
                Assert.Equal(1000, satirlar[0].sip_tutar - satirlar[0].sip_iskonto_1, 6);
                Assert.Equal(0, satirlar[1].sip_tutar - satirlar[1].sip_iskonto_1, 6);
            });
        }

        /// <summary>A discount begun with its decimal comma: the lone "," the keyboard sends first, then ",5" (0,5 %).</summary>
        [Fact]
        public void A_discount_begun_with_its_decimal_comma_is_taken_off_the_line()
        {
            Telefonda((host, sayfa) =>
            {
                AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto1DegistirmeGoster").Deger = "1";
                StokAc(host, "cay");

                host.Type("e_miktar", "10");
                host.Type("e_iskonto1_miktar", ",");
                host.Type("e_iskonto1_miktar", ",5");
                host.Tap("b_ekle");

                Assert.Equal(5, sayfa._evrak.GetSiparisler().Single().sip_iskonto_1, 6);
            });
        }

        /// <summary>The second amount box (StokEklemeBagimsizMiktarGirisiGosterilsin 1) begun with the lone "-" of a minus, then its plus.</summary>
        [Fact]
        public void A_second_amount_begun_with_its_minus_sign_leaves_the_line_to_be_added()
        {
            Telefonda((host, sayfa) =>
            {
                AppBase.KullaniciParametreleri._GetParametre("StokEklemeBagimsizMiktarGirisiGosterilsin").Deger = "1";
                StokAc(host, "cay");

                host.Type("e_miktar", "3");
                host.Type("e_bagimsiz_miktar", "-");
                host.Tap("i_bagimsiz_miktar_arti");
                Assert.Equal("1", host.Text("e_bagimsiz_miktar"));
                host.Tap("b_ekle");

                Assert.Equal(3, sayfa._evrak.GetSiparisler().Single().sip_miktar, 6);
            });
        }

        /// <summary>"Toplam fiyata göre ayarla" (StokEklemeToplamFiyataGoreMiktarAyarlama 1) on an amount of 0: no total to scale.</summary>
        [Fact]
        public void Setting_a_zero_amount_by_a_wanted_total_leaves_the_amount_at_zero()
        {
            Telefonda((host, sayfa) =>
            {
                AppBase.KullaniciParametreleri._GetParametre("StokEklemeToplamFiyataGoreMiktarAyarlama").Deger = "1";
                StokAc(host, "cay");

                host.Type("e_miktar", "0");
                host.Tap("i_miktar_ayarlar");
                host.Row("lv_liste", 0);   // Toplam fiyata göre ayarla
                host.Type("e_veri", "50");
                host.Tap("b_onayla");

                Assert.Equal("0", host.Text("e_miktar"));
            });
        }

        /// <summary>
        /// Behind the licence check (StokPageTests.OturumAc), a sales order for 120.01; the user's settings show the
        /// pop-up's amount and price fields.
        /// </summary>
        static void Telefonda(Action<AppHost, EvrakGirisi> is_)
        {
            var kultur = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
            try
            {
                using (var host = StokPageTests.OturumAc())
                {
                    AppBase.KullaniciParametreleri._GetParametre("StokEklemeMiktarGirisiGosterilsin").Deger = "1";
                    AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeGoster").Deger = "1";
                    var sayfa = EvrakGirisiSayfaTests.SatisSiparisiAc(host);
                    is_(host, sayfa);
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = kultur;
            }
        }

        /// <summary>The basket's plus, the stock list searched, its first row: the pop-up opens.</summary>
        static void StokAc(AppHost host, string arama)
        {
            host.Tap("b_sekme_sepet");
            host.Tap("i_arti");
            host.Type("e_arama", arama);
            // The stock list is the second lv_liste on the screen (the basket's own list comes first).
            var liste = (ListView)host.Phone.Elements().Last(e => e.name == "lv_liste").element;
            host.WaitFor(() => liste.ItemsSource?.Cast<object>().Count() == 1, "the stock searched");
            Device.BeginInvokeOnMainThread(() => liste.NotifyRowTapped(0, null));
            host.Phone.RunUntilIdle();
            host.Find("e_miktar");
        }
    }
}
