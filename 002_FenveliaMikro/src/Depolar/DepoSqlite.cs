/*
 * Reads warehouses from the DEPOLAR table over the shared connection from
 * AppBase.GetDbConnectionSync. GetDepo loads one row into a Depo, and GetDepoGenelList returns
 * number/name pairs for lists. Both methods swallow every exception and return what they have
 * built so far instead of throwing.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Depolar
{
    public static class DepoSqlite
    {
        /// <summary>
        /// DEPOLAR.dep_tipi degeri: nakliye (arac) deposu
        /// </summary>
        public const int NakliyeDepoTipi = 3;

        public static Depo GetDepo(int dep_no)
        {
            string sorgu = "SELECT dep_no,dep_adi,dep_firmano,dep_subeno,dep_tipi FROM DEPOLAR WHERE dep_no=@dep_no";
            // Bulunamazsa numarasi verilen, adi bos bir depo doner.
            Depo depo = new Depo();
            // The same default Depo is returned when the query throws, because the catch below
            // discards the error.
            depo.dep_no = dep_no;

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@dep_no", dep_no);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        depo.dep_no = sqliteReader.GetSafeInt(0);
                        depo.dep_adi = sqliteReader.GetSafeString(1);
                        depo.dep_firmano = sqliteReader.GetSafeInt(2);
                        depo.dep_subeno = sqliteReader.GetSafeInt(3);
                        depo.dep_tipi = sqliteReader.GetSafeInt(4);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return depo;
        }

        /// <summary>
        /// KOD/TEXT olarak depo listesi. firmano -1 ise tum firmalar; sadece_nakliye ise yalniz nakliye depolari.
        /// </summary>
        public static List<GenelList> GetDepoGenelList(int firmano, bool sadece_nakliye)
        {
            // Each filter is switched off by its own parameter: @firmano=-1 makes the company test
            // true, and @sadece_nakliye=0 makes the type test true. For firmano 2 and
            // sadece_nakliye true, only rows with dep_firmano 2 and dep_tipi 3 come back, ordered
            // by dep_no.
            string sorgu = "SELECT dep_no,dep_adi FROM DEPOLAR WHERE (@firmano=-1 OR dep_firmano=@firmano) AND (@sadece_nakliye=0 OR dep_tipi=@nakliye_tipi) ORDER BY dep_no";
            List<GenelList> result = new List<GenelList>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@firmano", firmano);
                    command.Parameters.AddWithValue("@sadece_nakliye", sadece_nakliye ? 1 : 0);
                    command.Parameters.AddWithValue("@nakliye_tipi", NakliyeDepoTipi);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        GenelList item = new GenelList();
                        // Kod holds the warehouse number as text, and a NULL dep_no becomes "0".
                        item.Kod = sqliteReader.GetSafeInt(0).ToString();
                        item.Text = sqliteReader.GetSafeString(1);
                        result.Add(item);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            // If reading fails partway, the rows already added are still returned, so a short list
            // does not prove that the table has no more rows.
            return result;
        }
    }
}
