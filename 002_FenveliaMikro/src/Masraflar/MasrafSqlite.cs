using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.Masraflar
{
    public static class MasrafSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        /// <summary>
        /// KOD/TEXT list of the expense (service) accounts. Each comma separated list, when not
        /// empty, keeps only the accounts of those types, classes or groups.
        /// </summary>
        public static List<GenelList> GetMasrafGenelList(string tip_kodlari, string sinif_kodlari, string grup_kodlari)
        {
            List<GenelList> result = new List<GenelList>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    string sorgu = "SELECT hiz_kod,hiz_isim FROM HIZMET_HESAPLARI WHERE 1=1";
                    sorgu += KodListesiKosulu(command, "hiz_tip", tip_kodlari);
                    sorgu += KodListesiKosulu(command, "hiz_sinif_kodu", sinif_kodlari);
                    sorgu += KodListesiKosulu(command, "hiz_grup_kodu", grup_kodlari);
                    command.CommandText = sorgu + " ORDER BY hiz_kod";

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

        /// <summary>
        /// " AND kolon IN (@k0,@k1...)" for a comma separated code list, each code a parameter; empty
        /// for an empty list.
        /// </summary>
        static string KodListesiKosulu(SqliteCommand command, string kolon, string kodlar)
        {
            if (string.IsNullOrWhiteSpace(kodlar))
                return "";
            List<string> isimler = new List<string>();
            foreach (string kod in kodlar.Split(','))
            {
                if (kod.Trim() == "")
                    continue;
                string isim = "@" + kolon + isimler.Count;
                command.Parameters.AddWithValue(isim, kod.Trim());
                isimler.Add(isim);
            }
            return isimler.Count == 0 ? "" : " AND " + kolon + " IN (" + string.Join(",", isimler) + ")";
        }
    }
}
