/*
 * Reads Mikro's FIRMALAR table (company number and title) through the app's shared synchronous
 * connection from AppBase. This is not the device's FIRMALAR table of
 * FenveliaFirmaBilgileriSqlite, which has other columns. Both methods swallow every exception, so
 * a failed query looks like a missing row. GetFirma then returns a company with the number asked
 * for and an empty title, and GetFirmaGenelList returns the rows read so far.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.Firmalar
{
    public static class FirmaSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        public static Firma GetFirma(int fir_sirano)
        {
            string sorgu = "SELECT fir_sirano,fir_unvan FROM FIRMALAR WHERE fir_sirano=@fir_sirano";
            // Never null: an unknown number gives an empty company with the number asked for.
            Firma sonuc = new Firma();
            sonuc.fir_sirano = fir_sirano;

            try
            {
                // Only the command is disposed; the connection from AppBase.GetDbConnectionSync
                // stays open for other callers.
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@fir_sirano", fir_sirano);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        sonuc.fir_sirano = Convert.ToInt32(sqliteReader[0]);
                        sonuc.fir_unvan = sqliteReader.GetSafeString(1);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return sonuc;
        }

        /// <summary>
        /// KOD/TEXT list of every company, the number as its code.
        /// </summary>
        public static List<GenelList> GetFirmaGenelList()
        {
            string sorgu = "SELECT fir_sirano,fir_unvan FROM FIRMALAR ORDER BY fir_sirano";
            List<GenelList> result = new List<GenelList>();

            // Rows added before an exception stay in the result, so a failure partway through
            // gives a shorter list, not an empty one.
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        GenelList item = new GenelList();
                        // The number is read as an int and turned into text for GenelList.Kod:
                        // company 3 becomes "3".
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
