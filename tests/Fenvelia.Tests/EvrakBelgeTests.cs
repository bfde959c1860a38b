/*
 * Checks the document model in memory and two SQLite queries over it. EvrakTests builds Evrak
 * objects through small helpers and adds stock lines with AddUrun. It then asserts on discounts,
 * tax, currency totals, line merging and a round trip through WriteToByteArray and
 * ReadFromByteArray. The other two classes open a table with EvrakTestVeritabani.Ac and fill it
 * with SQL inserts. They check how GenelEvrakSqlite.ConvertEvrak groups a document's lines and
 * which orders SiparislerSqlite.GetSiparisEvrakList returns for each delivery filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.Tahsilatlar;
using Fenvelia.Mikro.Vergiler;
using Xunit;

namespace Fenvelia.Tests
{
    public class EvrakTests
    {
        /// <summary>
        /// Builds a sales invoice on open account for customer C1, in the given currency at the
        /// given rate. Its tax table has 0% at index 0 and 18% at index 1.
        /// </summary>
        static Evrak SatisFaturasi(int dovizcinsi, double kur)
        {
            Evrak evrak = new Evrak(enum_GenelEvrakTipleri.SatisFaturasi, true, false, enum_KapamaSekli.AcikHesap, (enum_cha_normal_Iade)0, (enum_cha_ticaret_turu)0);
            evrak.Parametreler.vergitanimlari = new List<VergiTanimi> { new VergiTanimi { Yuzde = 0 }, new VergiTanimi { Yuzde = 18 } };
            evrak.SetDovizCinsiveKur(dovizcinsi, new Kur { dov_no = dovizcinsi, dov_fiyat = kur });
            evrak.cari.cari_kod = "C1";
            return evrak;
        }

        /// <summary>
        /// Builds a stock to add with the given quantity and gross unit price. vergi_pntr 1 points
        /// at the 18% entry of the invoice's tax table.
        /// </summary>
        static Stok Urun(string kod, double miktar, double fiyat)
        {
            Stok stok = new Stok { sto_kod = kod, sto_isim = kod };
            stok.ekleme_bilgileri.Miktar = miktar;
            stok.ekleme_bilgileri.vergi_pntr = 1;
            stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = fiyat;
            return stok;
        }

        [Fact]
        public void Discounts_in_their_kinds_then_tax_make_the_total_and_the_rate_turns_it_into_the_main_currency()
        {
            Evrak evrak = SatisFaturasi(1, 30);
            Stok stok = Urun("S1", 4, 50);
            var bf = stok.ekleme_bilgileri.BirimFiyat;
            bf.Iskonto_1_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde; bf.Iskonto_1_YuzdeVeyaMiktar = 10; // 200 * 10% = 20
            bf.Iskonto_2_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.AraToplamdanYuzde; bf.Iskonto_2_YuzdeVeyaMiktar = 10;  // 180 * 10% = 18
            bf.Iskonto_3_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.BirimTutar; bf.Iskonto_3_YuzdeVeyaMiktar = 1;           // 4 * 1 = 4
            bf.Iskonto_4_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.ToplamTutar; bf.Iskonto_4_YuzdeVeyaMiktar = 8;          // 8 for the line

            Assert.Equal(enum_evrak_siparis_ekleme_sonuc.Basarili, evrak.AddUrun(stok, evrak.KaynakDepo));

            var satir = evrak.GetStokHareketleri().Single();
            Assert.Equal(new[] { 20.0, 18.0, 4.0, 8.0 }, new[] { satir.sth_iskonto1, satir.sth_iskonto2, satir.sth_iskonto3, satir.sth_iskonto4 });
            Assert.Equal(200, evrak.GetAraToplamDovizli(), 6);
            Assert.Equal(50, evrak.GetIskontoTutariDovizli(), 6);
            Assert.Equal(150 * 0.18, evrak.GetKdvTutariDovizli(), 6);
            // Gross 4 * 50 = 200, less 20 + 18 + 4 + 8 = 50, gives 150 net. Adding 150 * 18% = 27
            // tax makes 177 in the invoice currency, and 177 * 30 = 5310 in the main currency.
            Assert.Equal(177, evrak.GetYekunDovizli(), 6);
            Assert.Equal(177 * 30, evrak.GetYekun(), 6);
            // A sales invoice moves the stock out.
            Assert.Equal(Fenvelia.Mikro.StokHareket.enum_sth_tip.Cikis, satir.sth_tip);
        }

        [Fact]
        public void Merged_lines_add_their_quantity_and_the_line_limit_refuses_more()
        {
            Evrak evrak = SatisFaturasi(0, 1);
            evrak.Parametreler.MaksimumSatirSayisi = 1;
            Stok ilk = Urun("S1", 2, 10);
            Stok ayni = Urun("S1", 3, 10);
            ayni.ekleme_bilgileri.SatirBirlestir = true;

            evrak.AddUrun(ilk, evrak.KaynakDepo);
            // The second S1 asks to be merged, so its 3 is added to the first line's 2 and no
            // second line is made, which keeps within the one-line limit.
            Assert.Equal(enum_evrak_siparis_ekleme_sonuc.Basarili, evrak.AddUrun(ayni, evrak.KaynakDepo));
            Assert.Equal(5, evrak.GetStokHareketleri().Single().sth_miktar);
            // A different stock would need a new line, which the limit of 1 refuses without adding
            // it.
            Assert.Equal(enum_evrak_siparis_ekleme_sonuc.maksimum_satir_sayisina_ulasildi, evrak.AddUrun(Urun("S2", 1, 10), evrak.KaynakDepo));
            Assert.Equal(1, evrak.GetKalemSayisi());
        }

        [Fact]
        public void A_document_read_back_from_its_bytes_keeps_header_lines_and_totals()
        {
            Evrak evrak = new Evrak(enum_GenelEvrakTipleri.AlinanSiparis, true, false, enum_KapamaSekli.AcikHesap, (enum_cha_normal_Iade)0, (enum_cha_ticaret_turu)0);
            evrak.Parametreler.vergitanimlari = new List<VergiTanimi> { new VergiTanimi(), new VergiTanimi { Yuzde = 18 } };
            evrak.cari.cari_kod = "C1";
            evrak.SetEvrakNoSeri("A");
            evrak.SetEvraknoSira(7);
            evrak.AddUrun(Urun("S1", 3, 20), evrak.KaynakDepo);
            // One cash payment of 25 falls due ten days after the document date, so the average
            // due days read back is 10.
            evrak.AddTahsilat(new Tahsilat { cinsi = enum_tahsilat_cinsi.nakit, tutar = 25, vadesi = evrak.EvrakTarihi.AddDays(10) });
            evrak.PromosyonUygula("P1");

            // The document is turned into bytes and a new Evrak is built from them, so every
            // assert below checks a field that survives the trip.
            Evrak okunan = Evrak.ReadFromByteArray(Evrak.WriteToByteArray(evrak, 1));

            Assert.Equal("A", okunan.EvrakNoSeri);
            Assert.Equal(7, okunan.EvrakNoSira);
            Assert.Equal("C1", okunan.cari.cari_kod);
            // For this received order, the lines are read back through GetSiparisler and hold one
            // S1 line.
            Assert.Equal(new[] { "S1" }, okunan.GetSiparisler().Select(s => s.sip_stok_kod));
            Assert.Equal(evrak.GetYekunDovizli(), okunan.GetYekunDovizli(), 6);
            Assert.Equal(10, okunan.GetTahsilatlarOrtalamaGun());
            Assert.True(okunan.IsPromosyonUygulanmis());
            // The stock a line was added with is not stored; the basket cell looks it up again.
            Assert.False(okunan.GetSepetListItems()[0].IlgiliStokBulundu);
        }
    }

    /// <summary>
    /// Test classes in the same xUnit collection run one after another, not in parallel with each
    /// other.
    /// </summary>
    [Collection("AppBase")]
    public class GenelEvrakSqliteTests
    {
        [Fact]
        public void ConvertEvrak_sums_lines_per_stock_or_per_the_stocks_brand()
        {
            var db = EvrakTestVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_STOKLAR());
            EvrakTestVeritabani.Calistir(db, "INSERT INTO STOKLAR (sto_kod,sto_isim,sto_marka_kodu) VALUES ('S1','Cay','M1'),('S2','Seker','M1'),('S3','Tuz','M2')");
            Evrak evrak = new Evrak(enum_GenelEvrakTipleri.SatisIrsaliyesi, true, false, enum_KapamaSekli.AcikHesap, (enum_cha_normal_Iade)0, (enum_cha_ticaret_turu)0);
            foreach (var (kod, miktar) in new[] { ("S1", 2.0), ("S2", 3.0), ("S1", 1.0), ("S3", 4.0) })
            {
                Stok stok = new Stok { sto_kod = kod, sto_isim = kod };
                stok.ekleme_bilgileri.Miktar = miktar;
                stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = 10;
                evrak.AddUrun(stok, evrak.KaynakDepo);
            }

            var stokBazinda = GenelEvrakSqlite.ConvertEvrak(evrak, Fenvelia.Mikro.Enumler.enum_satir_gruplandirma_secenekleri.StokKodu);
            // S1 was added twice, 2 and then 1, and comes out as one line of 3. The sequence is
            // compared in order.
            Assert.Equal(new[] { ("S1", 3.0), ("S2", 3.0), ("S3", 4.0) }, stokBazinda.Satirlar.Select(s => (s.Kod, s.Miktar)));

            var markaBazinda = GenelEvrakSqlite.ConvertEvrak(evrak, Fenvelia.Mikro.Enumler.enum_satir_gruplandirma_secenekleri.Marka);
            // By brand, M1 holds S1 and S2: 3 + 3 = 6 units at 10 = 60. M2 holds S3: 4 at 10 = 40.
            // The total is therefore 100.
            Assert.Equal(new[] { ("M1", 60.0), ("M2", 40.0) }, markaBazinda.Satirlar.Select(s => (s.Kod, s.Tutar)));
            Assert.Equal(100, markaBazinda.yekun, 6);
        }
    }

    [Collection("AppBase")]
    public class SiparislerSqliteTests
    {
        /// <summary>
        /// Inserts one order row for stock S1 in warehouse 1, with a fresh GUID and the same value
        /// as order and delivery date. Tip 0 is used for the sales orders and 1 for the purchase
        /// order.
        /// </summary>
        static void Satir(Mono.Data.Sqlite.SqliteConnection db, string seri, int sira, int satir, string cari, double miktar, double teslim, bool kapali, string teslimTarihi, int tip = 0)
        {
            EvrakTestVeritabani.Calistir(db,
                "INSERT INTO SIPARISLER (sip_Guid,sip_tarih,sip_teslim_tarih,sip_tip,sip_cins,sip_evrakno_seri,sip_evrakno_sira,sip_satirno,sip_musteri_kod,sip_stok_kod,sip_miktar,sip_teslim_miktar,sip_kapat_fl,sip_depono,sip_aciklama) VALUES (@g,@t,@tt,@tip,0,@seri,@sira,@satir,@cari,'S1',@m,@tm,@k,1,'')",
                ("@g", Guid.NewGuid().ToByteArray()), ("@t", teslimTarihi), ("@tt", teslimTarihi), ("@tip", tip), ("@seri", seri), ("@sira", sira), ("@satir", satir), ("@cari", cari), ("@m", miktar), ("@tm", teslim), ("@k", kapali ? 1 : 0));
        }

        [Fact]
        public void GetSiparisEvrakList_sums_lines_per_document_and_keeps_the_ones_left_to_deliver()
        {
            var db = EvrakTestVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_SIPARISLER());
            Satir(db, "A", 1, 0, "C1", 10, 4, false, "2026-12-01 00:00:00");
            Satir(db, "A", 1, 1, "C1", 5, 0, false, "2026-12-01 00:00:00");
            Satir(db, "A", 2, 0, "C1", 3, 3, false, "2026-12-02 00:00:00");   // delivered in full
            Satir(db, "A", 3, 0, "C1", 8, 0, true, "2026-12-03 00:00:00");    // closed with nothing delivered
            Satir(db, "A", 4, 0, "C2", 1, 0, false, "2027-01-20 00:00:00");   // outside the dates
            Satir(db, "V", 1, 0, "C1", 1, 0, false, "2026-12-01 00:00:00", tip: 1); // a purchase order

            DateTime bas = new DateTime(2026, 12, 1), bit = new DateTime(2026, 12, 31);
            // Only A-1 is still waiting: A-2 is delivered in full, A-3 is closed, A-4 falls after
            // the end date and V-1 is a purchase order. A-1's two lines sum to 15 ordered and 4
            // delivered.
            var bekleyen = SiparislerSqlite.GetSiparisEvrakList(enum_sip_tip.Satis, enum_sip_cins.Sadece_Siparis, "", "", enum_sip_orderby.BelgeNo, siparis_teslim_durumu.Bekleyenler, 0, bas, bit, false);
            var a1 = Assert.Single(bekleyen);
            Assert.Equal(1, a1.sip_evrakno_sira);
            Assert.Equal(15, a1.sip_miktar);
            Assert.Equal(4, a1.sip_teslim_miktar);

            var teslim = SiparislerSqlite.GetSiparisEvrakList(enum_sip_tip.Satis, enum_sip_cins.Sadece_Siparis, "", "", enum_sip_orderby.BelgeNo, siparis_teslim_durumu.Teslim_edilenler, 0, bas, bit, false);
            // The delivered filter keeps just A-2, whose 3 of 3 are delivered. The closed A-3
            // delivered nothing and is absent.
            Assert.Equal(new[] { 2 }, teslim.Select(s => s.sip_evrakno_sira));

            var hepsi = SiparislerSqlite.GetSiparisEvrakList(enum_sip_tip.Satis, enum_sip_cins.Sadece_Siparis, "", "C1", enum_sip_orderby.BelgeNo, siparis_teslim_durumu.Tumu, 0, bas, bit, false);
            // With all delivery states and customer C1, the closed A-3 is listed as well. A-4 is
            // out of range and V-1 is a purchase, so neither appears.
            Assert.Equal(new[] { 1, 2, 3 }, hepsi.Select(s => s.sip_evrakno_sira));

            // A customer code with no orders gives an empty list.
            Assert.Empty(SiparislerSqlite.GetSiparisEvrakList(enum_sip_tip.Satis, enum_sip_cins.Sadece_Siparis, "", "YOK", enum_sip_orderby.BelgeNo, siparis_teslim_durumu.Tumu, 0, bas, bit, false));
        }
    }
}
