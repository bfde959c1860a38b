/*
 * Builds a throwaway SQLite company database for each test and checks the app's query and model
 * code against hand-computed results. CariStokVeritabani.Ac points AppBase at a new temp folder
 * and creates the named tables from TabloHelperV16 schemas. Calistir and Hareket then seed rows
 * with raw SQL. The static query classes (CariSqlite, StokSqlite, KurSqlite and others) take no
 * connection, so they can only reach these rows through that shared AppBase state. For that reason
 * every database test calls Ac first, and each such class joins the "AppBase" xUnit collection,
 * which stops its tests running in parallel with each other. FiyatTanimlamasiTests and
 * StokVeBedenKayitTests compute values in memory and touch no database.
 */
using System;
using System.IO;
using System.Linq;
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.CariHesaplar.CariEkstresi;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.Rapor.TemsilciGunluk;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Stoklar.StokSerino;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.Vergiler;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// A fresh company database for the customer and stock queries, its tables made by the code's
    /// own TabloHelperV16 schemas, opened through AppBase as the app opens it.
    /// </summary>
    public static class CariStokVeritabani
    {
        /// <summary>
        /// Returns the open connection that AppBase hands out, with one table created per schema
        /// passed. With no schemas it returns a connection to a database that has no tables. Each
        /// call abandons the previous database for a fresh one, so no test sees rows left by
        /// another.
        /// </summary>
        public static SqliteConnection Ac(params TabloV16[] tablolar)
        {
            // A new GUID in "N" format (32 hex digits, no hyphens) makes the folder name unique
            // per call.
            string klasor = Path.Combine(Path.GetTempPath(), "fenvelia-caristok-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(klasor);
            // The path and file name must be set before InitDbConnectionSync, or the connection
            // would open wherever AppBase last pointed.
            AppBase.DbPath = klasor;
            AppBase._MikroDBName = "firma.db";
            AppBase.InitDbConnectionSync();
            SqliteConnection baglanti = AppBase.GetDbConnectionSync();
            foreach (TabloV16 tablo in tablolar)
                tablo.TabloOlustur(baglanti);
            return baglanti;
        }

        /// <summary>
        /// Runs one statement and ignores any result. The using block disposes the command, while
        /// the connection stays open for the next statement.
        /// </summary>
        public static void Calistir(SqliteConnection baglanti, string sql)
        {
            using (var command = baglanti.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// One customer movement: tip 0 debit, 1 credit.
        /// </summary>
        public static string Hareket(string kod, string tarih, int sira, int tip, double meblag, int grup = 0, int firma = 0, string vade = null, int cins = 0)
        {
            // Builds the INSERT by string concatenation and fixes the fields a customer query
            // filters on: series 'A', evrak type 2, branch 0, normal (not return) and empty
            // cost-centre and project codes. The due date falls back to the movement date, and
            // both get " 00:00:00" appended. The amount is formatted with the invariant culture so
            // it always uses a dot, because a comma decimal would split the VALUES list. Example:
            // Hareket("C1","2026-01-05",1,0,100) gives a debit of 100 for C1 in group 0, company
            // 0.
            return "INSERT INTO CARI_HESAP_HAREKETLERI (cha_cari_cins,cha_kod,cha_tarihi,cha_vade,cha_evrakno_seri,cha_evrakno_sira,cha_evrak_tip,cha_tip,cha_meblag,cha_grupno,cha_firmano,cha_subeno,cha_normal_Iade,cha_srmrkkodu,cha_projekodu) VALUES (" +
                cins + ",'" + kod + "','" + tarih + " 00:00:00','" + (vade ?? tarih) + " 00:00:00','A'," + sira + ",2," + tip + "," + meblag.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + grup + "," + firma + ",0,0,'','')";
        }
    }

    /// <summary>
    /// Marks the class as part of the xUnit "AppBase" collection, so its tests never run at the
    /// same time as other classes that repoint the shared AppBase database.
    /// </summary>
    [Collection("AppBase")]
    public class CariSqliteTests
    {
        [Fact]
        public void GetBakiye_is_debit_minus_credit_within_the_group_and_company_asked()
        {
            // Both the movements table and its summary table are created, because the last
            // GetBakiye flag switches between them.
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI_OZET());
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("C1", "2026-01-05", 1, 0, 100));
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("C1", "2026-01-06", 2, 1, 30));
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("C1", "2026-01-07", 3, 0, 50, grup: 1));
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("C1", "2026-01-08", 4, 0, 7, firma: 2));
            // A bank movement under the same code is not the customer's.
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("C1", "2026-01-09", 5, 0, 1000, cins: 2));
            // The summary row holds 500 debit and 120 credit for C1 in group 0, company 0.
            CariStokVeritabani.Calistir(db, "INSERT INTO CARI_HESAP_HAREKETLERI_OZET (cho_RECno,cho_Cinsi,cho_CariKodu,cho_GrupNo,cho_firmano,cho_subeno,cho_Ana_Borc,cho_Ana_Alacak,cho_SrmMerkezi) VALUES (1,0,'C1',0,0,0,500,120,'')");

            // With -1 in the second, third and fourth arguments every group and company counts:
            // 100 - 30 + 50 + 7 = 127. The bank row (cins 2) is left out.
            Assert.Equal(127, CariSqlite.GetBakiye("C1", -1, -1, -1, false, "", false), 6);
            // A second argument of 0 limits the sum to group 0 but keeps company 2: 100 - 30 + 7 =
            // 77.
            Assert.Equal(77, CariSqlite.GetBakiye("C1", 0, -1, -1, false, "", false), 6);
            // A third argument of 0 limits the sum to company 0 but keeps group 1: 100 - 30 + 50 =
            // 120.
            Assert.Equal(120, CariSqlite.GetBakiye("C1", -1, 0, -1, false, "", false), 6);
            // With the last flag true the expected value is the summary row alone, 500 - 120 =
            // 380. The 77 from the movements is not added.
            Assert.Equal(380, CariSqlite.GetBakiye("C1", 0, -1, -1, false, "", true), 6);
            // A code with no rows at all gives a balance of 0 rather than failing.
            Assert.Equal(0, CariSqlite.GetBakiye("YOK", -1, -1, -1, false, "", false));
        }

        [Fact]
        public void GetYapilacakTahsilatlar_keeps_the_newest_debits_that_make_up_the_balance_sorted_by_due_date()
        {
            // Only the movements table is needed here, because the balance is passed in rather
            // than read.
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI());
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("C1", "2026-01-10", 1, 0, 100, vade: "2026-03-10"));
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("C1", "2026-02-10", 2, 0, 80, vade: "2026-02-20"));
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("C1", "2026-02-15", 3, 1, 30));

            // The balance of 150 passed in equals the debits minus the credit, 100 + 80 - 30.
            // Debits are consumed from the newest until they add up to it.
            var acik = CariSqlite.GetYapilacakTahsilatlar("C1", 150, -1, -1, -1, false, "", false, "");

            // The newer debit (80) is open in full, the older one only for the 70 that is left.
            Assert.Equal(new[] { 2, 1 }, acik.Select(a => a.cha_evrakno_sira));
            Assert.Equal(new[] { 80.0, 70.0 }, acik.Select(a => a.cha_meblag));
            // The result is ordered by due date, so the 80 due on 20 February comes before the 100
            // due on 10 March, even though the 100 was entered first.
            Assert.Equal(new DateTime(2026, 2, 20), acik[0].VadeTarihi);
            // A negative (credit) balance leaves nothing to collect, so the list is empty.
            Assert.Empty(CariSqlite.GetYapilacakTahsilatlar("C1", -20, -1, -1, -1, false, "", false, ""));
        }

        [Fact]
        public void GetCariListItems_filters_by_representative_on_the_card_or_on_the_addresses()
        {
            // The orders table is created because the final call filters on open orders.
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_ADRESLERI(), TabloHelperV16.Get_MikroV16_Tablo_SIPARISLER());
            CariStokVeritabani.Calistir(db, "INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_unvan2,cari_temsilci_kodu,cari_grup_kodu) VALUES ('C1','Zeta Gida','','T1','G1'),('C2','Alfa Market','','T2','G1'),('C3','Beta Ltd','','T1','G2')");
            CariStokVeritabani.Calistir(db, "INSERT INTO CARI_HESAP_ADRESLERI (adr_cari_kod,adr_adres_no,adr_temsilci_kodu) VALUES ('C2',1,'T1')");
            CariStokVeritabani.Calistir(db, "INSERT INTO SIPARISLER (sip_musteri_kod,sip_stok_kod,sip_miktar,sip_teslim_miktar,sip_kapat_fl,sip_tip) VALUES ('C3','S1',5,2,0,0),('C1','S1',5,5,0,0)");

            // With the fifth argument 1, representative T1 is matched on the customer card, which
            // gives C1 and C3.
            Assert.Equal(new[] { "C1", "C3" }, CariSqlite.GetCariListItems("", enum_CariListelemeSecenekleri.Temsilci, "", "T1", 1, CariSiralamaSekli.CariKodu, false).Select(c => c.cari_kod));
            // With the fifth argument 0, T1 is matched on the addresses instead. Only C2 has an
            // address row for T1, although its card names T2.
            Assert.Equal(new[] { "C2" }, CariSqlite.GetCariListItems("", enum_CariListelemeSecenekleri.Temsilci, "", "T1", 0, CariSiralamaSekli.CariKodu, false).Select(c => c.cari_kod));
            // Several representatives picked at once; sorted by the first title.
            Assert.Equal(new[] { "C2", "C3", "C1" }, CariSqlite.GetCariListItems("", enum_CariListelemeSecenekleri.Temsilci, "", "T1, T2", 1, CariSiralamaSekli.Unvan1, false).Select(c => c.cari_kod));
            // In active group G1 (C1, C2), the lowercase search "market" still matches "Alfa
            // Market", so C2 alone remains.
            Assert.Equal(new[] { "C2" }, CariSqlite.GetCariListItems("market", enum_CariListelemeSecenekleri.AktifGrup, "G1", "", 1, CariSiralamaSekli.CariKodu, false).Select(c => c.cari_kod));
            // Only C3 still has an undelivered order.
            Assert.Equal(new[] { "C3" }, CariSqlite.GetCariListItems("", enum_CariListelemeSecenekleri.Tum, "", "", 1, CariSiralamaSekli.CariKodu, true).Select(c => c.cari_kod));
        }

        [Fact]
        public void GetCariByCariKod_loads_only_the_representatives_addresses_and_links_contacts_to_them()
        {
            // The contacts table is created as well, because contacts are loaded and linked to
            // addresses.
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_ADRESLERI(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_YETKILILERI());
            CariStokVeritabani.Calistir(db, "INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_doviz_cinsi1) VALUES ('C1','Zeta Gida',1)");
            CariStokVeritabani.Calistir(db, "INSERT INTO CARI_HESAP_ADRESLERI (adr_cari_kod,adr_adres_no,adr_cadde,adr_il,adr_temsilci_kodu,adr_gps_enlem) VALUES ('C1',1,'Merkez Cad.','Izmir','T1',38.4),('C1',2,'Sube Sk.','Bursa','T2',40.2)");
            CariStokVeritabani.Calistir(db, "INSERT INTO CARI_HESAP_YETKILILERI (mye_Guid,mye_cari_kod,mye_adres_no,mye_isim) VALUES (randomblob(16),'C1',2,'Ayse')");

            // With the second argument true, every address of C1 is loaded whatever its
            // representative.
            Cari tum = CariSqlite.GetCariByCariKod("C1", true, "T1");
            Assert.Equal(new[] { 1, 2 }, tum.CariAdresleri.Select(a => a.adr_adres_no));
            // The contact rows only store address number 2. The loaded contact gets that address
            // object, whose display text joins street and city with " / ".
            Assert.Equal("Sube Sk. / Bursa", tum.CariYetkilileri.Single().Adres.GosterAdres);
            Assert.Equal(1, tum.cari_doviz_cinsi1);

            // With the second argument false, only the addresses whose representative is T1
            // remain, so address 2 (T2) drops out.
            Cari temsilcinin = CariSqlite.GetCariByCariKod("C1", false, "T1");
            Assert.Equal(new[] { 1 }, temsilcinin.CariAdresleri.Select(a => a.adr_adres_no));
            // Five places: the reader extension hands REAL columns over as float (38.4 comes back 38.4000015).
            Assert.Equal(38.4, temsilcinin.CariAdresleri[0].adr_gps_enlem, 5);

            // An unknown code still returns an object whose code is empty. The test dereferences
            // it directly, so it is not null.
            Assert.Equal("", CariSqlite.GetCariByCariKod("YOK", true, "").cari_kod);
        }

        [Fact]
        public void GetFaturalasmamisIrsaliyeTutari_counts_uninvoiced_sales_notes_in_the_groups_currency()
        {
            // All three rows share C1, line type 1, evrak type 1, company 0 and branch 0. Only the
            // amount, discounts, tax, currency and invoice link vary.
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_STOK_HAREKETLERI());
            string satir = "INSERT INTO STOK_HAREKETLERI (sth_Guid,sth_cari_kodu,sth_tip,sth_evraktip,sth_tutar,sth_iskonto1,sth_iskonto2,sth_iskonto3,sth_iskonto4,sth_iskonto5,sth_iskonto6,sth_vergi,sth_har_doviz_cinsi,sth_fat_uid,sth_firmano,sth_subeno,sth_stok_srm_merkezi) VALUES (randomblob(16),'C1',1,1,";
            CariStokVeritabani.Calistir(db, satir + "100,10,0,0,0,0,0,18,0,NULL,0,0,'')");
            CariStokVeritabani.Calistir(db, satir + "50,0,0,0,0,0,0,0,1,NULL,0,0,'')");
            // Already invoiced: not counted.
            CariStokVeritabani.Calistir(db, satir + "999,0,0,0,0,0,0,0,0,'F1',0,0,'')");

            // A fifth argument of 0 keeps currency-0 lines: 100 minus the 10 discount plus 18 tax
            // gives 108. The invoiced 999 line is excluded by its non-null sth_fat_uid.
            Assert.Equal(108, CariSqlite.GetFaturalasmamisIrsaliyeTutari("C1", 0, 1, 2, 0), 6);
            // Currency 1 keeps only the 50 line.
            Assert.Equal(50, CariSqlite.GetFaturalasmamisIrsaliyeTutari("C1", 0, 1, 2, 1), 6);
            // Without the fifth argument both currencies add up: 108 + 50 = 158.
            Assert.Equal(158, CariSqlite.GetFaturalasmamisIrsaliyeTutari("C1", 0, 1, 2), 6);
        }
    }

    [Collection("AppBase")]
    public class CariHesapHareketleriSqliteTests
    {
        [Fact]
        public void GetCariHesapEkstre_starts_with_the_carried_balance_and_runs_the_balance_on()
        {
            // Cash-box movements are entered with cha_cari_cins 4.
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI());
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("K1", "2025-12-31", 1, 0, 40, cins: 4));
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("K1", "2026-01-02", 2, 1, 15, cins: 4));
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("K1", "2026-01-03", 3, 0, 5, cins: 4, grup: 1));

            // The range starts on 1 January, so the 40 debit of 31 December is carried in as the
            // opening balance. Group "0" excludes the group-1 row of 3 January.
            var ekstre = CariHesapHareketleriSqlite.GetCariHesapEkstre("K1", enum_cha_cari_cins.KASA, "0", new DateTime(2026, 1, 1), new DateTime(2026, 1, 31));

            // The carried balance appears as a row with sequence -1, ahead of the real movement 2.
            Assert.Equal(new[] { -1, 2 }, ekstre.Select(e => e.cha_evrakno_sira));
            Assert.Equal(new[] { 40.0, -15.0 }, ekstre.Select(e => e.meblag));
            // The running balance starts at the carried 40 and drops by the 15 credit to 25.
            Assert.Equal(new[] { 40.0, 25.0 }, ekstre.Select(e => e.bakiye));
            // Over the whole date span and groups "0,1", all three rows count: 40 - 15 + 5 = 30.
            // This call uses the enum member kasa_hesabi, while the statement above uses KASA.
            Assert.Equal(30, CariHesapHareketleriSqlite.GetCariHesapBakiye("K1", enum_cha_cari_cins.kasa_hesabi, "0,1", new DateTime(1900, 1, 1), new DateTime(2050, 1, 1), false), 6);
        }

        [Fact]
        public void GetCariEkstre_heads_each_currency_group_and_skips_groups_without_movements()
        {
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI());
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("C1", "2025-06-01", 1, 0, 100));
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("C1", "2026-02-01", 2, 1, 60));
            // Nothing is entered for group 1, so no heading is expected for it.
            CariStokVeritabani.Calistir(db, CariStokVeritabani.Hareket("C1", "2026-02-02", 3, 0, 10, grup: 2));

            // The lambda builds each group heading from the group number, giving "Grup 0" and
            // "Grup 2".
            var ekstre = CariHesapHareketleriSqlite.GetCariEkstre("C1", -1, -1, -1, false, "", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31), g => "Grup " + g);

            Assert.Equal(new[] { "Grup 0", "Grup 2" }, ekstre.Where(e => e.BaslikMi).Select(e => e.BaslikMesaji));
            // Skip(1) passes over the "Grup 0" heading, and TakeWhile stops at the "Grup 2"
            // heading, leaving group 0's own rows.
            var grup0 = ekstre.Skip(1).TakeWhile(e => !e.BaslikMi).ToList();
            Assert.Equal(new[] { -1, 2 }, grup0.Select(e => e.cha_evrakno_sira));
            // The 2025 debit of 100 becomes the carried row, and the 60 credit of February brings
            // the balance down to 40.
            Assert.Equal(new[] { 100.0, 40.0 }, grup0.Select(e => e.Bakiye));
            // Group 2 has no carry-over, so its balance starts from zero.
            Assert.Equal(10, ekstre.Last().Bakiye, 6);
        }
    }

    [Collection("AppBase")]
    public class TemsilciSqliteTests
    {
        [Fact]
        public void GetCariRotaListItems_takes_the_addresses_of_the_days_route_in_route_order()
        {
            // A customer has one row per address. Each address carries its own representative,
            // visit day, route order and city.
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_ADRESLERI(), TabloHelperV16.Get_MikroV16_Tablo_SIPARISLER());
            CariStokVeritabani.Calistir(db, "INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1) VALUES ('C1','Bir'),('C2','Iki')");
            // Day 7 is Sunday, day 1 Monday.
            CariStokVeritabani.Calistir(db, "INSERT INTO CARI_HESAP_ADRESLERI (adr_cari_kod,adr_adres_no,adr_temsilci_kodu,adr_ziyaretgunu,adr_rota_sirasi,adr_il) VALUES ('C1',1,'T1',7,2,'A'),('C2',1,'T1',7,1,'B'),('C2',2,'T1',1,1,'C'),('C1',2,'T2',7,1,'D')");

            // 13 December 2026 falls on a Sunday, so it selects the day-7 rows.
            DateTime pazar = new DateTime(2026, 12, 13);
            // Sunday gives T1's two day-7 addresses. T2's address D and T1's Monday address C are
            // left out.
            var rota = TemsilciSqlite.GetCariRotaListItems("T1", pazar, CariSiralamaSekli.rota_sirasi, false);

            // Sorting by rota_sirasi puts C2 (route order 1) before C1 (route order 2).
            Assert.Equal(new[] { "C2", "C1" }, rota.Select(r => r.cari_kod));
            Assert.Equal(new[] { "B", "A" }, rota.Select(r => r.CariAdres.adr_il));
            // The Monday after picks only C2's address 2 (day 1). Each result carries the address
            // that matched.
            Assert.Equal(new[] { "C" }, TemsilciSqlite.GetCariRotaListItems("T1", pazar.AddDays(1), CariSiralamaSekli.CariKodu, false).Select(r => r.CariAdres.adr_il));
        }
    }

    [Collection("AppBase")]
    public class ZiyaretSqliteTests
    {
        [Fact]
        public void A_finished_visit_is_queued_for_the_service_and_marks_the_address_visited_that_day()
        {
            // Only the visits table is created in the company database. The queue lives in a
            // separate offline.db.
            CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo__ZIYARET_HAREKETLERI());
            var ziyaret = new Ziyaret { zyrt_Temsilci_Kodu = "T1", zyrt_Cari_Kodu = "C1", zyrt_Cari_Adres_No = 2, zyrt_Tarihi = new DateTime(2026, 3, 2, 14, 30, 0), zyrt_Temsilci_Ozel_07_Metin = "raf dolu" };
            // The photo bytes are set separately so the round trip below can check that binary
            // content survives.
            ziyaret.zyrt_Temsilci_Ozel_02_Fotograf = new byte[] { 1, 2, 3 };

            // offline.db is put in the same temp folder that Ac assigned to AppBase, on its own
            // connection.
            using (var offline = new SqliteConnection("Data Source=" + Path.Combine(AppBase.DbPath, "offline.db")))
            {
                offline.Open();
                // ZiyaretBitir reports success. The queued record's type is Ziyaret, and its Evrak
                // bytes hold the serialized visit.
                Assert.True(ZiyaretSqlite.ZiyaretBitir(offline, ziyaret));

                var kayit = OfflineEvrakSqlite.GetOfflineEvraklarV2(offline).Single();
                Assert.Equal(enum_AndroidAktarimTipi.Ziyaret, kayit.Tipi);
                Ziyaret okunan = Ziyaret.ReadFromStream(new MemoryStream(kayit.Evrak));
                // The object built above never set zyrt_Tamamlandi, so the true flag read back
                // comes from ZiyaretBitir.
                Assert.True(okunan.zyrt_Tamamlandi);
                Assert.Equal("raf dolu", okunan.zyrt_Temsilci_Ozel_07_Metin);
                Assert.Equal(new byte[] { 1, 2, 3 }, okunan.zyrt_Temsilci_Ozel_02_Fotograf);
            }

            // GetZiyaretEdilmisMi reads the company database, not offline.db, so the visit is
            // expected to be recorded there too. Asking at 9:00 about a 14:30 visit still finds
            // it, so the match is by day.
            Assert.True(CariSqlite.GetZiyaretEdilmisMi("T1", "C1", 2, new DateTime(2026, 3, 2, 9, 0, 0)));
            // The same customer on the same day with address 1 is not visited; only address 2 was.
            Assert.False(CariSqlite.GetZiyaretEdilmisMi("T1", "C1", 1, new DateTime(2026, 3, 2)));
            // The next day does not count as visited.
            Assert.False(CariSqlite.GetZiyaretEdilmisMi("T1", "C1", 2, new DateTime(2026, 3, 3)));
        }
    }

    [Collection("AppBase")]
    public class TemsilciGunlukRaporTests
    {
        [Fact]
        public void The_daily_report_sums_each_representatives_customers_by_payment_kind_within_the_dates()
        {
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI(), TabloHelperV16.Get_MikroV16_Tablo_SIPARISLER());
            // C1 belongs to T1 and C2 to T2. Only T1 is added to the report, so C2's figures never
            // appear.
            CariStokVeritabani.Calistir(db, "INSERT INTO CARI_HESAPLAR (cari_kod,cari_temsilci_kodu) VALUES ('C1','T1'),('C2','T2')");
            string sip = "INSERT INTO SIPARISLER (sip_Guid,sip_musteri_kod,sip_tip,sip_cins,sip_evrakno_seri,sip_evrakno_sira,sip_tarih,sip_tutar,sip_iskonto_1,sip_iskonto_2,sip_iskonto_3,sip_iskonto_4,sip_iskonto_5,sip_iskonto_6,sip_vergi) VALUES (randomblob(16),";
            // Two lines of one order, a proforma, another representative's order and one of the day before.
            CariStokVeritabani.Calistir(db, sip + "'C1',0,0,'S',1,'2026-03-02 10:00:00',100,10,0,0,0,0,0,18)");
            CariStokVeritabani.Calistir(db, sip + "'C1',0,0,'S',1,'2026-03-02 10:00:00',50,0,0,0,0,0,0,9)");
            // The line with sip_cins 1 and series P goes to the proforma total, 40, not to the
            // order total.
            CariStokVeritabani.Calistir(db, sip + "'C1',0,1,'P',7,'2026-03-02 11:00:00',40,0,0,0,0,0,0,0)");
            CariStokVeritabani.Calistir(db, sip + "'C2',0,0,'S',2,'2026-03-02 12:00:00',999,0,0,0,0,0,0,0)");
            // The 1 March order falls before the start date and is left out.
            CariStokVeritabani.Calistir(db, sip + "'C1',0,0,'S',3,'2026-03-01 12:00:00',999,0,0,0,0,0,0,0)");
            string cha = "INSERT INTO CARI_HESAP_HAREKETLERI (cha_cari_cins,cha_kod,cha_tarihi,cha_evrakno_seri,cha_evrakno_sira,cha_evrak_tip,cha_cinsi,cha_tip,cha_meblag) VALUES (0,";
            // Receipt T-1 holds a cash line (cha_cinsi 0, 30) and a cheque line (cha_cinsi 1, 20).
            // Both are credits with evrak type 0.
            CariStokVeritabani.Calistir(db, cha + "'C1','2026-03-02 00:00:00','T',1,0,0,1,30)");
            CariStokVeritabani.Calistir(db, cha + "'C1','2026-03-02 00:00:00','T',1,0,1,1,20)");
            // Evrak type 2, kind 6, debit 200 is expected in the sales-invoice total.
            CariStokVeritabani.Calistir(db, cha + "'C1','2026-03-02 00:00:00','F',5,2,6,0,200)");

            // Start and end are the same date, yet rows timed at 10:00 to 12:00 that day are
            // counted.
            var rapor = new TemsilciGunlukRapor { Baslangic_tarihi = new DateTime(2026, 3, 2), Bitis_tarihi = new DateTime(2026, 3, 2) };
            rapor.Temsilciler.Add(new Fenvelia.Mikro.CariHesaplar.CariPersoneller.CariPersonel { cari_per_kod = "T1", cari_per_adi = "Ali" });
            TemsilciGunlukRapor sonuc = null;
            var task = new TemsilciGunlukRaporTask();
            task.OnTemsilciGunlukRaporBitti += (s, r) => sonuc = r;
            // sonuc is read right after Baslat, so the finished event must already have been
            // raised by then.
            task.Baslat(rapor);

            // One row per representative in Temsilciler, here T1 alone.
            var satir = sonuc.Satirlar.Single();
            Assert.Equal(167, satir.Siparis_toplami, 6);
            Assert.Equal(1, satir.Siparis_adeti);
            Assert.Equal(40, satir.Proforma_siparis_toplami, 6);
            Assert.Equal(200, satir.Satis_faturasi_toplami, 6);
            Assert.Equal(30, satir.Nakit_tahsilat_toplami, 6);
            Assert.Equal(20, satir.Cek_tahsilat_toplami, 6);
            // One receipt holding two payment lines.
            Assert.Equal(50, satir.Tahsilat_genel_toplami, 6);
            Assert.Equal(1, satir.Tahsilat_genel_adeti);
        }
    }

    [Collection("AppBase")]
    public class StokSqliteTests
    {
        /// <summary>
        /// The helper builds a stock movement insert. tip is the movement type, giris/cikis are the
        /// entering and leaving depot numbers, and every row is marked normal (sth_normal_iade 0).
        /// </summary>
        private static string Hareket(string stok, int tip, int giris, int cikis, double miktar, string parti = "", int lot = 0)
        {
            // Values are joined straight into the SQL. Codes are quoted, numbers are not.
            return "INSERT INTO STOK_HAREKETLERI (sth_Guid,sth_stok_kod,sth_tip,sth_giris_depo_no,sth_cikis_depo_no,sth_miktar,sth_parti_kodu,sth_lot_no,sth_normal_iade) VALUES (randomblob(16),'" +
                stok + "'," + tip + "," + giris + "," + cikis + "," + miktar + ",'" + parti + "'," + lot + ",0)";
        }

        [Fact]
        public void GetDepoMiktar_adds_what_enters_a_depot_and_takes_what_leaves_it()
        {
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_STOK_HAREKETLERI(), TabloHelperV16.Get_MikroV16_Tablo_STOK_HAREKETLERI_OZET());
            // A type-0 entry of 10 into depot 1 and a type-1 exit of 3 from depot 1 both use party
            // P1, lot 1.
            CariStokVeritabani.Calistir(db, Hareket("S1", 0, 1, 0, 10, "P1", 1));
            CariStokVeritabani.Calistir(db, Hareket("S1", 1, 0, 1, 3, "P1", 1));
            // A transfer of 4 from depot 1 to depot 2.
            CariStokVeritabani.Calistir(db, Hareket("S1", 2, 2, 1, 4, "P2", 1));
            // The summary row for depot 1 gives 20 + 1 entries and 5 + 0 exits. It is used only
            // when the third argument is true.
            CariStokVeritabani.Calistir(db, "INSERT INTO STOK_HAREKETLERI_OZET (sho_RECno,sho_StokKodu,sho_Depo,sho_GirisNormal,sho_GirisIade,sho_CikisNormal,sho_CikisIade) VALUES (1,'S1',1,20,1,5,0)");

            // Depot 1 gets 10 in, 3 out and 4 transferred away: 10 - 3 - 4 = 3.
            Assert.Equal(3, StokSqlite.GetDepoMiktar("S1", 1, false), 6);
            // Depot 2 holds only the 4 that was transferred in.
            Assert.Equal(4, StokSqlite.GetDepoMiktar("S1", 2, false), 6);
            // All depots: the transfer cancels out.
            Assert.Equal(7, StokSqlite.GetDepoMiktar("S1", 0, false), 6);
            // With the third argument true the figure comes from the summary alone, 20 + 1 - 5 - 0
            // = 16. The movements are not added; adding them would give 19.
            Assert.Equal(16, StokSqlite.GetDepoMiktar("S1", 1, true), 6);
            // Only P1 lot 1 rows in depot 1 count: 10 - 3 = 7. The transfer was P2.
            Assert.Equal(7, StokSqlite.GetDepoMiktarPartiLot("S1", 1, "P1", 1), 6);
            // A stock with no movements gives 0.
            Assert.Equal(0, StokSqlite.GetDepoMiktar("YOK", 1, false));
        }

        [Fact]
        public void GetFiyatFromFiyatListesi_prefers_the_depots_price_converts_units_and_takes_the_tax_out()
        {
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_STOK_SATIS_FIYAT_LISTELERI());
            // List 1 has a general row for depot 0 at 100 in currency 0, and a row for depot 5 at
            // 90 in currency 1.
            CariStokVeritabani.Calistir(db, "INSERT INTO STOK_SATIS_FIYAT_LISTELERI (sfiyat_stokkod,sfiyat_listesirano,sfiyat_deposirano,sfiyat_odemeplan,sfiyat_birim_pntr,sfiyat_fiyati,sfiyat_doviz) VALUES ('S1',1,0,0,1,100,0),('S1',1,5,0,1,90,1)");
            // The tax list entries are 0 % and 20 %. The tax-removal call below divides by 1.2.
            var vergiler = new System.Collections.Generic.List<VergiTanimi> { new VergiTanimi { Yuzde = 0 }, new VergiTanimi { Yuzde = 20 } };
            var stok = new Stok { sto_kod = "S1", sto_birim2_katsayi = -12 };

            // The seventh argument is 3; no row exists for depot 3, so the depot-0 row supplies
            // 100.
            var genel = StokSqlite.GetFiyatFromFiyatListesi(stok, 1, 1, false, 1, "", 3, 0, vergiler);
            Assert.Equal(100, genel.FiyatBrut, 6);
            Assert.Equal(enum_Fiyat_Kaynagi.FiyatListesi, genel.FiyatKaynagi);

            // Depot 5 has its own row, so 90 and its currency 1 win over the general 100.
            var depoya_ozel = StokSqlite.GetFiyatFromFiyatListesi(stok, 1, 1, false, 1, "", 5, 0, vergiler);
            Assert.Equal(90, depoya_ozel.FiyatBrut, 6);
            Assert.Equal(1, depoya_ozel.DovizCinsi);

            // A box of 12 priced from the unit price, then the 20 % tax taken out of the tax-inclusive list.
            Assert.Equal(1000, StokSqlite.GetFiyatFromFiyatListesi(stok, 1, 1, true, 2, "", 3, 0, vergiler).FiyatBrut, 6);

            // Changing the third argument from 1 to 2 matches no row. The price is 0 and its
            // source is Tanimsiz.
            var yok = StokSqlite.GetFiyatFromFiyatListesi(stok, 1, 2, false, 1, "", 3, 0, vergiler);
            Assert.Equal(0, yok.FiyatBrut);
            Assert.Equal(enum_Fiyat_Kaynagi.Tanimsiz, yok.FiyatKaynagi);
        }

        [Fact]
        public void GetFiyatFromMultiSource_falls_through_to_the_first_source_that_has_a_price()
        {
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_STOK_SATIS_FIYAT_LISTELERI(), TabloHelperV16.Get_MikroV16_Tablo_STOK_HAREKETLERI());
            // The two sales of S1: C1 bought 4 for 100 on 1 January, and C2 bought 2 for 70 on 1
            // February.
            CariStokVeritabani.Calistir(db, "INSERT INTO STOK_HAREKETLERI (sth_Guid,sth_stok_kod,sth_cari_kodu,sth_tip,sth_normal_iade,sth_miktar,sth_tutar,sth_tarih,sth_evrakno_sira,sth_har_doviz_cinsi) VALUES (randomblob(16),'S1','C1',1,0,4,100,'2026-01-01 00:00:00',1,0),(randomblob(16),'S1','C2',1,0,2,70,'2026-02-01 00:00:00',2,0)");
            // The parser trims the space before 3, drops "x" and the second 3, and maps 2, 3 and 4
            // to the three sources asserted next.
            var kaynaklar = FiyatUtility.GetFiyatKaynaklariList("2, 3,x,4,3");
            Assert.Equal(new[] { enum_Fiyat_Kaynagi.FiyatListesi, enum_Fiyat_Kaynagi.CariyeSonSatisFiyati, enum_Fiyat_Kaynagi.GenelSonSatisFiyati }, kaynaklar);

            // No price list rows exist, so FiyatListesi yields nothing. C1's own last sale gives
            // 100 / 4 = 25.
            var fiyat = StokSqlite.GetFiyatFromMultiSource(new Stok { sto_kod = "S1" }, 0, 1, false, "C1", 1, "", "", 1, DateTime.Today, kaynaklar, null, 0);
            Assert.Equal(enum_Fiyat_Kaynagi.CariyeSonSatisFiyati, fiyat.FiyatKaynagi);
            Assert.Equal(25, fiyat.FiyatBrut, 6);

            // C9 has never bought S1, so the general last sale applies. The newer February sale
            // gives 70 / 2 = 35.
            var yeni_cari = StokSqlite.GetFiyatFromMultiSource(new Stok { sto_kod = "S1" }, 0, 1, false, "C9", 1, "", "", 1, DateTime.Today, kaynaklar, null, 0);
            Assert.Equal(enum_Fiyat_Kaynagi.GenelSonSatisFiyati, yeni_cari.FiyatKaynagi);
            Assert.Equal(35, yeni_cari.FiyatBrut, 6);
        }

        [Fact]
        public void GetStokListItemsWithFullText_needs_every_word_and_can_search_barcodes()
        {
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_STOKLAR(), TabloHelperV16.Get_MikroV16_Tablo_BARKOD_TANIMLARI());
            // Each stock has a wholesale tax pointer (sto_toptan_vergi_yeni) and a retail one
            // (sto_perakende_vergi_yeni).
            CariStokVeritabani.Calistir(db, "INSERT INTO STOKLAR (sto_kod,sto_isim,sto_anagrup_kod,sto_toptan_vergi_yeni,sto_perakende_vergi_yeni) VALUES ('S1','Beyaz Peynir 500g','SUT',2,3),('S2','Beyaz Ekmek','FIRIN',1,1),('S3','Ayran Peyniri','SUT',2,3)");
            CariStokVeritabani.Calistir(db, "INSERT INTO BARKOD_TANIMLARI (bar_kodu,bar_stokkodu,bar_birimpntr) VALUES ('8690001','S3',1)");

            // Both words must appear, in any order. S2 lacks "peynir" and S3 lacks "beyaz", so
            // only S1 is left.
            var liste = StokSqlite.GetStokListItemsWithFullText("peynir beyaz", enum_StokListelemeSecenekleri.Tum_Stoklar, "", "", enum_StokListelemeWebSayfasinaGonderilecek.Hepsi, false, enum_StokSiralamaSekli.stok_kodu, enum_GenelEvrakTipleri.SatisFaturasi, enum_toptan_perakende.Perakende, false, "");
            Assert.Equal(new[] { "S1" }, liste.Select(s => s.sto_kod));
            // The retail choice passed above gives S1 its retail tax pointer, 3, not the wholesale
            // 2.
            Assert.Equal(3, liste[0].vergi_pntr);

            // With the sixth argument true, the text is also matched against barcodes, and 8690001
            // leads to S3.
            Assert.Equal(new[] { "S3" }, StokSqlite.GetStokListItems("8690001", enum_StokListelemeSecenekleri.Tum_Stoklar, "", "", enum_StokListelemeWebSayfasinaGonderilecek.Hepsi, true, enum_StokSiralamaSekli.stok_kodu, enum_GenelEvrakTipleri.SatisFaturasi, enum_toptan_perakende.Toptan, false, "").Select(s => s.sto_kod));
            // With barcode search off, no name or code contains 8690001, so nothing is found.
            Assert.Empty(StokSqlite.GetStokListItems("8690001", enum_StokListelemeSecenekleri.Tum_Stoklar, "", "", enum_StokListelemeWebSayfasinaGonderilecek.Hepsi, false, enum_StokSiralamaSekli.stok_kodu, enum_GenelEvrakTipleri.SatisFaturasi, enum_toptan_perakende.Toptan, false, ""));
            // Main group SUT holds S1 and S3. Sorting by name puts "Ayran Peyniri" before "Beyaz
            // Peynir 500g".
            Assert.Equal(new[] { "S3", "S1" }, StokSqlite.GetStokListItems("", enum_StokListelemeSecenekleri.Ana_Gruplara_Gore, "SUT", "", enum_StokListelemeWebSayfasinaGonderilecek.Hepsi, false, enum_StokSiralamaSekli.stok_ismi, enum_GenelEvrakTipleri.SatisFaturasi, enum_toptan_perakende.Toptan, false, "").Select(s => s.sto_kod));
        }
    }

    [Collection("AppBase")]
    public class KurSqliteTests
    {
        [Fact]
        public void GetKur_takes_the_latest_rate_of_the_price_number_and_one_for_the_main_currency()
        {
            var db = CariStokVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_DOVIZ_KURLARI());
            // Currency 1 has rates on two days; the newer day leaves its second rate at 0.
            CariStokVeritabani.Calistir(db, "INSERT INTO DOVIZ_KURLARI (dov_no,dov_tarih,dov_fiyat1,dov_fiyat2) VALUES (1,'2026-01-01 00:00:00',30,31),(1,'2026-02-01 00:00:00',32,0)");

            // Rate number "1" takes the newest day's first rate, 32.
            Assert.Equal(32, KurSqlite.GetKur(1, "1").dov_fiyat, 6);
            // The newest day has no second rate, so the one before it is used.
            Assert.Equal(31, KurSqlite.GetKur(1, "2").dov_fiyat, 6);
            // Currency 0 gets a rate of 1 without any row.
            Assert.Equal(1, KurSqlite.GetKur(0, "1").dov_fiyat, 6);
            // Currency 7 has no rows at all and also gets 1.
            Assert.Equal(1, KurSqlite.GetKur(7, "1").dov_fiyat, 6);
        }
    }

    public class FiyatTanimlamasiTests
    {
        [Fact]
        public void Discounts_cascade_on_the_running_subtotal_and_expenses_come_on_top()
        {
            // The price is per unit and Miktar is the unit count, which the whole-amount discount
            // below is spread over.
            var fiyat = new FiyatTanimlamasi { FiyatBrut = 200, Miktar = 4 };
            fiyat.Iskonto_1_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde;
            fiyat.Iskonto_1_YuzdeVeyaMiktar = 10;
            fiyat.Iskonto_2_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.AraToplamdanYuzde;
            fiyat.Iskonto_2_YuzdeVeyaMiktar = 10;
            // ToplamTutar treats 8 as an amount for the whole line. Spread over 4 units it is 2
            // per unit, so 20 + 18 + 2 = 40.
            fiyat.Iskonto_3_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.ToplamTutar;
            fiyat.Iskonto_3_YuzdeVeyaMiktar = 8;
            // BirimTutar adds 5 per unit, so the net with expenses is 200 - 40 + 5 = 165.
            fiyat.Masraf_1_UygulamaSekli = (int)enum_IskontoMasrafUygulamaSekli.BirimTutar;
            fiyat.Masraf_1_YuzdeVeyaMiktar = 5;

            // 20 of the gross, 18 of the 180 left, 8 over 4 units: 40 off, 5 on.
            Assert.Equal(40, fiyat.IskontoTutariToplam, 6);
            Assert.Equal(165, fiyat.FiyatNetMasrafli, 6);
        }
    }

    public class StokVeBedenKayitTests
    {
        [Fact]
        public void A_size_number_holds_colour_and_size_and_a_stock_copies_with_its_basket_details()
        {
            // With BdnHar_HarGor 3, size number 41 is expected to read as colour 2 and size
            // position 1.
            var renk_beden = new BEDEN_HAREKETLERI { BdnHar_BedenNo = 41, BdnHar_HarGor = 3 };
            Assert.Equal(2, renk_beden.RenkNo);
            Assert.Equal(1, renk_beden.BedenSirasi);
            // With BdnHar_HarGor left at its default, 40 reads as size position 40.
            Assert.Equal(40, new BEDEN_HAREKETLERI { BdnHar_BedenNo = 40 }.BedenSirasi);

            var stok = new Stok { sto_kod = "S1", sto_birim2_katsayi = 12, sto_bedenli_takip = true };
            stok.ekleme_bilgileri.Miktar = 5;
            stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = 9.5;
            stok.ekleme_bilgileri.BirimFiyat.Kur.dov_fiyat = 31.2;
            stok.ekleme_bilgileri.renk_beden_hareketleri.Add(renk_beden);
            stok.ekleme_bilgileri.serino_tanimlari.Add(new STOK_SERINO_TANIMLARI { chz_serino = "SN-1" });

            // The copy is written to a byte array and read back. The checks cover the stock fields
            // and the nested basket details: quantity, exchange rate, size rows and serial
            // numbers.
            Stok kopya = Stok.ReadFromByteArray(Stok.WriteToByteArray(stok, 999));

            Assert.Equal("S1", kopya.sto_kod);
            Assert.True(kopya.sto_bedenli_takip);
            Assert.Equal(12, kopya.sto_birim2_katsayi);
            Assert.Equal(5, kopya.ekleme_bilgileri.Miktar);
            Assert.Equal(31.2, kopya.ekleme_bilgileri.BirimFiyat.Kur.dov_fiyat);
            Assert.Equal(41, kopya.ekleme_bilgileri.renk_beden_hareketleri.Single().BdnHar_BedenNo);
            Assert.Equal("SN-1", kopya.ekleme_bilgileri.serino_tanimlari.Single().chz_serino);
            // The copy gets its own basket object, so changing one stock's basket cannot change
            // the other's.
            Assert.NotSame(stok.ekleme_bilgileri, kopya.ekleme_bilgileri);
        }
    }
}
