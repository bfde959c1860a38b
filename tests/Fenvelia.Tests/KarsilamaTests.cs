using System.Globalization;
using System.Linq;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// Order fulfilment and the shelf transfer as a person does them from AnaSayfa's document menu,
    /// behind the licence check: the setup is StokPageTests' (the company row, the logged-in state, the company's
    /// stocks, prices and warehouses as the update stores them) with a customer and the user's settings.
    /// </summary>
    public class KarsilamaTests
    {
        [Fact]
        public void An_open_order_fulfilled_in_part_into_a_dispatch_shows_what_remains_of_it()
        {
            using (var host = StokPageTests.OturumAc())
            {
                // Zeta's open order A-1: 10 of S1 (counted in its first unit) at 90 (the list says 100) from the central
                // warehouse, nothing delivered yet.
                StokPageTests.Calistir("UPDATE STOKLAR SET sto_birim1_katsayi=1");
                StokPageTests.Calistir("INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_unvan2,cari_temsilci_kodu) VALUES ('120.01','Zeta Gida','','SRV')");
                StokPageTests.Calistir("INSERT INTO SIPARISLER (sip_Guid,sip_tarih,sip_teslim_tarih,sip_tip,sip_cins,sip_evrakno_seri,sip_evrakno_sira,sip_satirno,sip_musteri_kod,sip_stok_kod," +
                    "sip_miktar,sip_teslim_miktar,sip_birim_pntr,sip_b_fiyat,sip_tutar,sip_depono,sip_kapat_fl) VALUES (randomblob(16),datetime('now'),datetime('now'),0,0,'A',1,0,'120.01','S1',10,0,1,90,900,1,0)");
                // The user fulfils orders in the first unit, enters quantities and sees the fulfilment totals.
                Ayarla(("SiparisKarsilamaBirim1Karsilayabilir", "1"), ("SiparisKarsilamaToplamlariGoster", "1"), ("MiktarGirisiMaksimumMiktar", "-1"), ("StokEklemeMiktarGirisiGosterilsin", "1"));

                MenuTests.AnaSayfaAc(host);
                MenuTests.Dokun(host, MenuTests.AnaMenu(host), "Evrak Girişi");
                MenuTests.Dokun(host, MenuTests.AltMenu(host), "Alınan sipariş karşılama");
                Assert.Contains("Zeta Gida", string.Join(" ", host.Rows("lv_liste")));
                host.Row("lv_liste", 0);

                // The dispatch opens on the order's lines; the person fulfils 4 of the 10 in part.
                var sayfa = host.WaitForPage<EvrakGirisi>();
                Assert.Equal(Mikro.Evraklar.enum_GenelEvrakTipleri.SatisIrsaliyesi, sayfa._evrak.evraktipi);
                host.Row("lv_liste", 0);
                // The choice lists the partial fulfilment first.
                EvrakGirisiSayfaTests.AcikListedeSec(host, sayfa, 0);
                host.Type("e_miktar", "4");
                host.Tap("b_ekle");

                var satir = sayfa._evrak.GetStokHareketleri().Single();
                // The line takes the order's price: 4 x 90.
                Assert.Equal(("S1", 4.0, 360.0), (satir.sth_stok_kod, satir.sth_miktar, satir.sth_tutar));
                Assert.Equal(sayfa._evrak.GetSiparisler().Single().sip_Guid, satir.sth_sip_uid);
                host.Tap("b_sekme_karsilama");
                Assert.Equal(AppResource.evrakgirisi_kalan_miktar + " : " + 6.0.ToString("N", CultureInfo.CreateSpecificCulture("tr-tr")), host.Text("l_kalan_miktar"));
            }
        }

        [Fact]
        public void An_order_with_no_line_to_fulfil_opens_an_empty_dispatch()
        {
            using (var host = StokPageTests.OturumAc())
            {
                // Zeta's order A-1 is not approved yet, and the user fulfils approved lines only.
                StokPageTests.Calistir("INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_unvan2,cari_temsilci_kodu) VALUES ('120.01','Zeta Gida','','SRV')");
                StokPageTests.Calistir("INSERT INTO SIPARISLER (sip_Guid,sip_tarih,sip_teslim_tarih,sip_tip,sip_cins,sip_evrakno_seri,sip_evrakno_sira,sip_satirno,sip_musteri_kod,sip_stok_kod," +
                    "sip_miktar,sip_teslim_miktar,sip_birim_pntr,sip_b_fiyat,sip_tutar,sip_depono,sip_OnaylayanKulNo,sip_kapat_fl) VALUES (randomblob(16),datetime('now'),datetime('now'),0,0,'A',1,0,'120.01','S1',10,0,1,90,900,1,0,0)");
                Ayarla(("SiparisKarsilamaSadeceOnaylilar", "1"));

                MenuTests.AnaSayfaAc(host);
                MenuTests.Dokun(host, MenuTests.AnaMenu(host), "Evrak Girişi");
                MenuTests.Dokun(host, MenuTests.AltMenu(host), "Alınan sipariş karşılama");
                host.Row("lv_liste", 0);

                var sayfa = host.WaitForPage<EvrakGirisi>();
                Assert.Empty(sayfa._evrak.GetSiparisler());
            }
        }

        [Fact]
        public void A_shelf_transfer_takes_the_amount_off_one_shelf_and_puts_it_on_the_other()
        {
            using (var host = StokPageTests.OturumAc())
            {
                // Its stock counted in the first unit, and the user's shelves.
                StokPageTests.Calistir("UPDATE STOKLAR SET sto_birim1_katsayi=1");
                var sayfa = RafTransferiAc(host, ("Raflar", "A1,B2"), ("MiktarGirisiMaksimumMiktar", "-1"));
                // A shelf that is not the user's is refused; then the person scans A1 out and B2 in.
                host.Type("e_raf_barkodu_cikis", "Z9");
                host.Enter("e_raf_barkodu_cikis");
                Assert.Equal("Çıkış Rafı : ", host.Text("l_baslik_raf_cikis"));
                host.Type("e_raf_barkodu_cikis", "A1");
                host.Enter("e_raf_barkodu_cikis");
                host.Type("e_raf_barkodu_giris", "B2");
                host.Enter("e_raf_barkodu_giris");
                host.Type("e_miktar", "5");
                host.Tap("b_ekle");

                Assert.Equal(new[] { ("S1", 5.0, "A1", enum_sth_tip.Cikis), ("S1", 5.0, "B2", enum_sth_tip.Giris) },
                    sayfa._evrak.GetStokHareketleri().Select(h => (h.sth_stok_kod, h.sth_miktar, h.Raf, h.sth_tip)));
            }
        }

        [Fact]
        public void A_wanted_total_typed_for_a_shelf_transfer_line_of_quantity_zero_leaves_the_quantity_at_zero()
        {
            using (var host = StokPageTests.OturumAc())
            {
                // The user sets the quantity by a wanted total.
                RafTransferiAc(host, ("StokEklemeToplamFiyataGoreMiktarAyarlama", "1"));

                host.Type("e_miktar", "0");
                host.Tap("i_miktar_ayarlar");
                host.Row("lv_liste", 0);
                host.Type("e_veri", "100");
                host.Tap("b_onayla");

                Assert.Equal("0", host.Text("e_miktar"));
            }
        }

        /// <summary>
        /// The company's licences as the login stores the vendor's answer and the user's settings for shelf transfers
        /// with the quantity box, then "Raf Transferi" opened and the stock searched ("cay") picked from its basket.
        /// </summary>
        static EvrakGirisi RafTransferiAc(AppHost host, params (string Ad, string Deger)[] ayarlar)
        {
            using (var veritabani = new SqliteHelper())
            {
                veritabani.Open(AppBase.GetAyarlarDbPath(), false);
                using (var command = veritabani.GetConnection().CreateCommand())
                {
                    command.CommandText = "INSERT INTO LISANSLAR (lis_firma_id,lis_modul) VALUES (@firma,'Siparis_Karsilama')";
                    command.Parameters.AddWithValue("@firma", AppBase._FirmaID);
                    command.ExecuteNonQuery();
                }
            }
            Ayarla(("RafTransferiYapabilir", "1"), ("RafTakibiAktif", "1"), ("StokEklemeMiktarGirisiGosterilsin", "1"));
            Ayarla(ayarlar);

            MenuTests.AnaSayfaAc(host);
            MenuTests.Dokun(host, MenuTests.AnaMenu(host), "Evrak Girişi");
            MenuTests.Dokun(host, MenuTests.AltMenu(host), "Raf Transferi");
            var sayfa = host.WaitForPage<EvrakGirisi>();
            host.Tap("b_sekme_sepet");
            host.Tap("i_arti");
            host.Type("e_arama", "cay");
            EvrakGirisiSayfaTests.AcikListedeSec(host, sayfa, 0);
            return sayfa;
        }

        /// <summary>The user's settings as the update stores them.</summary>
        static void Ayarla(params (string Ad, string Deger)[] ayarlar)
        {
            foreach (var (ad, deger) in ayarlar)
                AppBase.KullaniciParametreleri._GetParametre(ad).Deger = deger;
        }
    }
}
