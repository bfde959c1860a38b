/*
 * Reads projects from PROJELER over the connection from AppBase.GetDbConnectionSync: GetProje
 * returns one project by code and GetProjeGenelList a KOD/TEXT list ordered by pro_kodu. The list
 * query starts from WHERE 1=1, and each optional filter appends an AND clause and adds its
 * parameter to the same command before the text is set. Exceptions are swallowed, returning the
 * empty project or the rows read so far.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.Projeler
{
    public static class ProjeSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        public static Proje GetProje(string pro_kodu)
        {
            string sorgu = "SELECT pro_kodu,pro_adi FROM PROJELER WHERE pro_kodu=@pro_kodu";
            // Never null: an unknown code gives an empty project.
            Proje proje = new Proje();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@pro_kodu", pro_kodu);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    // Only the first matching row is read.
                    if (sqliteReader.Read())
                    {
                        proje.pro_kodu = sqliteReader.GetSafeString(0);
                        proje.pro_adi = sqliteReader.GetSafeString(1);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return proje;
        }

        /// <summary>
        /// KOD/TEXT list of projects whose code or name holds the search text (all for an empty
        /// one); with cari_koda_gore only the projects of that customer.
        /// </summary>
        public static List<GenelList> GetProjeGenelList(string arama, string cari_kod, bool cari_koda_gore)
        {
            List<GenelList> result = new List<GenelList>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    string sorgu = "SELECT pro_kodu,pro_adi FROM PROJELER WHERE 1=1";
                    // Null or "" adds no clause, but " " is not empty and keeps only projects with
                    // a space in the code or name.
                    if (!string.IsNullOrEmpty(arama))
                    {
                        sorgu += " AND (pro_kodu LIKE @arama OR pro_adi LIKE @arama)";
                        // One parameter serves both LIKE tests; a % or _ in the search keeps its
                        // LIKE meaning.
                        command.Parameters.AddWithValue("@arama", "%" + arama + "%");
                    }
                    // The filter follows the flag alone: without it cari_kod is ignored; with it
                    // cari_kod is compared as given, so an empty code keeps only projects whose
                    // customer code is empty.
                    if (cari_koda_gore)
                    {
                        sorgu += " AND pro_musterikodu=@cari_kod";
                        command.Parameters.AddWithValue("@cari_kod", cari_kod);
                    }
                    // With arama "AB" and the flag set the text is "... WHERE 1=1 AND (pro_kodu
                    // LIKE @arama OR pro_adi LIKE @arama) AND pro_musterikodu=@cari_kod ORDER BY
                    // pro_kodu", with @arama bound to "%AB%".
                    command.CommandText = sorgu + " ORDER BY pro_kodu";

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
