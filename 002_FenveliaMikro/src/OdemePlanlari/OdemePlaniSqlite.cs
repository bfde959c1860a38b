/*
 * Reads payment plans from ODEME_PLANLARI over the connection from AppBase.GetDbConnectionSync,
 * either one plan by number or every plan as KOD/TEXT pairs for a list. Neither method lets an
 * exception out: GetOdemePlani then returns its default plan and GetOdemePlaniGenelList the rows
 * read so far.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.OdemePlanlari
{
    public static class OdemePlaniSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        public static OdemePlani GetOdemePlani(int odp_no)
        {
            string sorgu = "SELECT odp_no,odp_adi FROM ODEME_PLANLARI WHERE odp_no=@odp_no";
            // Never null: an unknown number gives an empty payment plan with the number asked for.
            OdemePlani sonuc = new OdemePlani();
            // Set before the query, so the number is kept also when the query throws.
            sonuc.odp_no = odp_no;

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@odp_no", odp_no);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        // The stored number equals odp_no, since the row matched on it.
                        sonuc.odp_no = Convert.ToInt32(sqliteReader[0]);
                        sonuc.odp_adi = sqliteReader.GetSafeString(1);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return sonuc;
        }

        /// <summary>
        /// KOD/TEXT list of every payment plan, the number as its code.
        /// </summary>
        public static List<GenelList> GetOdemePlaniGenelList()
        {
            string sorgu = "SELECT odp_no,odp_adi FROM ODEME_PLANLARI ORDER BY odp_no";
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
                        // The number becomes the Kod text, so plan 3 gets Kod "3"; a NULL odp_no
                        // throws here and the list stops at the rows read so far.
                        item.Kod = Convert.ToInt32(sqliteReader[0]).ToString();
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
