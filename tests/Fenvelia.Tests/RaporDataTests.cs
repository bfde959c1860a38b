/*
 * Report and parameter tests against a throwaway SQLite company database. RaporVeritabani.Ac
 * points AppBase at a new temporary folder, opens the connection the app would use and creates
 * only the tables a test names. Each test then inserts a few rows with plain SQL and runs the
 * report's two steps. The Olustur task reports a result, the raw data and a message through its
 * event, and the Gruplandir task turns the result and raw data into list items. Classes that
 * change AppBase share the "AppBase" collection so that xUnit does not run them in parallel.
 */
using Fenvelia.Mikro.ParametreTanimlari;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.Rapor.StokEnvanter;
using Fenvelia.Mikro.Rapor.StokSatis;
using Fenvelia.Mikro.Rapor.StokSiparis;
using Fenvelia.Mikro.Rapor.YapilacakTahsilat;
using Fenvelia.Mikro.Rapor.HareketsizCariler;
using Fenvelia.Mikro.Dovizler;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// A fresh company database for each test, its tables made by the code's own schemas
    /// (TabloHelperV16) and filled with plain SQL, opened as the app opens it (AppBase).
    /// </summary>
    public static class RaporVeritabani
    {
        /// <summary>
        /// Every call gets a new database, because the folder name holds a fresh Guid and no
        /// earlier file can be reused. The caller gets AppBase's synchronous connection with the
        /// given tables already created on it.
        /// </summary>
        public static SqliteConnection Ac(params TabloV16[] tablolar)
        {
            // This sets global AppBase state, so the database path belongs to whichever test
            // called Ac last. This is why the classes that touch it are put in the same
            // collection.
            AppBase.DbPath = Path.Combine(Path.GetTempPath(), "fenvelia-rapor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(AppBase.DbPath);
            AppBase._MikroDBName = "MikroDB_V16_TEST.db";
            // Main currency 0 matches the rows written with doviz cinsi 0. Those rows are read at
            // face value, while rows in currency 1 are multiplied by their stored rate.
            AppBase._ana_doviz_cinsi = 0;
            // The path and database name must be set before this call, or the connection would
            // open somewhere else.
            AppBase.InitDbConnectionSync();
            SqliteConnection connection = AppBase.GetDbConnectionSync();
            // Tables come from TabloHelperV16's own definitions, so the column names used in the
            // INSERTs below must exist in those schemas.
            foreach (TabloV16 tablo in tablolar)
                tablo.TabloOlustur(connection);
            return connection;
        }

        /// <summary>
        /// This runs a single statement that returns no rows, and the command is disposed after it
        /// runs.
        /// </summary>
        public static void Calistir(SqliteConnection connection, string sql)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The members of this collection run one after another, which keeps AppBase's connection and
    /// path from being changed by another test mid-run.
    /// </summary>
    [Collection("AppBase")]
    public class RaporStokSatisTests
    {
        /// <summary>
        /// The two report steps run in order. The handlers save the results into local variables,
        /// and the test reads them right after each Baslat returns. So this test depends on the
        /// event having fired by then.
        /// </summary>
        static List<RaporStokSatisListItem> Olustur(RaporStokSatisSecenekleri secenekler, out RaporStokSatisSonuc sonuc)
        {
            RaporStokSatisSonuc s = null; RaporStokSatisSonucHam ham = null; string cevap = null;
            var olustur = new RaporStokSatisOlusturTask();
            olustur.OnRaporStokSatisOlusturTaskBitti += (o, rs, rh, sec, c) => { s = rs; ham = rh; cevap = c; };
            olustur.Baslat(secenekler);
            // The finish message must be empty, or no grouping is tried.
            Assert.Equal("", cevap);
            List<RaporStokSatisListItem> items = null;
            var grupla = new RaporStokSatisGruplandirTask();
            grupla.OnRaporStokSatisGruplandirTaskBitti += (o, i) => items = i;
            // The grouping step needs the result and the raw data from the first step. Sonuc is
            // handed out so that totals such as Toplam_Tutar1 can be checked.
            grupla.Baslat(s, ham);
            sonuc = s;
            return items;
        }

        /// <summary>
        /// These are the default options: all of March 2024, one row per stock, ordered by code,
        /// with net amount and net profit as amounts and net sales and returns as quantities. The
        /// end time of 23:59:59 keeps the sale at 18:30 on 31 March inside the period.
        /// </summary>
        static RaporStokSatisSecenekleri Secenekler()
        {
            return new RaporStokSatisSecenekleri
            {
                baslangic_tarihi = new DateTime(2024, 3, 1),
                bitis_tarihi = new DateTime(2024, 3, 31, 23, 59, 59),
                gruplandirma_secenegi = enum_gruplandirma_secenekleri.Stok,
                siralama_secenegi = enum_siralama_secenekleri.Kod,
                tutar1_secenek = enum_tutar_secenekleri.NetTutar,
                tutar2_secenek = enum_tutar_secenekleri.NetKarTutari,
                miktar1_secenek = enum_miktar_secenekleri.NetSatisMiktari,
                miktar2_secenek = enum_miktar_secenekleri.IadeMiktari,
            };
        }

        static SqliteConnection Doldur()
        {
            SqliteConnection c = RaporVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_STOK_HAREKETLERI(), TabloHelperV16.Get_MikroV16_Tablo_STOK_HAREKETLERI_OZET());
            // This is the shared column list. Each Calistir below adds one VALUES tuple, so the
            // values must stay in this column order.
            string ekle = "INSERT INTO STOK_HAREKETLERI (sth_tarih,sth_tip,sth_normal_iade,sth_stok_kod,sth_cari_kodu,sth_cikis_depo_no,sth_giris_depo_no,sth_miktar,sth_tutar,sth_iskonto1,sth_vergi,sth_har_doviz_cinsi,sth_har_doviz_kuru,sth_fat_uid) VALUES ";
            // A: a sale of 10 for 1000 TL less 100 discount (invoiced), a return of 2 for 200 TL, a
            // sale in the month before; B: a sale of 5 for 20 USD at a rate of 30, not invoiced; a
            // purchase and a line with no customer that are no sales at all.
            RaporVeritabani.Calistir(c, ekle + "('2024-03-05 00:00:00',1,0,'A','C1',1,0,10,1000,100,180,0,1,X'11111111111111111111111111111111')");
            // The return is type 0 with the return flag 1, going into warehouse 1. It carries its
            // own invoice id, so A's lines are all invoiced.
            RaporVeritabani.Calistir(c, ekle + "('2024-03-10 00:00:00',0,1,'A','C1',0,1,2,200,0,36,0,1,X'22222222222222222222222222222222')");
            // This is dated 28 February, before the period starts, so its 7 units and 700 TL must
            // not appear anywhere.
            RaporVeritabani.Calistir(c, ekle + "('2024-02-28 00:00:00',1,0,'A','C1',1,0,7,700,0,0,0,1,NULL)");
            // Currency 1 at rate 30: 20 × 30 = 600 in the main currency. There is no invoice id,
            // so this is the only dispatch-note sale.
            RaporVeritabani.Calistir(c, ekle + "('2024-03-31 18:30:00',1,0,'B','C2',1,0,5,20,0,0,1,30,NULL)");
            // Type 0, not a return, from supplier S1 into warehouse 1. This is the purchase that
            // has to stay out of the sales.
            RaporVeritabani.Calistir(c, ekle + "('2024-03-06 00:00:00',0,0,'A','S1',0,1,50,2500,0,0,0,1,NULL)");
            // This is a sale with an empty customer code. It must be left out even though it is
            // type 1 and falls inside the period.
            RaporVeritabani.Calistir(c, ekle + "('2024-03-07 00:00:00',1,0,'A','',1,0,3,300,0,0,0,1,NULL)");
            // A was bought 100 for 5000 TL: its average entry cost is 50.
            RaporVeritabani.Calistir(c, "INSERT INTO STOK_HAREKETLERI_OZET (sho_RECno,sho_StokKodu,sho_Depo,sho_GirisNormal,sho_Maliyet_Ana_Giris) VALUES (1,'A',1,100,5000)");
            return c;
        }

        [Fact]
        public void Sales_in_the_period_net_of_returns_in_main_currency()
        {
            // Olustur takes no connection, so the returned one is not kept. Only the filled tables
            // matter.
            Doldur();
            List<RaporStokSatisListItem> items = Olustur(Secenekler(), out RaporStokSatisSonuc sonuc);

            // Only the two stocks with in-period sales appear, ordered by code as the options ask.
            Assert.Equal(new[] { "A", "B" }, items.Select(i => i.kodu));
            RaporStokSatisListItem a = items[0], b = items[1];
            Assert.Equal(8, a.miktar1);            // 10 sold - 2 returned; February's 7 and the purchase are out
            Assert.Equal(2, a.miktar2);
            Assert.Equal(700, a.tutar1, 6);        // (1000 - 100) - 200
            // Profit: the net amount of 700, less 8 net units at an average entry cost of 5000 /
            // 100 = 50, gives 300.
            Assert.Equal(700 - 8 * 50, a.tutar2, 6); // profit over the average entry cost
            Assert.Equal(600, b.tutar1, 6);        // 20 USD at 30
            // The total adds both rows: 700 for A plus 600 for B.
            Assert.Equal(1300, sonuc.Toplam_Tutar1, 6);
            Assert.Equal(2, sonuc.satir_sayisi);
        }

        [Fact]
        public void Invoice_choice_and_kept_returns()
        {
            Doldur();
            RaporStokSatisSecenekleri secenekler = Secenekler();
            // Dispatch notes only: B's sale is the one line without an invoice id, so A drops out.
            secenekler.fatura_durumu_secenegi = enum_fatura_durumu_secenekleri.Irsaliyeler;
            List<RaporStokSatisListItem> items = Olustur(secenekler, out _);
            Assert.Equal(new[] { "B" }, items.Select(i => i.kodu));

            secenekler = Secenekler();
            secenekler.fatura_durumu_secenegi = enum_fatura_durumu_secenekleri.Faturalasmislar;
            // Invoiced only, with returns not deducted. A's amount is 1000 − 100 = 900, but the
            // net quantity still subtracts the 2 returned units.
            secenekler.iadeler_dusulsun_mu = false;
            items = Olustur(secenekler, out _);
            Assert.Equal(new[] { "A" }, items.Select(i => i.kodu));
            Assert.Equal(900, items[0].tutar1, 6);  // the return stays out of the amounts
            Assert.Equal(8, items[0].miktar1);      // and still comes off the net quantity
        }

        [Fact]
        public void An_empty_period_gives_no_rows()
        {
            Doldur();
            RaporStokSatisSecenekleri secenekler = Secenekler();
            // 2023 holds none of the filled rows, so both the list and the total have to come back
            // empty or zero.
            secenekler.baslangic_tarihi = new DateTime(2023, 1, 1);
            secenekler.bitis_tarihi = new DateTime(2023, 12, 31);
            List<RaporStokSatisListItem> items = Olustur(secenekler, out RaporStokSatisSonuc sonuc);
            Assert.Empty(items);
            Assert.Equal(0, sonuc.Toplam_Tutar1);
        }

        [Fact]
        public void Grouping_by_rep_and_stock_group_follows_the_definitions()
        {
            // The grouping tests need the stock, customer, staff and group tables as well, so they
            // are created on the same connection after Doldur.
            SqliteConnection c = Doldur();
            foreach (TabloV16 tablo in new[] { TabloHelperV16.Get_MikroV16_Tablo_STOKLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(),
                TabloHelperV16.Get_MikroV16_Tablo_CARI_PERSONEL_TANIMLARI(), TabloHelperV16.Get_MikroV16_Tablo_STOK_ANA_GRUPLARI() })
                tablo.TabloOlustur(c);
            RaporVeritabani.Calistir(c, "INSERT INTO STOKLAR (sto_kod,sto_isim,sto_anagrup_kod) VALUES ('A','Elma','G1'),('B','Armut','G1')");
            RaporVeritabani.Calistir(c, "INSERT INTO STOK_ANA_GRUPLARI (san_kod,san_isim) VALUES ('G1','Meyve')");
            RaporVeritabani.Calistir(c, "INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_temsilci_kodu) VALUES ('C1','Bir','P1'),('C2','İki','P2')");
            // Only P1 gets a staff row. P2, C2's rep, has no definition.
            RaporVeritabani.Calistir(c, "INSERT INTO CARI_PERSONEL_TANIMLARI (cari_per_kod,cari_per_adi,cari_per_soyadi) VALUES ('P1','Ali','Kaya')");

            RaporStokSatisSecenekleri secenekler = Secenekler();
            secenekler.gruplandirma_secenegi = enum_gruplandirma_secenekleri.Temsilci;
            List<RaporStokSatisListItem> items = Olustur(secenekler, out _);
            // C1's sales go to P1 and C2's to P2. Without a staff row, P2's name falls back to its
            // code. Rounding to 6 places lets the doubles compare equal inside the tuples.
            Assert.Equal(new[] { ("P1", "Ali Kaya", 700.0), ("P2", "P2", 600.0) }, items.Select(i => (i.kodu, i.adi, Math.Round(i.tutar1, 6))));

            secenekler.gruplandirma_secenegi = enum_gruplandirma_secenekleri.StokAnaGrubu;
            // A and B are both in G1, so their 700 and 600 come together in one row of 1300 named
            // after the group.
            RaporStokSatisListItem grup = Assert.Single(Olustur(secenekler, out _));
            Assert.Equal(("G1", "Meyve", 1300.0), (grup.kodu, grup.adi, Math.Round(grup.tutar1, 6)));
        }

        [Fact]
        public void Month_grouping_codes_give_the_drill_down_number()
        {
            Doldur();
            RaporStokSatisSecenekleri secenekler = Secenekler();
            // All sales in the period fall in March, so month grouping gives one row.
            secenekler.gruplandirma_secenegi = enum_gruplandirma_secenekleri.Ay;
            RaporStokSatisListItem ay = Assert.Single(Olustur(secenekler, out _));
            Assert.Equal("2024.03", ay.kodu);
            // Removing the dot from the month code "2024.03" gives the number 202403. The row's
            // liste_sira_no must hold that same number.
            Assert.Equal(202403, int.Parse(ay.kodu.Replace(".", "")));
            Assert.Equal(202403, ay.liste_sira_no);
        }
    }

    /// <summary>
    /// These tests share AppBase with the other report classes and run one at a time alongside
    /// them.
    /// </summary>
    [Collection("AppBase")]
    public class RaporStokSiparisTests
    {
        [Fact]
        public void Waiting_orders_and_their_share_of_the_amount()
        {
            // Only the orders table is needed for the stock order report.
            SqliteConnection c = RaporVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_SIPARISLER());
            string ekle = "INSERT INTO SIPARISLER (sip_tarih,sip_tip,sip_stok_kod,sip_musteri_kod,sip_depono,sip_miktar,sip_teslim_miktar,sip_kapat_fl,sip_tutar,sip_iskonto_1,sip_vergi,sip_doviz_cinsi,sip_doviz_kuru) VALUES ";
            // 10 ordered and 4 delivered, still open: 6 waiting, on a net of 1000 − 100.
            RaporVeritabani.Calistir(c, ekle + "('2024-03-01 00:00:00',0,'A','C1',1,10,4,0,1000,100,0,0,1)");  // 6 waiting
            RaporVeritabani.Calistir(c, ekle + "('2024-03-02 00:00:00',0,'A','C1',1,5,1,1,500,0,0,0,1)");     // closed: 4 cancelled
            RaporVeritabani.Calistir(c, ekle + "('2024-03-03 00:00:00',0,'A','C1',1,3,3,0,300,0,0,0,1)");     // delivered
            RaporVeritabani.Calistir(c, ekle + "('2024-03-04 00:00:00',1,'A','S1',1,9,0,0,900,0,0,0,1)");     // a purchase order

            // Only waiting orders count. Quantity is the waiting amount, the first amount is the
            // net share of what is waiting, and the second is the gross of the whole order.
            var secenekler = new RaporStokSiparisSecenekleri
            {
                baslangic_tarihi = new DateTime(2024, 3, 1),
                bitis_tarihi = new DateTime(2024, 3, 31),
                teslim_durumu = enum_siparis_teslim_durumu_secenekleri.Bekleyen,
                miktar1_secenek = enum_siparis_miktar_secenekleri.BekleyenMiktar,
                tutar1_secenek = enum_siparis_tutar_secenekleri.Bekleyen_NetTutar,
                tutar2_secenek = enum_siparis_tutar_secenekleri.Siparis_BrutTutar,
            };
            RaporStokSiparisSonuc sonuc = null; RaporStokSiparisSonucHam ham = null;
            var olustur = new RaporStokSiparisOlusturTask();
            // The result and raw data are saved into locals, and the grouping call below needs
            // them.
            olustur.OnRaporStokSiparisOlusturTaskBitti += (o, rs, rh, sec, cevap) => { Assert.Equal("", cevap); sonuc = rs; ham = rh; };
            olustur.Baslat(secenekler);
            List<RaporStokSiparisListItem> items = null;
            var grupla = new RaporStokSiparisGruplandirmaTask();
            grupla.OnRaporStokSiparisGruplandirmaTaskBitti += (o, i) => items = i;
            grupla.Baslat(sonuc, ham);

            // Only the first row is both a sale order and still waiting, so A appears once.
            RaporStokSiparisListItem a = Assert.Single(items);
            Assert.Equal(6, a.miktar1);
            // The net amount is shared out by waiting quantity: 900 × 6 / 10 = 540.
            Assert.Equal((1000 - 100) * 6 / 10.0, a.tutar1, 6);
            Assert.Equal(1000, a.tutar2, 6);

            // The cancelled quantity of a closed order is what was never delivered: 5 − 1 = 4 from
            // the second row.
            secenekler.teslim_durumu = enum_siparis_teslim_durumu_secenekleri.Vazgecilen;
            secenekler.miktar1_secenek = enum_siparis_miktar_secenekleri.VazgecilenMiktar;
            // The same task objects and handlers are reused. The handlers overwrite sonuc, ham and
            // items, so grouping reads the new run.
            olustur.Baslat(secenekler);
            grupla.Baslat(sonuc, ham);
            Assert.Equal(4, Assert.Single(items).miktar1);
        }
    }

    /// <summary>
    /// Stock-on-hand report, built from the summary table alone.
    /// </summary>
    [Collection("AppBase")]
    public class RaporStokEnvanterTests
    {
        [Fact]
        public void Stock_on_hand_per_warehouse_without_empty_items()
        {
            SqliteConnection c = RaporVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_STOK_HAREKETLERI_OZET());
            string ekle = "INSERT INTO STOK_HAREKETLERI_OZET (sho_RECno,sho_StokKodu,sho_Depo,sho_GirisNormal,sho_GirisIade,sho_CikisNormal,sho_CikisIade,sho_Maliyet_Ana_Giris,sho_Maliyet_Ana_Cikis) VALUES ";
            // On hand is entries plus returned entries minus exits minus returned exits: 100 + 2 −
            // 30 − 0 = 72. Its cost is 5000 − 1500.
            RaporVeritabani.Calistir(c, ekle + "(1,'A',1,100,2,30,0,5000,1500)");   // 72 in warehouse 1
            RaporVeritabani.Calistir(c, ekle + "(2,'A',2,10,0,0,0,600,0)");          // 10 in warehouse 2
            RaporVeritabani.Calistir(c, ekle + "(3,'B',1,5,0,5,0,100,100)");         // sold out

            // Grouping by warehouse turns each item's kodu into a warehouse number.
            var secenekler = new RaporStokEnvanterSecenekleri { gruplandirma_secenegi = enum_stok_envanter_gruplandirma_secenekleri.Depo };
            RaporStokEnvanterSonuc sonuc = null; RaporStokEnvanterSonucHam ham = null;
            var olustur = new RaporStokEnvanterOlusturTask();
            olustur.OnRaporStokEnvanterOlusturTaskBitti += (o, rs, rh, sec, cevap) => { Assert.Equal("", cevap); sonuc = rs; ham = rh; };
            olustur.Baslat(secenekler);
            List<RaporStokEnvanterListItem> items = null;
            var grupla = new RaporStokEnvanterGruplandirTask();
            grupla.OnRaporStokEnvanterGruplandirTaskBitti += (o, i) => items = i;
            grupla.Baslat(sonuc, ham);

            Assert.Equal(new[] { "1", "2" }, items.Select(i => i.kodu));
            Assert.Equal(72, items[0].miktar1);
            // Warehouse 1's value is the main-currency entry cost less the exit cost: 5000 − 1500
            // = 3500.
            Assert.Equal(3500, items[0].tutar1, 6);
            // The total covers both warehouses, 72 + 10. B adds nothing.
            Assert.Equal(82, sonuc.Toplam_Miktar1);
            // B entered 5 and left 5, so nothing is on hand. It must be left out of the raw stock
            // list itself, not only out of the grouped rows.
            Assert.DoesNotContain(ham.stoklar, s => s.kodu == "B");
        }
    }

    [Collection("AppBase")]
    public class RaporYapilacakTahsilatlarTests
    {
        [Fact]
        public void Credits_close_the_oldest_debits_per_customer_and_currency()
        {
            // Customer movements and the customer table are enough for the collections report.
            SqliteConnection c = RaporVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR());
            string ekle = "INSERT INTO CARI_HESAP_HAREKETLERI (cha_kod,cha_cari_cins,cha_tip,cha_meblag,cha_d_cins,cha_tarihi,cha_vade) VALUES ";
            RaporVeritabani.Calistir(c, ekle + "('C1',0,0,100,0,'2024-01-01 00:00:00','2024-01-31 00:00:00')");  // due 31 Jan
            RaporVeritabani.Calistir(c, ekle + "('C1',0,0,200,0,'2024-02-01 00:00:00','2024-03-15 00:00:00')");  // due 15 Mar
            // This is type 1 with no due date. It is the credit that has to pay off C1's TL
            // debits, oldest due date first.
            RaporVeritabani.Calistir(c, ekle + "('C1',0,1,150,0,'2024-02-10 00:00:00',NULL)");                   // a payment of 150
            RaporVeritabani.Calistir(c, ekle + "('C1',0,0,40,1,'2024-02-01 00:00:00',NULL)");                    // 40 USD, not closed by the TL payment
            RaporVeritabani.Calistir(c, ekle + "('C2',0,0,10,0,'2024-02-01 00:00:00',NULL)");                    // below the minimum balance

            // Customers whose balance is under 20 are dropped, which removes C2's 10.
            var secenekler = new RaporYapilacakTahsilatlarSecenekleri { MinimumBakiye = 20 };
            RaporYapilacakTahsilatlarSonucHam ham = null; string cevap = null;
            var olustur = new RaporYapilacakTahsilatlarOlusturTask();
            olustur.OnRaporYapilacakTahsilatlarOlusturTaskBitti += (o, rs, rh, sec, ce) => { ham = rh; cevap = ce; };
            olustur.Baslat(secenekler);

            Assert.Equal("", cevap);
            // C1 is left with one TL row and one USD row. The closed debit and C2 add nothing.
            Assert.Equal(2, ham.sonuc_ham.Count);
            RaporYapilacakTahsilatlarSatir tl = Assert.Single(ham.sonuc_ham, s => s.doviz_cinsi == 0);
            // The 150 credit first pays the 100 due on 31 January in full, then 50 of the 200.
            // That leaves 150, still due on 15 March.
            Assert.Equal(150, tl.meblag, 6);                            // 100 + 200 - 150, left on the later debit
            Assert.Equal(new DateTime(2024, 3, 15), tl.vade_tarihi);
            Assert.Equal(40, Assert.Single(ham.sonuc_ham, s => s.doviz_cinsi == 1).meblag, 6);
            // cari_sira_no is an index into ham.cariler, so every remaining row has to point back
            // to C1.
            Assert.All(ham.sonuc_ham, s => Assert.Equal("C1", ham.cariler[s.cari_sira_no].kodu));
        }
    }

    [Collection("AppBase")]
    public class RaporHareketsizCarilerSqliteTests
    {
        [Fact]
        public void Only_the_reps_customers_with_no_movement()
        {
            SqliteConnection c = RaporVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI(), TabloHelperV16.Get_MikroV16_Tablo_CARI_PERSONEL_TANIMLARI());
            RaporVeritabani.Calistir(c, "INSERT INTO CARI_PERSONEL_TANIMLARI (cari_per_kod,cari_per_adi,cari_per_soyadi) VALUES ('P1','Ali','Kaya')");
            RaporVeritabani.Calistir(c, "INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_temsilci_kodu) VALUES ('C1','Bir','P1'),('C2','İki','P1'),('C3','Üç','P2')");
            RaporVeritabani.Calistir(c, "INSERT INTO CARI_HESAP_HAREKETLERI (cha_kod,cha_cari_cins,cha_tip,cha_meblag) VALUES ('C1',0,0,10)");

            RaporHareketsizCariler c2 = Assert.Single(RaporHareketsizCarilerSqlite.GetHareketsizCariler("P1"));
            Assert.Equal("C2", c2.cari_kodu);
            Assert.Equal("Ali Kaya", c2.cari_plasiyer_adi_soyadi);
            Assert.Equal(new[] { "C2", "C3" }, RaporHareketsizCarilerSqlite.GetHareketsizCariler("").Select(x => x.cari_kodu));
        }
    }

    /// <summary>
    /// The raw rows are built in memory, so no database or AppBase state is used and the class is
    /// not in the AppBase collection.
    /// </summary>
    public class RaporYapilacakTahsilatlarGruplandirTests
    {
        [Fact]
        public void One_row_per_customer_and_currency_with_the_weighted_due_date()
        {
            var ham = new RaporYapilacakTahsilatlarSonucHam();
            ham.cariler.Add(new RaporCariBilgisi { kodu = "C1", adi = "Bir" });
            ham.sonuc_ham.Add(new RaporYapilacakTahsilatlarSatir { cari_sira_no = 0, doviz_cinsi = 0, meblag = 100, vade_tarihi = DateTime.Today.AddDays(10) });
            ham.sonuc_ham.Add(new RaporYapilacakTahsilatlarSatir { cari_sira_no = 0, doviz_cinsi = 0, meblag = 300, vade_tarihi = DateTime.Today.AddDays(30) });
            // This row is in a second currency and dated four days ago, so it must form its own
            // row with a negative day count.
            ham.sonuc_ham.Add(new RaporYapilacakTahsilatlarSatir { cari_sira_no = 0, doviz_cinsi = 1, meblag = 50, vade_tarihi = DateTime.Today.AddDays(-4) });
            var dovizler = new DovizCinsiTanimlari();
            dovizler._doviz_cinsi_tanimlari.Add(new DovizCinsiTanimi { Kur_No = 0, Kur_sembol = "TL" });
            dovizler._doviz_cinsi_tanimlari.Add(new DovizCinsiTanimi { Kur_No = 1, Kur_sembol = "$" });
            // Grouping is by customer and sorting by amount, which puts the 400 TL row before the
            // 50 $ row.
            var sonuc = new RaporYapilacakTahsilatlarSonuc { gruplandirma_secenegi = enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Cari, siralama_secenegi = enum_yapilacak_tahsilatlar_siralama_secenekleri.Tutar };

            List<RaporYapilacakTahsilatlarListItem> items = null;
            var grupla = new RaporYapilacakTahsilatlarGruplandirTask();
            grupla.OnRaporYapilacakTahsilatlarGruplandirTaskBitti += (o, i) => items = i;
            // The currency table supplies the symbol for each row: Kur_No 0 shows as TL and 1 as
            // $.
            grupla.Baslat(sonuc, ham, dovizler);

            Assert.Equal(2, items.Count);
            Assert.Equal(400, items[0].ToplamMeblag);
            Assert.Equal("TL", items[0].DovizKodu);
            // The due date is weighted by amount: (100 × 10 + 300 × 30) / 400 = 10000 / 400 = 25
            // days from today.
            Assert.Equal(25, items[0].OrtalamaVadeGunSayisi);        // (100*10 + 300*30) / 400
            Assert.Equal(DateTime.Today.AddDays(25), items[0].OrtalamaVade);
            Assert.Equal("$", items[1].DovizKodu);
            // One row alone gives its own offset, so a due date four days past is −4.
            Assert.Equal(-4, items[1].OrtalamaVadeGunSayisi);         // overdue
            Assert.All(items, i => Assert.Equal("C1", i.kodu));
        }
    }

    /// <summary>
    /// Parameter reading works against the parameters table of a fresh database.
    /// </summary>
    [Collection("AppBase")]
    public class ParametreSqliteTests
    {
        [Fact]
        public void Stored_values_of_the_group_replace_the_defaults()
        {
            // The ID column is left out of these INSERTs, unlike the setup in MenuTests.
            SqliteConnection c = RaporVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo__FENVELIA_PARAMETRELER());
            string ekle = "INSERT INTO _FENVELIA_PARAMETRELER (ParametreProgram,ParametreUser,ParametreAnaGrubu,ParametreAltGrubu,ParametreAdi,ParametreDegeri) VALUES ";
            RaporVeritabani.Calistir(c, ekle + "('MobilRaporStokSatis','R1','','','RaporAdi','Aylık satış')");
            RaporVeritabani.Calistir(c, ekle + "('MobilRaporStokSatis','R2','','','RaporJson','{}')");

            // Defaults come first. ParametreOku then overwrites only the names it finds stored for
            // the same program, user and groups.
            Parametreler parametreler = ParametrelerDefault.MobilRaporStokSatis("R1");
            ParametreSqlite.ParametreOku(parametreler, "MobilRaporStokSatis", "R1", "", "");

            Assert.Equal("Aylık satış", parametreler._GetParametre("RaporAdi")._GetString);
            // R2's row has a different user, so RaporJson keeps the value it had before the read.
            Assert.Equal("", parametreler._GetParametre("RaporJson")._GetString);   // R2's row is another report's
        }
    }
}
