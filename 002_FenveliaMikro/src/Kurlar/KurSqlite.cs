/*
 * Finds a currency's rate: for the main currency it returns the Kur defaults at once, otherwise it
 * reads the newest non-zero value from the price column that fiyat_no selects, keeping the
 * defaults when no row is found or the query fails.
 */
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Kurlar
{
    public static class KurSqlite
    {
        /// <summary>
        /// Doviz cinsinin en son tarihli kuru. fiyat_no (DovizFiyatNo parametresi) "1".."4" dov_fiyat1..dov_fiyat4
        /// kolonunu secer; baska bir deger dov_fiyat1 kabul edilir. Ana doviz (0) icin ve kur bulunamazsa kur 1 doner.
        /// </summary>
        public static Kur GetKur(int doviz_cinsi, string fiyat_no)
        {
            Kur kur = new Kur();
            kur.dov_no = doviz_cinsi;
            if (doviz_cinsi == enum_Doviz_Cinsi.TRL) return kur;

            string kolon;
            // kolon is always one of four fixed names, the only text joined into the query; null
            // becomes "" and " 2 " is trimmed, the latter picking dov_fiyat2.
            switch ((fiyat_no ?? "").Trim())
            {
                case "2": kolon = "dov_fiyat2"; break;
                case "3": kolon = "dov_fiyat3"; break;
                case "4": kolon = "dov_fiyat4"; break;
                default: kolon = "dov_fiyat1"; break;
            }
            // Zero rates are passed over: a newest row holding 0 and an older one holding 30.5
            // give 30.5 with the older row's date.
            string sorgu = "SELECT dov_tarih," + kolon + " FROM DOVIZ_KURLARI WHERE dov_no=@dov_no AND " + kolon + "<>0 ORDER BY dov_tarih DESC LIMIT 1";

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@dov_no", doviz_cinsi);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        kur.dov_tarih = sqliteReader.GetSafeDateTime(0);
                        kur.dov_fiyat = sqliteReader.GetSafeDouble(1);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return kur;
        }
    }
}
