/*
 * Looks up responsibility centres in the local SQLite table SORUMLULUK_MERKEZLERI, either one by
 * exact code or as a code/name list filtered by search text. Both methods create a command on
 * AppBase's synchronous connection, bind the input as a parameter, and map columns 0 and 1 through
 * GetSafeString. Any exception is swallowed, so callers get an object or a list back rather than
 * an error.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.SorumlulukMerkezleri
{
    public static class SorumlulukMerkeziSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        public static SorumlulukMerkezi GetSorumlulukMerkezi(string som_kod)
        {
            // The code is compared with =, so only an exact code matches and no wildcards apply.
            string sorgu = "SELECT som_kod,som_isim FROM SORUMLULUK_MERKEZLERI WHERE som_kod=@som_kod";
            // Never null: an unknown code gives an empty centre.
            SorumlulukMerkezi merkez = new SorumlulukMerkezi();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@som_kod", som_kod);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    // Only the first matching row is read. With no row, or after an exception, the
                    // fields keep the empty strings the constructor set.
                    if (sqliteReader.Read())
                    {
                        merkez.som_kod = sqliteReader.GetSafeString(0);
                        merkez.som_isim = sqliteReader.GetSafeString(1);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return merkez;
        }

        /// <summary>
        /// KOD/TEXT list of the centres whose code or name holds the search text (all for an empty
        /// one).
        /// </summary>
        public static List<GenelList> GetSorumlulukMerkeziGenelList(string arama)
        {
            List<GenelList> result = new List<GenelList>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    string sorgu = "SELECT som_kod,som_isim FROM SORUMLULUK_MERKEZLERI";
                    // Null or empty search text leaves out the WHERE clause and lists every
                    // centre. Otherwise the text is wrapped in %, so it matches anywhere in the
                    // code or the name, and a % or _ inside it still acts as a LIKE wildcard.
                    if (!string.IsNullOrEmpty(arama))
                    {
                        sorgu += " WHERE som_kod LIKE @arama OR som_isim LIKE @arama";
                        command.Parameters.AddWithValue("@arama", "%" + arama + "%");
                    }
                    // ORDER BY is appended after the optional WHERE, so the clauses stay in a
                    // valid order either way.
                    command.CommandText = sorgu + " ORDER BY som_kod";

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
