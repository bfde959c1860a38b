/*
 * Reads STOK_MARKALARI from the local SQLite database. One method turns a brand code into its
 * name, and the other returns code/name pairs matching a search text. Both swallow errors and
 * return "" or a list.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Stoklar.StokMarkalari
{
    public static class StokMarkaSqlite
    {
        /// <summary>
        /// STOK_MARKALARI - kodu verilen markain adi; bulunamazsa bos
        /// </summary>
        public static string GetMarkaAdi(string mrk_kod)
        {
            // Returned unchanged when no brand matches or when an exception is caught.
            string adi = "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT mrk_ismi FROM STOK_MARKALARI WHERE mrk_kod=@kod";
                    // Null is bound as "", so the lookup runs and returns "" unless a row has an
                    // empty code.
                    command.Parameters.AddWithValue("@kod", mrk_kod ?? "");

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        adi = sqliteReader.GetSafeString(0);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            return adi;
        }

        /// <summary>
        /// KOD/TEXT olarak marka listesi; arama bos degilse kodunda veya adinda gecenler
        /// </summary>
        public static List<GenelList> GetMarkaGenelList(string arama)
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // An empty search returns all brands. Otherwise, for example, "xy" becomes
                    // "%XY%" and is compared with the uppercased code and name, sorted by mrk_kod.
                    command.CommandText = "SELECT mrk_kod,mrk_ismi FROM STOK_MARKALARI WHERE (@arama='' OR UPPER(mrk_kod) LIKE @arama_like OR UPPER(mrk_ismi) LIKE @arama_like) ORDER BY mrk_kod";
                    command.Parameters.AddWithValue("@arama", arama ?? "");
                    command.Parameters.AddWithValue("@arama_like", "%" + (arama ?? "").ToUpper() + "%");
                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        GenelList item = new GenelList();
                        item.Kod = sqliteReader.GetSafeString(0);
                        item.Text = sqliteReader.GetSafeString(1);
                        result.Add(item);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            // After an exception this list holds only the rows added before it.
            return result;
        }
    }
}
