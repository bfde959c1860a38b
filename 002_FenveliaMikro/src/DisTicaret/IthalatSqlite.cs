/*
 * Reads import file records from the ITHALAT_DOSYALARI table over the connection returned by
 * AppBase.GetDbConnectionSync. One method looks up a single record by code, and the other lists
 * every record as code/text pairs. Both swallow any exception and still return an object, so
 * callers never see a database error.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.DepolarArasiSiparisler;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.DisTicaret
{
    public static class IthalatSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        public static Ithalat GetIthalat(string ith_kodu)
        {
            string sorgu = "SELECT ith_kodu,ith_ismi FROM ITHALAT_DOSYALARI WHERE ith_kodu=@ith_kodu";
            Ithalat ithalat = new Ithalat();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    // The code is passed as a parameter, not concatenated into the SQL text.
                    command.Parameters.AddWithValue("@ith_kodu", ith_kodu);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    // Only the first matching row is read; any further rows with the same code are
                    // ignored.
                    if (sqliteReader.HasRows)
                    {
                        sqliteReader.Read();
                        ithalat.ith_kodu = sqliteReader[0].ToString();  //ith_kodu
                        ithalat.ith_ismi = sqliteReader[1].ToString();//ith_ismi
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            // If no row matched or the query threw, this is a new Ithalat whose fields were never
            // assigned, so callers cannot tell "not found" from "failed".
            return ithalat;
        }

        /// <summary>
        /// KOD/TEXT olarak ithalat listesini döner
        /// </summary>
        public static List<GenelList> GetIthalatGenelList()
        {
            // Rows come back ordered by ith_kodu, so the list is sorted by code.
            string sorgu = @"SELECT ith_kodu,ith_ismi FROM ITHALAT_DOSYALARI ORDER BY ith_kodu";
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

            // If an exception occurs partway through reading, the items already added are still
            // returned, so the list may be partial.
            return result;
        }
    }
}
