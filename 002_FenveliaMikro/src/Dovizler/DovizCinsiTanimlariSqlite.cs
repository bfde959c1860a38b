/*
 * Loads every currency definition from KUR_ISIMLERI into one DovizCinsiTanimlari, whose
 * GetDovizCinsiTanimi lookup then answers callers from memory without another query.
 */
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Dovizler
{
    public static class DovizCinsiTanimlariSqlite
    {
        /// <summary>
        /// KUR_ISIMLERI tablosundaki tanimlar, Kur_No sirasiyla
        /// </summary>
        public static DovizCinsiTanimlari GetDovizCinsiTanimlari()
        {
            string sorgu = "SELECT Kur_No,Kur_sembol,Kur_adi FROM KUR_ISIMLERI ORDER BY Kur_No";
            // Returned even when the query throws, so callers get an empty or partial set instead
            // of an exception; the reader fills it in Kur_No order.
            DovizCinsiTanimlari result = new DovizCinsiTanimlari();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        DovizCinsiTanimi item = new DovizCinsiTanimi();
                        item.Kur_No = sqliteReader.GetSafeInt(0);
                        item.Kur_sembol = sqliteReader.GetSafeString(1);
                        item.Kur_adi = sqliteReader.GetSafeString(2);
                        result._doviz_cinsi_tanimlari.Add(item);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return result;
        }
    }
}
