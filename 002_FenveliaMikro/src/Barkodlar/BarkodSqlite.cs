using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Barkodlar
{
    public static class BarkodSqlite
    {
        /// <summary>
        /// Stogun birim pointer'indaki (1-4) barkodu; renk / beden verilmezse renksiz-bedensiz barkod (0, 0).
        /// Bulunamazsa bos.
        /// </summary>
        public static string GetBarkodKodu(string sto_kod, int birim_pntr, int renk_no = 0, int beden_no = 0)
        {
            string barkod = "";
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT bar_kodu FROM BARKOD_TANIMLARI WHERE bar_stokkodu=@sto_kod AND bar_birimpntr=@birim AND IFNULL(bar_renkpntr,0)=@renk AND IFNULL(bar_bedenpntr,0)=@beden ORDER BY bar_kodu LIMIT 1";
                    command.Parameters.AddWithValue("@sto_kod", sto_kod ?? "");
                    command.Parameters.AddWithValue("@birim", birim_pntr);
                    command.Parameters.AddWithValue("@renk", renk_no);
                    command.Parameters.AddWithValue("@beden", beden_no);

                    SqliteDataReader r = command.ExecuteReader();
                    if (r.Read()) barkod = r.GetSafeString(0);
                    r.Close();
                }
            }
            catch { }
            return barkod;
        }

        /// <summary>
        /// KOD (barkod) / TEXT (barkod) olarak stogun barkodlari
        /// </summary>
        public static List<GenelList> GetBarkodList(string sto_kod)
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT bar_kodu FROM BARKOD_TANIMLARI WHERE bar_stokkodu=@sto_kod ORDER BY bar_birimpntr,bar_kodu";
                    command.Parameters.AddWithValue("@sto_kod", sto_kod ?? "");

                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        GenelList item = new GenelList();
                        item.Kod = r.GetSafeString(0);
                        item.Text = item.Kod;
                        result.Add(item);
                    }
                    r.Close();
                }
            }
            catch { }
            return result;
        }
    }
}
