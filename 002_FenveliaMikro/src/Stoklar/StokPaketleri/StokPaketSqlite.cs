/*
 * Reads STOK_PAKET_TANIMLARI from the local SQLite database. GetStokPaket returns every line of
 * one package as STOK_PAKET_TANIMLARI objects. GetPaketGenelList returns one code/name pair per
 * package. Both swallow exceptions and return whatever has been collected.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Stoklar.StokPaketleri
{
    public static class StokPaketSqlite
    {
        /// <summary>
        /// Paketin satirlari, satir sirasiyla; paket yoksa bos liste
        /// </summary>
        public static List<STOK_PAKET_TANIMLARI> GetStokPaket(string pak_kod)
        {
            List<STOK_PAKET_TANIMLARI> result = new List<STOK_PAKET_TANIMLARI>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // Lines are sorted by pak_satirno. The RECid columns are not selected, so
                    // pak_RECid_DBCno and pak_RECid_RECno stay 0 on every line returned here.
                    command.CommandText = "SELECT pak_Guid,pak_kod,pak_stokkod,pak_aciklama,pak_ismi,pak_miktar,pak_fiyat,pak_satirno,pak_vergidahilfl,pak_master_tip,pak_detay_tip,pak_doviz_cins,pak_ve_veya FROM STOK_PAKET_TANIMLARI WHERE pak_kod=@pak_kod ORDER BY pak_satirno";
                    command.Parameters.AddWithValue("@pak_kod", pak_kod ?? "");

                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        STOK_PAKET_TANIMLARI p = new STOK_PAKET_TANIMLARI();
                        // A NULL pak_Guid becomes Guid.Empty.
                        p.pak_Guid = r.IsDBNull(0) ? Guid.Empty : r.GetGuid(0);
                        p.pak_kod = r.GetSafeString(1);
                        p.pak_stokkod = r.GetSafeString(2);
                        p.pak_aciklama = r.GetSafeString(3);
                        p.pak_ismi = r.GetSafeString(4);
                        p.pak_miktar = r.GetSafeDouble(5);
                        p.pak_fiyat = r.GetSafeDouble(6);
                        p.pak_satirno = r.GetSafeInt(7);
                        p.pak_vergidahilfl = r.GetSafeInt(8);
                        p.pak_master_tip = r.GetSafeInt(9);
                        p.pak_detay_tip = r.GetSafeInt(10);
                        p.pak_doviz_cins = r.GetSafeInt(11);
                        p.pak_ve_veya = r.GetSafeInt(12);
                        result.Add(p);
                    }
                    r.Close();
                }
            }
            catch { }
            // An unknown code gives an empty list. After an exception, the lines read so far are
            // returned.
            return result;
        }

        /// <summary>
        /// KOD (paket kodu) / TEXT (paket ismi) olarak paketler, her paket bir kez
        /// </summary>
        public static List<GenelList> GetPaketGenelList()
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // GROUP BY merges all lines of a package into one row, and MAX picks the
                    // greatest pak_ismi among them. For example, lines named "A" and "B" under one
                    // code show as "B". A name stored on only some lines still appears, because it
                    // is greater than "" and MAX ignores NULL.
                    command.CommandText = "SELECT pak_kod,MAX(pak_ismi) FROM STOK_PAKET_TANIMLARI GROUP BY pak_kod ORDER BY pak_kod";

                    SqliteDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        GenelList item = new GenelList();
                        item.Kod = r.GetSafeString(0);
                        item.Text = r.GetSafeString(1);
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
