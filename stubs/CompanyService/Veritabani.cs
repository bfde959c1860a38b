// Stands in for the company's Mikro SQL server: one SQLite file for the service and one per Mikro database, built anew from seed/ at start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Data.Sqlite;

namespace CompanyService
{
    public class Veritabani
    {
        public string DataFolder { get; }
        public string SeedFolder { get; }
        public int Version { get; }

        public Veritabani(string seedFolder, string dataFolder, int version)
        {
            SeedFolder = seedFolder;
            DataFolder = dataFolder;
            Version = version;
        }

        public string ServisDosyasi => Path.Combine(DataFolder, "servis.sqlite");

        public string FotoKlasoru => Path.Combine(SeedFolder, "foto");

        public string FormKlasoru => Path.Combine(SeedFolder, "formlar");

        /// <summary>
        /// Deletes the data files of an earlier run and builds them from the seed: servis.sql into servis.sqlite, then
        /// mikro_tablolar.sql and DBNAME.sql into DBNAME.sqlite for every Mikro database of every company.
        /// </summary>
        public void Kur()
        {
            Directory.CreateDirectory(DataFolder);
            foreach (string eski in Directory.GetFiles(DataFolder, "*.sqlite"))
                File.Delete(eski);

            SqlCalistir(ServisDosyasi, File.ReadAllText(Path.Combine(SeedFolder, "servis.sql")));

            string tablolar = File.ReadAllText(Path.Combine(SeedFolder, "mikro_tablolar.sql"));
            using var servis = Ac(ServisDosyasi);
            using var cmd = servis.CreateCommand();
            cmd.CommandText = "SELECT mikro_db_adlari FROM SERVIS_FIRMALARI";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                foreach (string db in r.GetString(0).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    string veri = Path.Combine(SeedFolder, db + ".sql");
                    SqlCalistir(MikroDosyasi(db), tablolar + "\n" + (File.Exists(veri) ? File.ReadAllText(veri) : ""));
                    KullanicilariYaz(servis, MikroDosyasi(db));
                }
            }
        }

        /// <summary>
        /// The database's KULLANICILAR (kullanici_adi, sifre): the service's users with the password as the app encrypts it,
        /// which is the form the phone's offline login compares once the table is synced.
        /// </summary>
        static void KullanicilariYaz(SqliteConnection servis, string dosya)
        {
            using var con = Ac(dosya);
            using var tx = con.BeginTransaction();
            using var olustur = con.CreateCommand();
            olustur.Transaction = tx;
            olustur.CommandText = "CREATE TABLE KULLANICILAR (kullanici_adi TEXT, sifre TEXT)";
            olustur.ExecuteNonQuery();
            using var oku = servis.CreateCommand();
            oku.CommandText = "SELECT kullanici_adi, sifre FROM KULLANICILAR";
            using var r = oku.ExecuteReader();
            while (r.Read())
            {
                using var ekle = con.CreateCommand();
                ekle.Transaction = tx;
                ekle.CommandText = "INSERT INTO KULLANICILAR (kullanici_adi, sifre) VALUES (@k, @s)";
                ekle.Parameters.AddWithValue("@k", r.GetString(0));
                ekle.Parameters.AddWithValue("@s", Sifrele(r.GetString(1)));
                ekle.ExecuteNonQuery();
            }
            tx.Commit();
        }

        static void SqlCalistir(string dosya, string sql)
        {
            using var con = Ac(dosya);
            using var tx = con.BeginTransaction();
            using var cmd = con.CreateCommand();
            cmd.Transaction = tx;
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            tx.Commit();
        }

        public static SqliteConnection Ac(string dosya)
        {
            var con = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dosya, Pooling = false }.ToString());
            con.Open();
            return con;
        }

        public string MikroDosyasi(string db) => Path.Combine(DataFolder, db + ".sqlite");

        /// <summary>The Mikro database names of the company, or null when the service does not serve it.</summary>
        public List<string> MikroVeritabanlari(string firma)
        {
            using var con = Ac(ServisDosyasi);
            using var cmd = con.CreateCommand();
            cmd.CommandText = "SELECT mikro_db_adlari FROM SERVIS_FIRMALARI WHERE firma_id = @firma";
            cmd.Parameters.AddWithValue("@firma", firma ?? "");
            object deger = cmd.ExecuteScalar();
            if (deger == null || deger is DBNull)
                return null;
            return ((string)deger).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();
        }

        public string FirmaAdi(string firma)
        {
            using var con = Ac(ServisDosyasi);
            using var cmd = con.CreateCommand();
            cmd.CommandText = "SELECT firma_adi FROM SERVIS_FIRMALARI WHERE firma_id = @firma";
            cmd.Parameters.AddWithValue("@firma", firma ?? "");
            return cmd.ExecuteScalar() as string ?? "";
        }

        /// <summary>Opens the Mikro database when the company has it, else null.</summary>
        public SqliteConnection MikroAc(string firma, string db)
        {
            var liste = MikroVeritabanlari(firma);
            if (liste == null || !liste.Contains(db))
                return null;
            return Ac(MikroDosyasi(db));
        }

        /// <summary>Checks a user name with the password as typed (the login's and the statement's URLs carry it so).</summary>
        public bool KullaniciKontrol(string kullanici, string sifre)
        {
            string kayitli = KayitliSifre(kullanici);
            return kayitli != null && kayitli == sifre;
        }

        /// <summary>
        /// Checks a user name with the password as the app's EncryptText(key, password, true) sends it in binary requests:
        /// the stored password is encrypted the same way and the two texts compared.
        /// </summary>
        public bool KullaniciKontrolSifreli(string kullanici, string sifreli)
        {
            string kayitli = KayitliSifre(kullanici);
            return kayitli != null && Sifrele(kayitli) == sifreli;
        }

        public int KullaniciNo(string kullanici)
        {
            using var con = Ac(ServisDosyasi);
            using var cmd = con.CreateCommand();
            cmd.CommandText = "SELECT kullanici_no FROM KULLANICILAR WHERE kullanici_adi = @k";
            cmd.Parameters.AddWithValue("@k", kullanici ?? "");
            object deger = cmd.ExecuteScalar();
            return deger == null || deger is DBNull ? 0 : Convert.ToInt32(deger);
        }

        string KayitliSifre(string kullanici)
        {
            using var con = Ac(ServisDosyasi);
            using var cmd = con.CreateCommand();
            cmd.CommandText = "SELECT sifre FROM KULLANICILAR WHERE kullanici_adi = @k";
            cmd.Parameters.AddWithValue("@k", kullanici ?? "");
            return cmd.ExecuteScalar() as string;
        }

        // The key the app passes to EncryptText for the service.
        const string SifrelemeAnahtari = "ENCRYPTION_KEY_PLACEHOLDER";

        static string Sifrele(string metin)
        {
            using var tdes = TripleDES.Create();
            tdes.Key = MD5.HashData(Encoding.UTF8.GetBytes(SifrelemeAnahtari));
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            byte[] acik = Encoding.UTF8.GetBytes(metin);
            using var sifreleyici = tdes.CreateEncryptor();
            return Convert.ToBase64String(sifreleyici.TransformFinalBlock(acik, 0, acik.Length));
        }

        /// <summary>Keeps what the app sent, for a test to read back at /Gelenler.</summary>
        public long GelenKaydet(string tur, string firma, string db, string kullanici, int tipi, string aciklama, byte[] icerik)
        {
            using var con = Ac(ServisDosyasi);
            using var cmd = con.CreateCommand();
            cmd.CommandText = "INSERT INTO GELENLER (tur, firma_id, veritabani, kullanici_adi, tipi, aciklama, icerik, tarih) " +
                              "VALUES (@tur, @firma, @db, @k, @tipi, @aciklama, @icerik, @tarih); SELECT last_insert_rowid();";
            cmd.Parameters.AddWithValue("@tur", tur);
            cmd.Parameters.AddWithValue("@firma", firma ?? "");
            cmd.Parameters.AddWithValue("@db", db ?? "");
            cmd.Parameters.AddWithValue("@k", kullanici ?? "");
            cmd.Parameters.AddWithValue("@tipi", tipi);
            cmd.Parameters.AddWithValue("@aciklama", aciklama ?? "");
            cmd.Parameters.AddWithValue("@icerik", icerik ?? Array.Empty<byte>());
            cmd.Parameters.AddWithValue("@tarih", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return (long)cmd.ExecuteScalar();
        }
    }
}
