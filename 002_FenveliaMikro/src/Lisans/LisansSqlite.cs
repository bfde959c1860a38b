using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Lisans
{
    /// <summary>
    /// The company's licences: asked from the vendor's server at login and kept in the settings
    /// database. A module is licensed only while the server's last answer named it.
    /// </summary>
    public static class LisansSqlite
    {
        /// <summary>
        /// Asks the vendor's server which modules the company and user may use, and stores its
        /// answer (a JSON list of module names) in place of the last one. Any other answer, or no
        /// answer, leaves the company with no licence.
        /// </summary>
        public static void LisansBilgisiCek()
        {
            List<string> moduller = new List<string>();
            string url = "https://server.example/GetLisansBilgileri/" + Uri.EscapeDataString(AppBase._FirmaID) + "/" + Uri.EscapeDataString(AppBase._KullaniciAdi);

            try
            {
                HttpWebResponse response = HttpWebUtility.GetWebResponseGet(url, false, "gzip, deflate", 10000, 10000);
                if (response != null)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                        string Response = sr.ReadToEnd();
                        sr.Dispose();

                        if (Response.StartsWith("Hata") == false)
                        {
                            moduller = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Response) ?? new List<string>();
                        }
                    }
                    response.Close();
                    response.Dispose();
                }
            }
            catch
            {
                moduller = new List<string>();
            }

            SqliteHelper sqlite_helper = new SqliteHelper();
            sqlite_helper.Open(AppBase.GetAyarlarDbPath(), false);
            SqliteConnection connection = sqlite_helper.GetConnection();
            using (var transaction = connection.BeginTransaction())
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "DELETE FROM LISANSLAR WHERE lis_firma_id=@lis_firma_id";
                    command.Parameters.AddWithValue("@lis_firma_id", AppBase._FirmaID);
                    command.ExecuteNonQuery();
                }
                foreach (string modul in moduller)
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "INSERT INTO LISANSLAR (lis_firma_id,lis_modul) VALUES (@lis_firma_id,@lis_modul)";
                        command.Parameters.AddWithValue("@lis_firma_id", AppBase._FirmaID);
                        command.Parameters.AddWithValue("@lis_modul", modul);
                        command.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
            sqlite_helper.Dispose();
        }

        /// <summary>
        /// Whether the stored licences of the company in use name this module (under any of its
        /// names).
        /// </summary>
        public static bool LisansKontrol(enum_lisans modul)
        {
            bool sonuc = false;
            SqliteHelper sqlite_helper = new SqliteHelper();
            try
            {
                sqlite_helper.Open(AppBase.GetAyarlarDbPath(), true);
                using (var command = sqlite_helper.GetConnection().CreateCommand())
                {
                    command.CommandText = "SELECT lis_modul FROM LISANSLAR WHERE lis_firma_id=@lis_firma_id";
                    command.Parameters.AddWithValue("@lis_firma_id", AppBase._FirmaID);
                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        enum_lisans kayitli;
                        if (Enum.TryParse(sqliteReader.GetSafeString(0), out kayitli) && kayitli == modul)
                        {
                            sonuc = true;
                        }
                    }
                    sqliteReader.Close();
                }
            }
            catch (SqliteException)
            {
                sonuc = false;
            }
            finally
            {
                sqlite_helper.Dispose();
            }
            return sonuc;
        }
    }
}
