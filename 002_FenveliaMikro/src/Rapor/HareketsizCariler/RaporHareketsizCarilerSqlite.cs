/*
 * Lists customers that have no account movements, for one sales rep or for all of them, reading
 * from the app's shared SQLite connection into RaporHareketsizCariler rows.
 */
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;
using System.Collections.Generic;

namespace Fenvelia.Mikro.Rapor.HareketsizCariler
{
    public static class RaporHareketsizCarilerSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        /// <summary>
        /// Customers that have no movement in CARI_HESAP_HAREKETLERI, ordered by code. With a
        /// personnel code only that sales rep's customers are listed; an empty code lists all. A
        /// read error gives the rows read so far.
        /// </summary>
        public static List<RaporHareketsizCariler> GetHareketsizCariler(string cari_personel_kodu)
        {
            // NOT EXISTS keeps customers with no CARI_HESAP_HAREKETLERI row for their code. The
            // rep name falls back to '' when no personnel row matches or a name part is NULL,
            // since NULL || text is NULL in SQLite.
            string sorgu = @"SELECT cari_kod,cari_unvan1,cari_unvan2,cari_temsilci_kodu,
                                    IFNULL((SELECT cari_per_adi || ' ' || cari_per_soyadi FROM CARI_PERSONEL_TANIMLARI WHERE cari_per_kod=cari_temsilci_kodu),'')
                             FROM CARI_HESAPLAR
                             WHERE NOT EXISTS (SELECT 1 FROM CARI_HESAP_HAREKETLERI WHERE cha_kod=cari_kod)
                               AND (@personel='' OR cari_temsilci_kodu=@personel)
                             ORDER BY cari_kod";
            List<RaporHareketsizCariler> result = new List<RaporHareketsizCariler>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    // Null becomes "", which the @personel='' test treats as all reps.
                    command.Parameters.AddWithValue("@personel", cari_personel_kodu ?? "");

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        // Trimming the rep name removes the joining space left when one name part
                        // is empty.
                        result.Add(new RaporHareketsizCariler
                        {
                            cari_kodu = sqliteReader.GetSafeString(0),
                            cari_unvan1 = sqliteReader.GetSafeString(1),
                            cari_unvan2 = sqliteReader.GetSafeString(2),
                            cari_plasiyer_kodu = sqliteReader.GetSafeString(3),
                            cari_plasiyer_adi_soyadi = sqliteReader.GetSafeString(4).Trim(),
                        });
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            // On any error the rows read before it are returned, which may be none.
            return result;
        }
    }
}
