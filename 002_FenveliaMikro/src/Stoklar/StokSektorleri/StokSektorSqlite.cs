/*
 * Reads STOK_SEKTORLERI: the name for one code, or every sector as code/text pairs ordered by
 * code. Each method runs one parameterised query inside a try with an empty catch, so a failed
 * query returns "" or an empty list.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Stoklar.StokSektorleri
{
    public static class StokSektorSqlite
    {
        /// <summary>
        /// STOK_SEKTORLERI - kodu verilen sektorin adi; bulunamazsa bos
        /// </summary>
        public static string GetSektorAdi(string sktr_kod)
        {
            // Stays "" when no row matches or the query fails.
            string adi = "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT sktr_ismi FROM STOK_SEKTORLERI WHERE sktr_kod=@kod";
                    // A null code is bound as "" and so finds only a sector whose code is empty.
                    command.Parameters.AddWithValue("@kod", sktr_kod ?? "");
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
        /// KOD/TEXT olarak sektor listesi
        /// </summary>
        public static List<GenelList> GetStokSektorGenelList()
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // No filter and no search text: every sector is returned, sorted by code.
                    command.CommandText = "SELECT sktr_kod,sktr_ismi FROM STOK_SEKTORLERI ORDER BY sktr_kod";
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
            return result;
        }
    }
}
