/*
 * Looks up manufacturer names in the device's STOK_URETICILERI table: either one name by code, or
 * a KOD/TEXT list filtered by a search text. Both methods run a parameterized query on the
 * connection from AppBase.GetDbConnectionSync and dispose only the command. Both swallow every
 * error, so a failure looks the same to the caller as finding nothing.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Stoklar.StokUreticileri
{
    public static class StokUreticiSqlite
    {
        /// <summary>
        /// STOK_URETICILERI - kodu verilen ureticiin adi; bulunamazsa bos
        /// </summary>
        public static string GetUreticiAdi(string urt_kod)
        {
            string adi = "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT urt_ismi FROM STOK_URETICILERI WHERE urt_kod=@kod";
                    // A null code is sent as an empty string, so it only matches a row whose
                    // urt_kod is empty.
                    command.Parameters.AddWithValue("@kod", urt_kod ?? "");

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        // Only the first matching row is read; a second row with the same code is
                        // ignored.
                        adi = sqliteReader.GetSafeString(0);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            return adi;
        }

        /// <summary>
        /// KOD/TEXT olarak uretici listesi; arama bos degilse kodunda veya adinda gecenler
        /// </summary>
        public static List<GenelList> GetUreticiGenelList(string arama)
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // An empty or null search makes @arama='' true, so every row comes back.
                    // Otherwise the text is upper-cased and wrapped in %, so "ab" becomes "%AB%"
                    // and matches codes or names that contain it anywhere. A % or _ typed in the
                    // search also works as a LIKE wildcard.
                    command.CommandText = "SELECT urt_kod,urt_ismi FROM STOK_URETICILERI WHERE (@arama='' OR UPPER(urt_kod) LIKE @arama_like OR UPPER(urt_ismi) LIKE @arama_like) ORDER BY urt_kod";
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
            return result;
        }
    }
}
