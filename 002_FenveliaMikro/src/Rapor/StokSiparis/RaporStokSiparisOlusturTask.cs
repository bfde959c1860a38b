/*
 * Builds the ungrouped order report in three steps. First the options are copied into a fresh
 * sonuc with no rows. Then every matching SIPARISLER row is read into a RaporStokSiparisSatir in
 * ham. Last, the lookup names are loaded and handed over. The WHERE clause is assembled from fixed
 * conditions, one optional delivery condition and the filter helpers. Those helpers add their own
 * SQL text and parameters to the same command. Code columns are turned into positions through a
 * RaporTanimlari built on the same connection. The event is raised after success or failure with
 * the report, the lines read so far, the options and the answer.
 */
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;
using System;

namespace Fenvelia.Mikro.Rapor.StokSiparis
{
    /// <summary>
    /// Reads the customer order lines (sip_tip 0) of the chosen period from SIPARISLER. A line's
    /// undelivered rest is waiting while the line is open and cancelled once it is closed
    /// (sip_kapat_fl). The delivery choice keeps all lines, fully delivered ones, lines with a
    /// waiting rest or closed lines with a cancelled rest. Amounts are turned into the main
    /// currency with the line's rate; a line's sales rep is its customer's. The result goes out ungrouped; the report page groups it.
    /// The answer starts with "Hata" when the lines could not be read.
    /// </summary>
    public class RaporStokSiparisOlusturTask
    {
        /// <summary>
        /// Cevap is empty on success.
        /// </summary>
        public delegate void RaporStokSiparisOlusturTaskHandler(object sender, RaporStokSiparisSonuc rapor_sonuc, RaporStokSiparisSonucHam rapor_sonuc_ham, RaporStokSiparisSecenekleri rapor_secenekleri, string Cevap);
        public event RaporStokSiparisOlusturTaskHandler OnRaporStokSiparisOlusturTaskBitti;

        public void Baslat(RaporStokSiparisSecenekleri secenekler)
        {
            RaporStokSiparisSonuc sonuc = new RaporStokSiparisSonuc
            {
                baslangic_tarihi = secenekler.baslangic_tarihi,
                bitis_tarihi = secenekler.bitis_tarihi,
                gruplandirma_secenegi = secenekler.gruplandirma_secenegi,
                siralama_secenegi = secenekler.siralama_secenegi,
                tutar1_secenek = secenekler.tutar1_secenek,
                tutar2_secenek = secenekler.tutar2_secenek,
                tutar3_secenek = secenekler.tutar3_secenek,
                miktar1_secenek = secenekler.miktar1_secenek,
                miktar2_secenek = secenekler.miktar2_secenek,
                miktar3_secenek = secenekler.miktar3_secenek,
            };
            RaporStokSiparisSonucHam ham = new RaporStokSiparisSonucHam();
            // Stays "" unless the catch below sets it.
            string cevap = "";

            try
            {
                SqliteConnection connection = AppBase.GetDbConnectionSync();
                // Maps codes to positions while the rows are read; names are filled in only after
                // the loop.
                RaporTanimlari tanimlar = new RaporTanimlari(connection);
                using (var command = connection.CreateCommand())
                {
                    // The loop reads by column position, so reordering this SELECT breaks the
                    // reads; column 3 is a constant empty string that is never read, and column 11
                    // sums the six discount columns with null counted as 0.
                    string sorgu = @"SELECT sip_tarih,sip_stok_kod,sip_musteri_kod,'',sip_depono,sip_projekodu,sip_stok_sormerk,
                                            sip_miktar,sip_teslim_miktar,sip_kapat_fl,sip_tutar,
                                            IFNULL(sip_iskonto_1,0)+IFNULL(sip_iskonto_2,0)+IFNULL(sip_iskonto_3,0)+IFNULL(sip_iskonto_4,0)+IFNULL(sip_iskonto_5,0)+IFNULL(sip_iskonto_6,0),
                                            sip_vergi,sip_doviz_cinsi,sip_doviz_kuru
                                     FROM SIPARISLER
                                     WHERE sip_tip=0 AND julianday(sip_tarih)>=julianday(@baslangic) AND julianday(sip_tarih)<=julianday(@bitis)";
                    // Both ends are compared through julianday, so the match is by date value, and
                    // both ends are inclusive.
                    command.Parameters.AddWithValue("@baslangic", RaporHelper.TarihText(secenekler.baslangic_tarihi));
                    command.Parameters.AddWithValue("@bitis", RaporHelper.TarihText(secenekler.bitis_tarihi));
                    // Delivered also keeps lines delivered beyond the ordered quantity; a null
                    // close flag counts as open; any other choice adds no condition.
                    switch (secenekler.teslim_durumu)
                    {
                        case enum_siparis_teslim_durumu_secenekleri.TeslimEdilen:
                            sorgu += " AND sip_teslim_miktar>=sip_miktar";
                            break;
                        case enum_siparis_teslim_durumu_secenekleri.Bekleyen:
                            sorgu += " AND sip_teslim_miktar<sip_miktar AND IFNULL(sip_kapat_fl,0)=0";
                            break;
                        case enum_siparis_teslim_durumu_secenekleri.Vazgecilen:
                            sorgu += " AND sip_teslim_miktar<sip_miktar AND IFNULL(sip_kapat_fl,0)<>0";
                            break;
                    }
                    // Each helper may add parameters to command and returns an SQL fragment; all
                    // fragments join the WHERE clause before ORDER BY, and CommandText is set only
                    // once the text is complete.
                    sorgu += secenekler.StokFiltresi(command, "sip_stok_kod")
                        + secenekler.CariFiltresi(command, "sip_musteri_kod")
                        + RaporHelper.KodFiltresi(command, "sip_depono", secenekler.depolar, secenekler.depolar_secenek)
                        + RaporHelper.KodFiltresi(command, "sip_projekodu", secenekler.proje_kodlari, secenekler.proje_kodlari_secenek)
                        + RaporHelper.KodFiltresi(command, "sip_stok_sormerk", secenekler.sorumluluk_merkezleri, secenekler.sorumluluk_merkezleri_secenek)
                        + " ORDER BY sip_tarih";
                    command.CommandText = sorgu;

                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            double miktar = reader.GetSafeDouble(7);
                            double teslim = reader.GetSafeDouble(8);
                            // The rest is clamped at 0, so a line with 10 ordered and 12 delivered
                            // has neither a waiting nor a cancelled rest. With 10 ordered and 4
                            // delivered, an open line waits 6 and a closed one has 6 cancelled.
                            double kalan = Math.Max(miktar - teslim, 0);
                            bool kapali = reader.GetSafeInt(9) != 0;
                            int doviz_cinsi = reader.GetSafeInt(13);
                            double doviz_kuru = reader.GetSafeDouble(14);
                            // Each amount is converted with the line's own currency kind and rate
                            // against AppBase's main currency.
                            RaporStokSiparisSatir satir = new RaporStokSiparisSatir
                            {
                                tarih = reader.GetSafeDateTime(0),
                                stok_sira_no = tanimlar.StokSiraNo(reader.GetSafeString(1)),
                                cari_sira_no = tanimlar.CariSiraNo(reader.GetSafeString(2)),
                                depo_sira_no = tanimlar.SiraNo(tanimlar.depolar, reader.GetSafeString(4)),
                                proje_sira_no = tanimlar.SiraNo(tanimlar.projeler, reader.GetSafeString(5)),
                                sorumluluk_merkezi_sira_no = tanimlar.SiraNo(tanimlar.sorumluluk_merkezleri, reader.GetSafeString(6)),
                                siparis_miktari = miktar,
                                teslim_edilen_miktar = teslim,
                                bekleyen_miktar = kapali ? 0 : kalan,
                                vazgecilen_miktar = kapali ? kalan : 0,
                                brut_tutar = RaporHelper.AnaDovizeCevir(reader.GetSafeDouble(10), doviz_cinsi, doviz_kuru, AppBase._ana_doviz_cinsi),
                                iskonto_tutari = RaporHelper.AnaDovizeCevir(reader.GetSafeDouble(11), doviz_cinsi, doviz_kuru, AppBase._ana_doviz_cinsi),
                                vergi_tutari = RaporHelper.AnaDovizeCevir(reader.GetSafeDouble(12), doviz_cinsi, doviz_kuru, AppBase._ana_doviz_cinsi),
                            };
                            // Needs cari_sira_no, so it runs after the initializer has set it.
                            satir.plasiyer_sira_no = tanimlar.cariler[satir.cari_sira_no].cari_temsilci_sira_no;
                            ham.sonuc_ham.Add(satir);
                        }
                    }
                }
                // Names are loaded once, after all positions are known, then ham.Aktar takes the
                // lookup lists.
                tanimlar.IsimleriOku();
                ham.Aktar(tanimlar);
            }
            catch (Exception ex)
            {
                // Lines added before the failure stay in ham.
                cevap = "Hata : " + ex.Message;
            }

            // Raised on both paths; the receiver checks Cevap before using the lines.
            OnRaporStokSiparisOlusturTaskBitti?.Invoke(this, sonuc, ham, secenekler, cevap);
        }
    }
}
