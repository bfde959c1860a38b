/*
 * Reads cari region definitions from the local SQLite table CARI_HESAP_BOLGELERI, using the shared
 * connection from AppBase.GetDbConnectionSync. GetCariBolge looks up one region by its code.
 * GetCariBolgeGenelList returns every region as a code/text pair, ordered by code. Both methods
 * swallow any exception and return what they had built so far, so callers never see a database
 * error.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.CariHesaplar.CariBolgeleri
{
    public static class CariBolgeSqlite
    {
        public static CariBolge GetCariBolge(string bol_kod)
        {
            // Bulunamazsa bos bir bolge doner.
            CariBolge bolge = new CariBolge();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT bol_kod,bol_ismi FROM CARI_HESAP_BOLGELERI WHERE bol_kod=@bol_kod";
                    // A null code is sent as an empty string, so the query then matches only a row
                    // whose code is empty.
                    command.Parameters.AddWithValue("@bol_kod", bol_kod ?? "");

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    // Only the first matching row is read; if several rows share the same code,
                    // the others are ignored.
                    if (sqliteReader.Read())
                    {
                        bolge.bol_kod = sqliteReader.GetSafeString(0);
                        bolge.bol_ismi = sqliteReader.GetSafeString(1);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            // On an exception the region is returned as it was at that point, usually still empty.
            return bolge;
        }

        /// <summary>
        /// KOD/TEXT olarak cari bolge listesi
        /// </summary>
        public static List<GenelList> GetCariBolgeGenelList()
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT bol_kod,bol_ismi FROM CARI_HESAP_BOLGELERI ORDER BY bol_kod";

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    // Each row becomes a GenelList, with Kod from bol_kod and Text from bol_ismi;
                    // an empty table gives an empty list.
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
