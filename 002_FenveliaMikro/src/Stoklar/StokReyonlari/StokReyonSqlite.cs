/*
 * Reads STOK_REYONLARI: the name for one code, and a searchable code/text list ordered by code.
 * Both queries run inside a try with an empty catch, so a database error yields "" or an empty
 * list instead of an exception.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Stoklar.StokReyonlari
{
    public static class StokReyonSqlite
    {
        /// <summary>
        /// STOK_REYONLARI - kodu verilen reyonin adi; bulunamazsa bos
        /// </summary>
        public static string GetReyonAdi(string ryn_kod)
        {
            // Stays "" when no row matches or the query fails.
            string adi = "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT ryn_ismi FROM STOK_REYONLARI WHERE ryn_kod=@kod";
                    // A null code is bound as "" and so finds only a row whose code is empty.
                    command.Parameters.AddWithValue("@kod", ryn_kod ?? "");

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
        /// KOD/TEXT olarak reyon listesi; arama bos degilse kodunda veya adinda gecenler
        /// </summary>
        public static List<GenelList> GetReyonGenelList(string arama)
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // @arama='' turns the filter off, so a null or empty search lists every row;
                    // otherwise the code or the name must contain the text.
                    command.CommandText = "SELECT ryn_kod,ryn_ismi FROM STOK_REYONLARI WHERE (@arama='' OR UPPER(ryn_kod) LIKE @arama_like OR UPPER(ryn_ismi) LIKE @arama_like) ORDER BY ryn_kod";
                    command.Parameters.AddWithValue("@arama", arama ?? "");
                    // The text is upper-cased and wrapped in %, so "ab" becomes "%AB%". It matches
                    // a code like "XAB1" and also a name containing "ab" in any case, because the
                    // columns are upper-cased as well.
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
            return result;
        }
    }
}
