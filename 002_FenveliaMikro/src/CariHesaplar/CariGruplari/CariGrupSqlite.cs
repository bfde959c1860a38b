/*
 * Reads cari group definitions from the local SQLite table CARI_HESAP_GRUPLARI, using the shared
 * connection from AppBase.GetDbConnectionSync. GetCariGrup looks up one group by its code.
 * GetCariGrupGenelList returns every group as a code/text pair, ordered by code. Both methods
 * swallow any exception and return what they had built so far.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.CariHesaplar.CariGruplari
{
    public static class CariGrupSqlite
    {
        public static CariGrup GetCariGrup(string crg_kod)
        {
            // Bulunamazsa bos bir grup doner.
            CariGrup grup = new CariGrup();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT crg_kod,crg_isim FROM CARI_HESAP_GRUPLARI WHERE crg_kod=@crg_kod";
                    // A null code is sent as an empty string, so the query then matches only a row
                    // whose code is empty.
                    command.Parameters.AddWithValue("@crg_kod", crg_kod ?? "");

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    // Only the first matching row is read; if several rows share the same code,
                    // the others are ignored.
                    if (sqliteReader.Read())
                    {
                        grup.crg_kod = sqliteReader.GetSafeString(0);
                        grup.crg_isim = sqliteReader.GetSafeString(1);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            // On an exception the group is returned as it was at that point, usually still empty.
            return grup;
        }

        /// <summary>
        /// KOD/TEXT olarak cari grup listesi
        /// </summary>
        public static List<GenelList> GetCariGrupGenelList()
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT crg_kod,crg_isim FROM CARI_HESAP_GRUPLARI ORDER BY crg_kod";

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    // Each row becomes a GenelList, with Kod from crg_kod and Text from crg_isim;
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
