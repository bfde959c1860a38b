/*
 * Reads STOK_ANA_GRUPLARI from the local SQLite database. One method looks up a group name by
 * code, and the other returns code/name pairs filtered by a search text. Neither throws, so a
 * failed query looks the same as a missing row.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Stoklar.StokAnaGruplari
{
    public static class StokAnaGrupSqlite
    {
        /// <summary>
        /// STOK_ANA_GRUPLARI - kodu verilen ana grupin adi; bulunamazsa bos
        /// </summary>
        public static string GetAnaGrupAdi(string san_kod)
        {
            // Stays "" when no row matches or when an exception is swallowed below.
            string adi = "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT san_isim FROM STOK_ANA_GRUPLARI WHERE san_kod=@kod";
                    // A null code is bound as "", so the query still runs and simply finds nothing
                    // unless such a row exists.
                    command.Parameters.AddWithValue("@kod", san_kod ?? "");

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
        /// KOD/TEXT olarak ana grup listesi; arama bos degilse kodunda veya adinda gecenler
        /// </summary>
        public static List<GenelList> GetAnaGrupGenelList(string arama)
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // An empty search makes @arama='' true and returns every group. Otherwise the
                    // text is uppercased and wrapped in %, so "ab" becomes "%AB%" and matches any
                    // code or name whose UPPER form contains AB, sorted by code.
                    command.CommandText = "SELECT san_kod,san_isim FROM STOK_ANA_GRUPLARI WHERE (@arama='' OR UPPER(san_kod) LIKE @arama_like OR UPPER(san_isim) LIKE @arama_like) ORDER BY san_kod";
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
            // If an exception occurs, the rows added before it are still returned.
            return result;
        }
    }
}
