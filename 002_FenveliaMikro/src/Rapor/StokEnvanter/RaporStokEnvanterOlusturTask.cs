/*
 * Builds the raw stock inventory report in one pass. It copies the display choices into a fresh
 * result, runs a single grouped query over the movement summary, and turns each row into a line
 * that points into the lookup lists by position. Names for those positions are read after the
 * query, and then the lists are handed to the raw result. The finished event carries the result,
 * the raw lines, the options and the answer, after a failure as well as on success.
 */
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;
using System;

namespace Fenvelia.Mikro.Rapor.StokEnvanter
{
    /// <summary>
    /// Reads the stock on hand per item and warehouse from the movement summary
    /// (STOK_HAREKETLERI_OZET): quantity = entries + entry returns - exits - exit returns, and its
    /// value the same sum of the main-currency cost columns. Items whose quantity comes to zero are
    /// left out. The result goes out ungrouped; the report page groups it. The answer starts with
    /// "Hata" when the summary could not be read.
    /// </summary>
    public class RaporStokEnvanterOlusturTask
    {
        /// <summary>
        /// Subscribers get four things: the display-only result with no rows yet, the raw lines
        /// they must group themselves, the options that produced them, and an answer that stays
        /// empty on success.
        /// </summary>
        public delegate void RaporStokEnvanterOlusturTaskHandler(object sender, RaporStokEnvanterSonuc rapor_sonuc, RaporStokEnvanterSonucHam rapor_sonuc_ham, RaporStokEnvanterSecenekleri rapor_secenekleri, string Cevap);
        public event RaporStokEnvanterOlusturTaskHandler OnRaporStokEnvanterOlusturTaskBitti;

        public void Baslat(RaporStokEnvanterSecenekleri secenekler)
        {
            // Only the display choices are copied here. List items, totals and the row count keep
            // their defaults until grouping fills them.
            RaporStokEnvanterSonuc sonuc = new RaporStokEnvanterSonuc
            {
                gruplandirma_secenegi = secenekler.gruplandirma_secenegi,
                siralama_secenegi = secenekler.siralama_secenegi,
                tutar1_secenek = secenekler.tutar1_secenek,
                tutar2_secenek = secenekler.tutar2_secenek,
                tutar3_secenek = secenekler.tutar3_secenek,
                miktar1_secenek = secenekler.miktar1_secenek,
                miktar2_secenek = secenekler.miktar2_secenek,
                miktar3_secenek = secenekler.miktar3_secenek,
            };
            RaporStokEnvanterSonucHam ham = new RaporStokEnvanterSonucHam();
            string cevap = "";

            try
            {
                SqliteConnection connection = AppBase.GetDbConnectionSync();
                RaporTanimlari tanimlar = new RaporTanimlari(connection);
                using (var command = connection.CreateCommand())
                {
                    // WHERE 1=1 lets each filter below be appended as a further condition wherever
                    // it falls. HAVING rounds to six places, so a sum such as 10 - 3.3 - 6.7,
                    // which floating point may leave a hair off zero, counts as zero and the line
                    // is dropped. The value column is not tested, so a line with stock but zero
                    // value stays.
                    string sorgu = @"SELECT sho_StokKodu,sho_Depo,
                                            SUM(IFNULL(sho_GirisNormal,0)+IFNULL(sho_GirisIade,0)-IFNULL(sho_CikisNormal,0)-IFNULL(sho_CikisIade,0)),
                                            SUM(IFNULL(sho_Maliyet_Ana_Giris,0)+IFNULL(sho_Maliyet_Ana_GirisIade,0)-IFNULL(sho_Maliyet_Ana_Cikis,0)-IFNULL(sho_Maliyet_Ana_CikisIade,0))
                                     FROM STOK_HAREKETLERI_OZET WHERE 1=1"
                        + secenekler.StokFiltresi(command, "sho_StokKodu")
                        + RaporHelper.KodFiltresi(command, "sho_Depo", secenekler.depolar, secenekler.depolar_secenek)
                        + @" GROUP BY sho_StokKodu,sho_Depo
                             HAVING ROUND(SUM(IFNULL(sho_GirisNormal,0)+IFNULL(sho_GirisIade,0)-IFNULL(sho_CikisNormal,0)-IFNULL(sho_CikisIade,0)),6)<>0
                             ORDER BY sho_StokKodu,sho_Depo";
                    command.CommandText = sorgu;

                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Positions are stored, not codes. The warehouse code is looked up in
                            // the warehouse list.
                            ham.sonuc_ham.Add(new RaporStokEnvanterSatir
                            {
                                stok_sira_no = tanimlar.StokSiraNo(reader.GetSafeString(0)),
                                depo_sira_no = tanimlar.SiraNo(tanimlar.depolar, reader.GetSafeString(1)),
                                miktar = reader.GetSafeDouble(2),
                                tutar = reader.GetSafeDouble(3),
                            });
                        }
                    }
                }
                // Names are read once, after the loop has looked up every code of the result.
                tanimlar.IsimleriOku();
                ham.Aktar(tanimlar);
            }
            catch (Exception ex)
            {
                // Lines read before the failure stay in ham and still go out with the event.
                cevap = "Hata : " + ex.Message;
            }

            OnRaporStokEnvanterOlusturTaskBitti?.Invoke(this, sonuc, ham, secenekler, cevap);
        }
    }
}
