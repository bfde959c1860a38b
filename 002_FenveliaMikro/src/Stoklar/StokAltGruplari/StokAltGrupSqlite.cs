/*
 * Looks up stock subgroups in the local SQLite table STOK_ALT_GRUPLARI within their main groups.
 * It can return one subgroup's name by its code pair, or a searchable code/text list for the given
 * main group codes. Each method returns its default ("" or an empty list) when nothing matches or
 * the query throws.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Stoklar.StokAltGruplari
{
    public static class StokAltGrupSqlite
    {
        /// <summary>
        /// STOK_ALT_GRUPLARI - ana grubunun icindeki alt grubun adi; bulunamazsa bos
        /// </summary>
        public static string GetAltGrupAdi(string sta_kod, string sta_ana_grup_kod)
        {
            string adi = "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT sta_isim FROM STOK_ALT_GRUPLARI WHERE sta_kod=@kod AND sta_ana_grup_kod=@ana_grup";
                    // Null codes are bound as "", so they match only rows whose code columns hold
                    // empty strings.
                    command.Parameters.AddWithValue("@kod", sta_kod ?? "");
                    command.Parameters.AddWithValue("@ana_grup", sta_ana_grup_kod ?? "");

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
        /// KOD/TEXT olarak ana gruplarin (virgulle ayrilmis kodlar) alt gruplari; arama bos degilse kodunda veya adinda gecenler
        /// </summary>
        public static List<GenelList> GetAltGrupGenelList(string sta_ana_grup_kod, string arama)
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // The text from StokSqlite.KodListesi is appended right after the column name,
                    // so it must supply the comparison for the main group codes. The search clause
                    // passes every row when @arama is exactly empty.
                    command.CommandText = "SELECT sta_kod,sta_isim FROM STOK_ALT_GRUPLARI WHERE sta_ana_grup_kod" + StokSqlite.KodListesi(command, "@ana_grup", sta_ana_grup_kod) + " AND (@arama='' OR UPPER(sta_kod) LIKE @arama_like OR UPPER(sta_isim) LIKE @arama_like) ORDER BY sta_kod";
                    command.Parameters.AddWithValue("@arama", arama ?? "");
                    // Matching is an uppercased substring test on code or name: arama "ab" becomes
                    // "%AB%" and finds a subgroup coded "XAB1". A null arama counts as empty and
                    // lists every subgroup of the groups.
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
