/*
 * Builds the raw sales report. The period and display choices are copied into a fresh result, and
 * one query reads the qualifying lines, with their cost worked out in SQL. Each row becomes a line
 * whose codes are stored as positions in the shared lookup lists and whose amounts are in the main
 * currency. After the loop the names are read and the lists handed to the raw result, which goes
 * to the handler with the result, the options and the answer.
 */
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;
using System;

namespace Fenvelia.Mikro.Rapor.StokSatis
{
    /// <summary>
    /// Reads the sales lines of the chosen period from STOK_HAREKETLERI: outgoing normal lines
    /// (sth_tip 1, sth_normal_iade 0) as sales and incoming return lines (sth_tip 0,
    /// sth_normal_iade 1) as returns, only lines with a customer. The invoice choice keeps all
    /// lines, only invoiced ones (sth_fat_uid set) or only lines not yet invoiced. Amounts are
    /// turned into the main currency with the line's rate; a line's cost is its quantity at the
    /// stock's average entry cost (main-currency entry cost over entry quantity in
    /// STOK_HAREKETLERI_OZET); its sales rep is its customer's. The lines carry no delivery
    /// address, so the address count counts customers. The result goes out ungrouped (an empty
    /// item list): the report page groups it. The finished event is raised on every path; its
    /// answer starts with "Hata" when the lines could not be read.
    /// </summary>
    public class RaporStokSatisOlusturTask
    {
        public delegate void RaporStokSatisOlusturTaskHandler(object sender, RaporStokSatisSonuc rapor_sonuc, RaporStokSatisSonucHam rapor_sonuc_ham, RaporStokSatisSecenekleri rapor_secenekleri, string Cevap);
        public event RaporStokSatisOlusturTaskHandler OnRaporStokSatisOlusturTaskBitti;

        public void Baslat(RaporStokSatisSecenekleri secenekler)
        {
            // iadeler_dusulsun_mu is copied because grouping reads it from the result, not from
            // the options.
            RaporStokSatisSonuc sonuc = new RaporStokSatisSonuc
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
                iadeler_dusulsun_mu = secenekler.iadeler_dusulsun_mu,
            };
            RaporStokSatisSonucHam ham = new RaporStokSatisSonucHam();
            string cevap = "";

            try
            {
                SqliteConnection connection = AppBase.GetDbConnectionSync();
                RaporTanimlari tanimlar = new RaporTanimlari(connection);
                using (var command = connection.CreateCommand())
                {
                    // A sale leaves from the exit warehouse and a return comes into the entry
                    // warehouse. The same expression is reused in the warehouse filter, so the
                    // filter tests the warehouse the line shows.
                    string depo = "(CASE WHEN sth_tip=0 THEN sth_giris_depo_no ELSE sth_cikis_depo_no END)";
                    // This test is used as it stands or behind NOT. A NULL sth_fat_uid makes it
                    // plainly false rather than NULL, so NOT takes exactly the lines the test
                    // rejects, and the two invoice choices split the lines between them.
                    string faturali = "(sth_fat_uid IS NOT NULL AND sth_fat_uid<>'' AND sth_fat_uid<>X'00000000000000000000000000000000' AND sth_fat_uid<>'00000000-0000-0000-0000-000000000000')";
                    // The discount is the sum of the six discount columns, with missing ones
                    // counted as 0. The cost is the quantity times the stock's average entry cost:
                    // 250 of entry cost over 10 entered units gives 25, so 4 units cost 100.
                    // NULLIF turns a zero entry quantity into NULL, and IFNULL then makes the cost
                    // 0 instead of failing on the division. The period test is inclusive at both
                    // ends.
                    string sorgu = @"SELECT sth_tarih,sth_tip,sth_stok_kod,sth_cari_kodu,''," + depo + @",sth_proje_kodu,sth_stok_srm_merkezi,0,
                                            sth_miktar,sth_tutar,IFNULL(sth_iskonto1,0)+IFNULL(sth_iskonto2,0)+IFNULL(sth_iskonto3,0)+IFNULL(sth_iskonto4,0)+IFNULL(sth_iskonto5,0)+IFNULL(sth_iskonto6,0),sth_vergi,
                                            sth_miktar*IFNULL((SELECT SUM(sho_Maliyet_Ana_Giris)/NULLIF(SUM(sho_GirisNormal),0) FROM STOK_HAREKETLERI_OZET WHERE sho_StokKodu=sth_stok_kod),0),
                                            sth_har_doviz_cinsi,sth_har_doviz_kuru
                                     FROM STOK_HAREKETLERI
                                     WHERE ((sth_tip=1 AND sth_normal_iade=0) OR (sth_tip=0 AND sth_normal_iade=1)) AND IFNULL(sth_cari_kodu,'')<>''
                                       AND julianday(sth_tarih)>=julianday(@baslangic) AND julianday(sth_tarih)<=julianday(@bitis)";
                    // Both dates go in as text from RaporHelper.TarihText, which julianday then
                    // compares as days.
                    command.Parameters.AddWithValue("@baslangic", RaporHelper.TarihText(secenekler.baslangic_tarihi));
                    command.Parameters.AddWithValue("@bitis", RaporHelper.TarihText(secenekler.bitis_tarihi));
                    if (secenekler.fatura_durumu_secenegi == enum_fatura_durumu_secenekleri.Faturalasmislar)
                        sorgu += " AND " + faturali;
                    else if (secenekler.fatura_durumu_secenegi == enum_fatura_durumu_secenekleri.Irsaliyeler)
                        sorgu += " AND NOT " + faturali;
                    // ORDER BY must come last, after every appended filter condition.
                    sorgu += secenekler.StokFiltresi(command, "sth_stok_kod")
                        + secenekler.CariFiltresi(command, "sth_cari_kodu")
                        + RaporHelper.KodFiltresi(command, depo, secenekler.depolar, secenekler.depolar_secenek)
                        + RaporHelper.KodFiltresi(command, "sth_proje_kodu", secenekler.proje_kodlari, secenekler.proje_kodlari_secenek)
                        + RaporHelper.KodFiltresi(command, "sth_stok_srm_merkezi", secenekler.sorumluluk_merkezleri, secenekler.sorumluluk_merkezleri_secenek)
                        + " ORDER BY sth_tarih";
                    command.CommandText = sorgu;

                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Currency and rate are read once per line and used for the three
                            // sales amounts. The cost is left as read, since the SQL already works
                            // it out from main-currency entry costs.
                            int doviz_cinsi = reader.GetSafeInt(14);
                            double doviz_kuru = reader.GetSafeDouble(15);
                            RaporStokSatisSatir satir = new RaporStokSatisSatir
                            {
                                tarih = reader.GetSafeDateTime(0),
                                iade = reader.GetSafeInt(1) == 0,
                                stok_sira_no = tanimlar.StokSiraNo(reader.GetSafeString(2)),
                                cari_sira_no = tanimlar.CariSiraNo(reader.GetSafeString(3)),
                                depo_sira_no = tanimlar.SiraNo(tanimlar.depolar, reader.GetSafeString(5)),
                                proje_sira_no = tanimlar.SiraNo(tanimlar.projeler, reader.GetSafeString(6)),
                                sorumluluk_merkezi_sira_no = tanimlar.SiraNo(tanimlar.sorumluluk_merkezleri, reader.GetSafeString(7)),
                                adres_no = reader.GetSafeInt(8),
                                miktar = reader.GetSafeDouble(9),
                                brut_tutar = RaporHelper.AnaDovizeCevir(reader.GetSafeDouble(10), doviz_cinsi, doviz_kuru, AppBase._ana_doviz_cinsi),
                                iskonto_tutari = RaporHelper.AnaDovizeCevir(reader.GetSafeDouble(11), doviz_cinsi, doviz_kuru, AppBase._ana_doviz_cinsi),
                                vergi_tutari = RaporHelper.AnaDovizeCevir(reader.GetSafeDouble(12), doviz_cinsi, doviz_kuru, AppBase._ana_doviz_cinsi),
                                maliyet = reader.GetSafeDouble(13),
                            };
                            // This needs cari_sira_no to be set above. The line takes the sales
                            // rep its customer has in the lookup list.
                            satir.plasiyer_sira_no = tanimlar.cariler[satir.cari_sira_no].cari_temsilci_sira_no;
                            ham.sonuc_ham.Add(satir);
                        }
                    }
                }
                // Names are read once, after every code of the lines has been looked up.
                tanimlar.IsimleriOku();
                ham.Aktar(tanimlar);
            }
            catch (Exception ex)
            {
                // Lines read before the failure stay in ham and still go out with the event.
                cevap = "Hata : " + ex.Message;
            }

            OnRaporStokSatisOlusturTaskBitti?.Invoke(this, sonuc, ham, secenekler, cevap);
        }
    }
}
