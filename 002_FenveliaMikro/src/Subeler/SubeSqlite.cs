/*
 * Reads branches from the device's SUBELER table: one branch by number, or every branch as a
 * KOD/TEXT list. Each method opens a command on AppBase.GetDbConnectionSync and disposes only the
 * command. Each swallows any error, so the caller gets an empty branch or a shorter list instead
 * of an exception.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.Subeler
{
    public static class SubeSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        public static Sube GetSube(int Sube_no)
        {
            string sorgu = "SELECT Sube_no,Sube_adi FROM SUBELER WHERE Sube_no=@Sube_no";
            // Never null: an unknown number gives an empty branch with the number asked for.
            Sube sonuc = new Sube();
            sonuc.Sube_no = Sube_no;

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@Sube_no", Sube_no);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        // Convert.ToInt32 accepts the 64-bit integer that SQLite returns. A NULL
                        // here throws into the catch, which leaves the name empty and keeps the
                        // number that was asked for.
                        sonuc.Sube_no = Convert.ToInt32(sqliteReader[0]);
                        sonuc.Sube_adi = sqliteReader.GetSafeString(1);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return sonuc;
        }

        /// <summary>
        /// KOD/TEXT list of every branch, the number as its code.
        /// </summary>
        public static List<GenelList> GetSubeGenelList()
        {
            // The query alone sets the order; the list is not sorted again after the number is
            // turned into text.
            string sorgu = "SELECT Sube_no,Sube_adi FROM SUBELER ORDER BY Sube_no";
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
                        // The number becomes the text code, so 3 gives "3". Rows read before any
                        // error stay in the list.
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
