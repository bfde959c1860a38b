/*
 * Reads STOK_KATEGORILERI from the local SQLite database. One method finds a category name by
 * code, and the other lists code/name pairs that match a search text. Both catch every exception
 * and return a default value.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Stoklar.StokKategorileri
{
    public static class StokKategoriSqlite
    {
        /// <summary>
        /// STOK_KATEGORILERI - kodu verilen kategoriin adi; bulunamazsa bos
        /// </summary>
        public static string GetKategoriAdi(string ktg_kod)
        {
            // Stays "" when no category has this code or when the query fails.
            string adi = "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT ktg_isim FROM STOK_KATEGORILERI WHERE ktg_kod=@kod";
                    // The code is bound as a parameter, and null is replaced with "" before
                    // binding.
                    command.Parameters.AddWithValue("@kod", ktg_kod ?? "");

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    // Only the first matching row is used.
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
        /// KOD/TEXT olarak kategori listesi; arama bos degilse kodunda veya adinda gecenler
        /// </summary>
        public static List<GenelList> GetKategoriGenelList(string arama)
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // If arama is null or "", the @arama='' test returns every category.
                    // Otherwise, for example, "ka" becomes "%KA%" and is matched against the
                    // uppercased code and name, with results sorted by ktg_kod.
                    command.CommandText = "SELECT ktg_kod,ktg_isim FROM STOK_KATEGORILERI WHERE (@arama='' OR UPPER(ktg_kod) LIKE @arama_like OR UPPER(ktg_isim) LIKE @arama_like) ORDER BY ktg_kod";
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
            // After a failure this holds only the rows read before it, or none.
            return result;
        }
    }
}
