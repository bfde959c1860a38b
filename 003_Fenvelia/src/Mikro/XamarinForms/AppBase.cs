using System;
using System.Globalization;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.ParametreTanimlari;

namespace Fenvelia.Mikro.XamarinForms
{
    /// <summary>
    /// The app's shared state: the logged-in user and company, their settings, the listing choices
    /// of the pages, and the paths of the app's SQLite files under DbPath.
    /// </summary>
    public static partial class AppBase
    {
        public static int _Versiyon;
        public static string DbPath = "";
        public static string _Action = "";
        public static int Counter;

        public static string _FirmaID = "";
        public static string _KullaniciAdi = "";
        public static string _Sifre = "";
        /// <summary>The company database in use (a file under DbPath).</summary>
        public static string _MikroDBName = "";
        /// <summary>All of the company's databases, comma-separated; _MikroDBName is one of them.</summary>
        public static string _MikroDBNameHepsi = "";
        public static int MikroVersiyonu;

        public static Parametreler KullaniciParametreleri = new Parametreler();

        public static int _ana_doviz_cinsi;
        public static CultureInfo AppCulture = CultureInfo.CreateSpecificCulture("tr-TR");
        /// <summary>The same culture as AppCulture, under the name most pages read.</summary>
        public static CultureInfo _culture_info
        {
            get { return AppCulture; }
            set { AppCulture = value; }
        }
        public static bool _mobilfiyatgirisiacarken3satirolsun;

        public static double Latitude;
        public static double Longitude;

        public static int CariDetayAktifTab;
        public static string CariListelemeAktifGrup = "";
        public static string CariListelemeRotayaGoreTemsilci = "";
        public static DateTime CariListelemeRotayaGoreTarih = DateTime.Today;

        public static int StokDetayAktifTab;
        public static string StokListelemeAktifGrup = "";
        public static string StokListelemeAktifAltGrup = "";

        private static SqliteConnection _db_connection_sync;
        private static readonly object _db_lock = new object();

        static AppBase()
        {
            SqliteFunction.RegisterFunction(typeof(BuyukHarf));
        }

        /// <summary>
        /// UPPER on the app's connections: SQLite's own changes ASCII letters only, while the searches upper-case
        /// their text with ToUpper, as the selection pages do; with this both sides are upper-cased the same way and
        /// "güneş" finds Güneş Market.
        /// </summary>
        [SqliteFunction(Name = "UPPER", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class BuyukHarf : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] is string metin ? metin.ToUpper() : args[0];
            }
        }

        /// <summary>The device's settings database.</summary>
        public static string GetAyarlarDbPath()
        {
            return System.IO.Path.Combine(DbPath, "ayarlar.db");
        }

        /// <summary>The database of the companies added on this device.</summary>
        public static string GetFirmalarDbPath()
        {
            return System.IO.Path.Combine(DbPath, "firmalar.db");
        }

        /// <summary>
        /// The offline records of the company and database in use: the first database of the
        /// company's list has no name suffix (123_offlineV2.db), the others have theirs
        /// (123_B_offlineV2.db), as FirmaSilme deletes them.
        /// </summary>
        public static string GetOfflineKayitlarDbPath()
        {
            string ek = "";
            if (Array.IndexOf(_MikroDBNameHepsi.Split(','), _MikroDBName) > 0)
            {
                ek = "_" + _MikroDBName;
            }
            return System.IO.Path.Combine(DbPath, _FirmaID + ek + "_offlineV2.db");
        }

        /// <summary>The file that keeps the remembered user name and password.</summary>
        public static string GetKullaniciAdiSifreHatirlatma()
        {
            return System.IO.Path.Combine(DbPath, "kullanici_hatirlatma.txt");
        }

        /// <summary>The company database in use, with its path.</summary>
        public static string GetMikroDBNameWithPath()
        {
            return System.IO.Path.Combine(DbPath, _MikroDBName);
        }

        /// <summary>
        /// (Re)opens the shared connection to the company database in use.
        /// </summary>
        public static void InitDbConnectionSync()
        {
            lock (_db_lock)
            {
                if (_db_connection_sync != null)
                {
                    _db_connection_sync.Close();
                    _db_connection_sync.Dispose();
                }
                _db_connection_sync = new SqliteConnection("Data Source=" + GetMikroDBNameWithPath());
                _db_connection_sync.Open();
            }
        }

        /// <summary>
        /// The shared open connection to the company database, opened on first use.
        /// </summary>
        public static SqliteConnection GetDbConnectionSync()
        {
            lock (_db_lock)
            {
                if (_db_connection_sync == null || _db_connection_sync.State != System.Data.ConnectionState.Open)
                {
                    _db_connection_sync = new SqliteConnection("Data Source=" + GetMikroDBNameWithPath());
                    _db_connection_sync.Open();
                }
                return _db_connection_sync;
            }
        }
    }
}
