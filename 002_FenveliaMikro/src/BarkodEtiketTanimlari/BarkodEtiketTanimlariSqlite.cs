/*
 * Reads the barcode label types from BARKOD_ETIKET_TANIMLARI as a KOD/TEXT list or a single name,
 * on the AppBase connection; any error leaves the empty list or empty name that was set before the
 * query.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.BarkodEtiketTanimlari
{
    public static class BarkodEtiketTanimlariSqlite
    {
        /// <summary>
        /// KOD (etiket no) / TEXT (etiket adi) olarak etiket basimi tipleri
        /// </summary>
        public static List<GenelList> GetEtiketGenelList()
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Label numbers come back in ascending order.
                    command.CommandText = "SELECT etk_no,etk_adi FROM BARKOD_ETIKET_TANIMLARI ORDER BY etk_no";

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        GenelList item = new GenelList();
                        // The integer label number is kept as text, so callers parse Kod back to
                        // get etk_no.
                        item.Kod = sqliteReader.GetSafeInt(0).ToString();
                        item.Text = sqliteReader.GetSafeString(1);
                        result.Add(item);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Etiket tipinin adi; tanimsiz tip icin bos
        /// </summary>
        public static string GetEtiketAdi(int etk_no)
        {
            string adi = "";
            // On failure or no match the name stays "".
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT etk_adi FROM BARKOD_ETIKET_TANIMLARI WHERE etk_no=@etk_no";
                    command.Parameters.AddWithValue("@etk_no", etk_no);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read()) adi = sqliteReader.GetSafeString(0);
                    sqliteReader.Close();
                }
            }
            catch { }
            return adi;
        }
    }
}
