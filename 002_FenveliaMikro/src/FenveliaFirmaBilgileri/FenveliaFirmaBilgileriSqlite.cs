/*
 * Keeps the device's own SQLite tables on a connection that the caller opens, owns and points at
 * the right database. The create methods build AYARLAR, LISANSLAR and FIRMALAR with IF NOT EXISTS,
 * so they can run again on every start. They must run before the other methods, whose queries
 * otherwise hit a missing table. The get methods read FIRMALAR by firma_id and return empty values
 * instead of null when no row matches. The set methods insert, delete or update rows by that key.
 * Each method makes and disposes its own command and binds its values as parameters, so the
 * methods share no state beyond the connection.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Fenvelia.Mikro.TablolarV16;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.FenveliaFirmaBilgileri
{
    /// <summary>
    /// The device's own databases: the settings database (ayarlar) and the companies added on the
    /// device (firmalar) with their service addresses and Mikro database names.
    /// </summary>
    public static class FenveliaFirmaBilgileriSqlite
    {
        //  ==============================  CREATE METHODS  ==============================//
        /// <summary>
        /// The settings database: named settings and the licences the vendor's server granted.
        /// </summary>
        public static void AyarlarDbOlustur(SqliteConnection connection)
        {
            // IF NOT EXISTS makes a second call on an existing database change nothing, and stored
            // settings are kept.
            Calistir(connection, "CREATE TABLE IF NOT EXISTS AYARLAR (ayar_adi TEXT PRIMARY KEY, ayar_degeri TEXT)");
            // LISANSLAR has no key, so the same firm and module pair can be stored more than once.
            Calistir(connection, "CREATE TABLE IF NOT EXISTS LISANSLAR (lis_firma_id TEXT, lis_modul TEXT)");
        }

        /// <summary>
        /// The companies database: one row per company number, with the service's inside and
        /// outside addresses and the company's Mikro databases (comma-separated).
        /// </summary>
        public static void FirmalarDbOlustur(SqliteConnection connection)
        {
            // firma_id is the primary key, so FirmaEkle with an id already stored fails with a
            // constraint error; IsFirmaVar can check first.
            Calistir(connection, "CREATE TABLE IF NOT EXISTS FIRMALAR (firma_id TEXT PRIMARY KEY, servis_ip_yurtici TEXT, servis_ip_disaridan TEXT, mikro_db_name TEXT)");
        }

        /// <summary>
        /// The user settings table of a new company database.
        /// </summary>
        public static void CreateFenveliaParametrelerTable(SqliteConnection connection)
        {
            // The columns and the create statement come from TabloHelperV16's table definition,
            // not from this class.
            TabloHelperV16.Get_MikroV16_Tablo__FENVELIA_PARAMETRELER().TabloOlustur(connection);
        }

        //  ==============================  GET METHODS  ==============================//
        public static List<string> GetFirmalar(SqliteConnection connection)
        {
            // Empty list when FIRMALAR has no rows.
            List<string> result = new List<string>();
            using (var command = connection.CreateCommand())
            {
                // firma_id is TEXT, so the order is by text: "10" comes before "9".
                command.CommandText = "SELECT firma_id FROM FIRMALAR ORDER BY firma_id";
                SqliteDataReader sqliteReader = command.ExecuteReader();
                while (sqliteReader.Read())
                {
                    result.Add(sqliteReader.GetSafeString(0));
                }
                sqliteReader.Close();
            }
            return result;
        }

        public static bool IsFirmaVar(SqliteConnection connection, string firma_id)
        {
            using (var command = connection.CreateCommand())
            {
                // COUNT(*) comes back as a 64-bit integer, so Convert.ToInt32 makes it an int
                // before the comparison; with firma_id as key the count is 0 or 1.
                command.CommandText = "SELECT COUNT(*) FROM FIRMALAR WHERE firma_id=@firma_id";
                command.Parameters.AddWithValue("@firma_id", firma_id);
                return System.Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// The inside and outside addresses of the company's service, in that order; empty for a
        /// company not stored.
        /// </summary>
        public static List<string> GetServiceIpBilgileri(SqliteConnection connection, string firma_id)
        {
            // Both slots are filled in advance, so callers can index [0] and [1] even when no row
            // matches.
            List<string> result = new List<string> { "", "" };
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT servis_ip_yurtici,servis_ip_disaridan FROM FIRMALAR WHERE firma_id=@firma_id";
                command.Parameters.AddWithValue("@firma_id", firma_id);
                SqliteDataReader sqliteReader = command.ExecuteReader();
                // With firma_id as the key, at most one row matches, so only the first is read.
                if (sqliteReader.Read())
                {
                    result[0] = sqliteReader.GetSafeString(0);
                    result[1] = sqliteReader.GetSafeString(1);
                }
                sqliteReader.Close();
            }
            return result;
        }

        /// <summary>
        /// The company's Mikro databases, comma-separated; empty for a company not stored.
        /// </summary>
        public static string GetMikroDbName(SqliteConnection connection, string firma_id)
        {
            // Starts as "" so an id that is not stored gives an empty string, never null.
            string result = "";
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT mikro_db_name FROM FIRMALAR WHERE firma_id=@firma_id";
                command.Parameters.AddWithValue("@firma_id", firma_id);
                SqliteDataReader sqliteReader = command.ExecuteReader();
                if (sqliteReader.Read())
                {
                    result = sqliteReader.GetSafeString(0);
                }
                sqliteReader.Close();
            }
            return result;
        }

        /// <summary>
        /// Checks a user against the users stored in the company database (the password as the
        /// app encrypts it). A database that holds no users table yet knows no user.
        /// </summary>
        public static bool KullaniciKontrolu(SqliteConnection connection, string kullanici_adi, string sifre)
        {
            // Any SqliteException, such as the one raised when KULLANICILAR does not exist yet,
            // counts as an unknown user; other exceptions still reach the caller.
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT COUNT(*) FROM KULLANICILAR WHERE kullanici_adi=@kullanici_adi AND sifre=@sifre";
                    command.Parameters.AddWithValue("@kullanici_adi", kullanici_adi);
                    // The password is compared exactly as passed, so the caller must send it in
                    // the same encrypted form that was stored.
                    command.Parameters.AddWithValue("@sifre", sifre);
                    return System.Convert.ToInt32(command.ExecuteScalar()) > 0;
                }
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        //  ==============================  SET METHODS  ==============================//
        public static void FirmaEkle(SqliteConnection connection, string firma_id, string servis_ip_yurtici, string servis_ip_disaridan, string mikro_db_name)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "INSERT INTO FIRMALAR (firma_id,servis_ip_yurtici,servis_ip_disaridan,mikro_db_name) VALUES (@firma_id,@servis_ip_yurtici,@servis_ip_disaridan,@mikro_db_name)";
                command.Parameters.AddWithValue("@firma_id", firma_id);
                // Null addresses and database names are stored as "", so the get methods read them
                // back as empty text; firma_id gets no such default.
                command.Parameters.AddWithValue("@servis_ip_yurtici", servis_ip_yurtici ?? "");
                command.Parameters.AddWithValue("@servis_ip_disaridan", servis_ip_disaridan ?? "");
                command.Parameters.AddWithValue("@mikro_db_name", mikro_db_name ?? "");
                command.ExecuteNonQuery();
            }
        }

        public static void FirmaSil(SqliteConnection connection, string firma_id)
        {
            using (var command = connection.CreateCommand())
            {
                // An id that is not stored deletes nothing and raises no error.
                command.CommandText = "DELETE FROM FIRMALAR WHERE firma_id=@firma_id";
                command.Parameters.AddWithValue("@firma_id", firma_id);
                command.ExecuteNonQuery();
            }
        }

        public static void UpdateServiceIpBilgileri(SqliteConnection connection, string firma_id, string servis_ip_yurtici, string servis_ip_disaridan)
        {
            using (var command = connection.CreateCommand())
            {
                // Updates only: an id that is not stored changes no row and adds none, so a new
                // company needs FirmaEkle first.
                command.CommandText = "UPDATE FIRMALAR SET servis_ip_yurtici=@servis_ip_yurtici,servis_ip_disaridan=@servis_ip_disaridan WHERE firma_id=@firma_id";
                command.Parameters.AddWithValue("@firma_id", firma_id);
                command.Parameters.AddWithValue("@servis_ip_yurtici", servis_ip_yurtici);
                command.Parameters.AddWithValue("@servis_ip_disaridan", servis_ip_disaridan);
                command.ExecuteNonQuery();
            }
        }

        public static void UpdateMikroDbName(SqliteConnection connection, string firma_id, string mikro_db_name)
        {
            using (var command = connection.CreateCommand())
            {
                // The whole comma-separated list is replaced; names are not appended.
                command.CommandText = "UPDATE FIRMALAR SET mikro_db_name=@mikro_db_name WHERE firma_id=@firma_id";
                command.Parameters.AddWithValue("@firma_id", firma_id);
                command.Parameters.AddWithValue("@mikro_db_name", mikro_db_name);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a statement that takes no parameters and returns no rows; here it is used for the
        /// fixed CREATE statements only.
        /// </summary>
        private static void Calistir(SqliteConnection connection, string sorgu)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sorgu;
                command.ExecuteNonQuery();
            }
        }
    }
}
