/*
 * Reads sale price list definitions from the local SQLite table STOK_SATIS_FIYAT_LISTE_TANIMLARI
 * through the connection AppBase.GetDbConnectionSync gives. It can return one list by its sequence
 * number, or all lists as code/text pairs. Both methods build their result before the query and
 * return it even if the query throws, so a caller gets a default object or an empty list instead
 * of an exception.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Stoklar.FiyatListeleri
{
    public static class FiyatListesiSqlite
    {
        /// <summary>
        /// Sira numarasi verilen fiyat listesi; bulunamazsa o numarali, aciklamasi bos bir liste
        /// </summary>
        public static FiyatListesi GetFiyatListesi(int sfl_sirano)
        {
            FiyatListesi liste = new FiyatListesi();
            // Set before the query, so a missing row or a failed query still returns a list with
            // the requested number, an empty description and sfl_kdvdahil false.
            liste.sfl_sirano = sfl_sirano;
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT sfl_sirano,sfl_aciklama,sfl_kdvdahil FROM STOK_SATIS_FIYAT_LISTE_TANIMLARI WHERE sfl_sirano=@sirano";
                    command.Parameters.AddWithValue("@sirano", sfl_sirano);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    if (sqliteReader.Read())
                    {
                        liste.sfl_sirano = sqliteReader.GetSafeInt(0);
                        liste.sfl_aciklama = sqliteReader.GetSafeString(1);
                        // The flag is stored as an integer: any nonzero value reads as true and 0
                        // reads as false.
                        liste.sfl_kdvdahil = sqliteReader.GetSafeInt(2) != 0;
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            return liste;
        }

        /// <summary>
        /// KOD (sira no) / TEXT (aciklama) olarak fiyat listeleri
        /// </summary>
        public static List<GenelList> GetFiyatListesiGenelList()
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "SELECT sfl_sirano,sfl_aciklama FROM STOK_SATIS_FIYAT_LISTE_TANIMLARI ORDER BY sfl_sirano";

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        GenelList item = new GenelList();
                        // Kod holds the sequence number as text, so list 2 gives "2". Rows come in
                        // ascending number order, and an empty table gives an empty list.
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
    }
}
