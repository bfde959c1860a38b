/*
 * Tests for the SQLite readers of cash boxes, banks, expense accounts, projects, branches and the
 * offline transfer queue. EvrakTestVeritabani.Ac points AppBase at a new temporary folder, opens
 * its connection and creates only the tables passed in. Calistir then seeds rows through that
 * connection. The readers take no connection, so they read whatever database AppBase was last
 * pointed at, which is why Ac must run before them. The offline test is different: it opens its
 * own connection on a separate temporary file and passes it to each call.
 */
using System;
using System.IO;
using System.Linq;
using Fenvelia.Mikro.Bankalar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Kasalar;
using Fenvelia.Mikro.Masraflar;
using Fenvelia.Mikro.Projeler;
using Fenvelia.Mikro.Subeler;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// A fresh company database under a temporary DbPath, its tables made by the code's own
    /// TabloHelperV16 schemas, as AppBase opens it. AppBase is static, so the classes that use it
    /// share one xunit collection and never run side by side.
    /// </summary>
    public static class EvrakTestVeritabani
    {
        public static SqliteConnection Ac(params TabloV16[] tablolar)
        {
            // A new GUID on each call gives every test an empty folder, so rows from an earlier
            // test never leak in.
            string klasor = Path.Combine(Path.GetTempPath(), "fenvelia-evrak-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(klasor);
            // These are set before InitDbConnectionSync so that the connection it prepares opens
            // firma.db in this new folder.
            AppBase.DbPath = klasor;
            AppBase._MikroDBName = "firma.db";
            AppBase.InitDbConnectionSync();
            SqliteConnection baglanti = AppBase.GetDbConnectionSync();
            // Only the listed tables exist, so a reader that touches any other table finds none.
            foreach (TabloV16 tablo in tablolar)
                tablo.TabloOlustur(baglanti);
            return baglanti;
        }

        /// <summary>
        /// Parameters are (name, value) pairs whose names carry the @ as in the SQL. With no pairs
        /// the statement runs as written, as the multi-row INSERTs below do.
        /// </summary>
        public static void Calistir(SqliteConnection baglanti, string sql, params (string, object)[] parametreler)
        {
            using (var command = baglanti.CreateCommand())
            {
                command.CommandText = sql;
                foreach (var (isim, deger) in parametreler)
                    command.Parameters.AddWithValue(isim, deger);
                command.ExecuteNonQuery();
            }
        }
    }

    [Collection("AppBase")]
    public class KasaSqliteTests
    {
        [Fact]
        public void GetKasaGenelList_filters_by_type_company_and_code_list()
        {
            var db = EvrakTestVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_KASALAR());
            // The seed is K1, a type-0 box of company 0; K2, a type-1 box of company 0; and K3, a
            // type-0 box of company 1.
            foreach (var (kod, tip, firma) in new[] { ("K1", 0, 0), ("K2", 1, 0), ("K3", 0, 1) })
                EvrakTestVeritabani.Calistir(db, "INSERT INTO KASALAR (kas_kod,kas_isim,kas_tip,kas_doviz_cinsi,kas_firma_no) VALUES (@k,@k,@t,0,@f)", ("@k", kod), ("@t", tip), ("@f", firma));

            // NakitKasasi with company -1 keeps the type-0 boxes K1 and K3 from both companies, so
            // -1 drops the company filter. Hepsi with company 0 keeps K1 and K2.
            Assert.Equal(new[] { "K1", "K3" }, KasaSqlite.GetKasaGenelList(enum_kas_tip.NakitKasasi, -1, "").Select(k => k.kas_kod));
            Assert.Equal(new[] { "K1", "K2" }, KasaSqlite.GetKasaGenelList(enum_kas_tip.Hepsi, 0, "").Select(k => k.kas_kod));
            // Spaces around the codes of the parameter list do not hide a box.
            Assert.Equal(new[] { "K2", "K3" }, KasaSqlite.GetKasaGenelList(enum_kas_tip.Hepsi, -1, "K2, K3").Select(k => k.kas_kod));
            // An unknown code gives an empty box, never null.
            Assert.Equal("", KasaSqlite.GetKasa("YOK").kas_kod);
        }
    }

    [Collection("AppBase")]
    public class BankaSqliteTests
    {
        [Fact]
        public void GetBankaGenelList_filters_by_currency_and_cheque_branches_by_bank_and_city()
        {
            var db = EvrakTestVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_BANKALAR(), TabloHelperV16.Get_MikroV16_Tablo_TCMB_BANKA_SUBELERI());
            EvrakTestVeritabani.Calistir(db, "INSERT INTO BANKALAR (ban_kod,ban_ismi,ban_sube,ban_doviz_cinsi,ban_firma_no) VALUES ('B-TL','Banka TL','Merkez',0,0),('B-USD','Banka USD','Merkez',1,0)");
            EvrakTestVeritabani.Calistir(db, "INSERT INTO TCMB_BANKA_SUBELERI (tcmb_banka_kodu,tcmb_banka_adi,tcmb_il_kodu,tcmb_il_adi,tcmb_sube_kodu,tcmb_sube_adi) VALUES ('10','Ziraat','34','Istanbul','001','Kadikoy'),('10','Ziraat','06','Ankara','002','Ulus'),('12','Halk','34','Istanbul','003','Besiktas')");

            // Currency 1 keeps only B-USD. Passing -1 for both filters keeps both banks.
            Assert.Equal(new[] { "B-USD" }, BankaSqlite.GetBankaGenelList(-1, 1, "").Select(b => b.ban_kod));
            Assert.Equal(2, BankaSqlite.GetBankaGenelList(-1, -1, "").Count);
            // Ziraat has two branch rows, yet each bank code is listed once: 10 and 12.
            Assert.Equal(new[] { "10", "12" }, BankaSqlite.GetYerelBankaGenelList().Select(g => g.Kod));
            // Bank 10 in city 34 leaves only branch 001; its Ankara branch 002 drops out.
            Assert.Equal(new[] { "001" }, BankaSqlite.GetYerelBankaSubeGenelList("10", "34").Select(g => g.Kod));
            Assert.Equal("Ankara", BankaSqlite.GetBankaSehirIsmi("06"));
            // An unknown city code gives an empty string rather than null.
            Assert.Equal("", BankaSqlite.GetBankaSehirIsmi("99"));
        }
    }

    [Collection("AppBase")]
    public class MasrafVeProjeSqliteTests
    {
        [Fact]
        public void GetMasrafGenelList_keeps_only_the_listed_groups_and_empty_filters_keep_all()
        {
            var db = EvrakTestVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_HIZMET_HESAPLARI());
            EvrakTestVeritabani.Calistir(db, "INSERT INTO HIZMET_HESAPLARI (hiz_kod,hiz_isim,hiz_tip,hiz_sinif_kodu,hiz_grup_kodu) VALUES ('M1','Yakit','1','S','G1'),('M2','Yemek','1','S','G2'),('M3','Kira','2','S','G1')");

            // Empty filters keep all three accounts. Group G1 keeps M1 and M3, and adding type "1"
            // leaves only M1, since M3 is type 2.
            Assert.Equal(3, MasrafSqlite.GetMasrafGenelList("", "", "").Count);
            Assert.Equal(new[] { "M1", "M3" }, MasrafSqlite.GetMasrafGenelList("", "", "G1").Select(g => g.Kod));
            Assert.Equal(new[] { "M1" }, MasrafSqlite.GetMasrafGenelList("1", "", "G1").Select(g => g.Kod));
        }

        [Fact]
        public void GetProjeGenelList_limits_to_the_customer_only_when_asked()
        {
            var db = EvrakTestVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_PROJELER());
            EvrakTestVeritabani.Calistir(db, "INSERT INTO PROJELER (pro_kodu,pro_adi,pro_musterikodu) VALUES ('P1','Depo insaati','C1'),('P2','Magaza','C2')");

            // With the flag false, customer C1 is ignored and both projects come back. The first
            // argument "Magaza" matches P2 by its name.
            Assert.Equal(2, ProjeSqlite.GetProjeGenelList("", "C1", false).Count);
            Assert.Equal(new[] { "P1" }, ProjeSqlite.GetProjeGenelList("", "C1", true).Select(g => g.Kod));
            Assert.Equal(new[] { "P2" }, ProjeSqlite.GetProjeGenelList("Magaza", "", false).Select(g => g.Kod));
        }

        [Fact]
        public void GetSube_of_an_unknown_number_keeps_the_number_and_no_name()
        {
            var db = EvrakTestVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_SUBELER());
            EvrakTestVeritabani.Calistir(db, "INSERT INTO SUBELER (Sube_no,Sube_adi) VALUES (0,'Merkez')");

            Assert.Equal("Merkez", SubeSqlite.GetSube(0).Sube_adi);
            // Branch 7 has no row, yet the returned Sube still carries 7, with an empty name.
            Sube yok = SubeSqlite.GetSube(7);
            Assert.Equal(7, yok.Sube_no);
            Assert.Equal("", yok.Sube_adi);
        }
    }

    [Collection("AppBase")]
    public class OfflineEvrakSqliteTests
    {
        [Fact]
        public void Offline_queue_keeps_records_filters_by_state_and_age_and_deletes()
        {
            // The queue lives in its own file, behind a connection opened here, not AppBase's.
            string yol = Path.Combine(Path.GetTempPath(), "fenvelia-offline-" + Guid.NewGuid().ToString("N") + ".db");
            using (var baglanti = new SqliteConnection("Data Source=" + yol))
            {
                baglanti.Open();
                OfflineEvrakSqlite.OfflineTabloOlusturV2(baglanti);

                var yeni = new OfflineEvrakV2 { Tipi = enum_AndroidAktarimTipi.Evrak, AktarimDurumu = enum_EvrakAktarimDurumu.Aktarilacak, Evrak = new byte[] { 1, 2, 3 } };
                // eski is dated 30 days back, outside the 15-day window used below, and carries no
                // payload.
                var eski = new OfflineEvrakV2 { Tipi = enum_AndroidAktarimTipi.Ziyaret, AktarimDurumu = enum_EvrakAktarimDurumu.Aktarilacak, KayitTarihi = DateTime.Today.AddDays(-30) };
                Assert.True(OfflineEvrakSqlite.EvrakOfflineKaydetV2(baglanti, yeni));
                Assert.True(OfflineEvrakSqlite.EvrakOfflineKaydetV2(baglanti, eski));
                // Saving fills OfflineRECno on each object passed in, and the two numbers differ.
                Assert.NotEqual(yeni.OfflineRECno, eski.OfflineRECno);

                // The last 15 days hold only the new record; without the date filter both show,
                // newest first.
                Assert.Equal(new[] { yeni.OfflineRECno }, OfflineEvrakSqlite.GetOfflineEvraklarV2(baglanti, enum_EvrakAktarimDurumu.Hepsi, true, -15).Select(o => o.OfflineRECno));
                // With the default arguments eski, saved second, is listed first.
                Assert.Equal(new[] { eski.OfflineRECno, yeni.OfflineRECno }, OfflineEvrakSqlite.GetOfflineEvraklarV2(baglanti).Select(o => o.OfflineRECno));

                // Marking yeni Aktarildi and updating it takes it out of the Aktarilacak filter,
                // while its payload bytes survive the update.
                yeni.AktarimDurumu = enum_EvrakAktarimDurumu.Aktarildi;
                Assert.True(OfflineEvrakSqlite.EvrakOfflineGuncelleV2(baglanti, yeni));
                Assert.Equal(new[] { eski.OfflineRECno }, OfflineEvrakSqlite.GetOfflineEvraklarV2(baglanti, enum_EvrakAktarimDurumu.Aktarilacak).Select(o => o.OfflineRECno));
                Assert.Equal(new byte[] { 1, 2, 3 }, OfflineEvrakSqlite.GetOfflineEvrakV2(baglanti, yeni.OfflineRECno).Evrak);

                Assert.True(OfflineEvrakSqlite.EvrakOfflineSil(baglanti, eski.OfflineRECno));
                // A lookup after deletion returns an object whose OfflineRECno is 0 rather than
                // null.
                Assert.Equal(0, OfflineEvrakSqlite.GetOfflineEvrakV2(baglanti, eski.OfflineRECno).OfflineRECno);
            }
        }
    }
}
