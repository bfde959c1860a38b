/*
 * Looks up export files in the local SQLite company database. GetIhracat fills one Ihracat by its
 * code, and GetIhracatGenelList returns every file as a code/text pair for pickers. Both create a
 * command on the app's shared synchronous connection and swallow any exception, so callers get a
 * blank object or a partial list instead.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.DisTicaret
{
    public static class IhracatSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        public static Ihracat GetIhracat(string ihr_kodu)
        {
            // The code is bound as a parameter, not pasted into the SQL. If several rows share the
            // code, only the first row the reader returns is used.
            string sorgu = "SELECT ihr_kodu,ihr_ismi,ihr_Satici FROM IHRACAT_DOSYALARI WHERE ihr_kodu=@ihr_kodu";
            // Starts with empty strings, so an unknown code or a failed query returns this blank
            // object, never null.
            Ihracat ihracat = new Ihracat();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@ihr_kodu", ihr_kodu);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.HasRows)
                    {
                        sqliteReader.Read();
                        // DBNull.ToString() gives an empty string, so a NULL column reads as "".
                        ihracat.ihr_kodu = sqliteReader[0].ToString();  //ihr_kodu
                        ihracat.ihr_ismi = sqliteReader[1].ToString();//ihr_ismi
                        ihracat.ihr_Satici = sqliteReader[2].ToString();//ihr_Satici
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return ihracat;
        }

        /// <summary>
        /// KOD/TEXT olarak ihracat listesini döner
        /// </summary>
        public static List<GenelList> GetIhracatGenelList()
        {
            // Rows come back in code order; a failure part-way leaves the items already added in
            // the returned list.
            string sorgu = @"SELECT ihr_kodu,ihr_ismi FROM IHRACAT_DOSYALARI ORDER BY ihr_kodu";
            List<GenelList> result = new List<GenelList>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;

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
