/*
 * Builds the raw collections-due report in one reading pass and one follow-up loop. Baslat reads
 * every matching movement in date order into a Hesap per account key, keeping each debit as a
 * separate open item and adding the credits into one sum. It then closes each account's debits by
 * due date with that sum, drops accounts under the minimum, and keeps the open items due in the
 * range. Finally it fills the lookup lists from RaporTanimlari and raises
 * OnRaporYapilacakTahsilatlarOlusturTaskBitti once, on success or failure. Kopya and VadeTarihi
 * shape each debit item.
 */
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenvelia.Mikro.Rapor.YapilacakTahsilat
{
    /// <summary>
    /// Finds the open receivables from the customers' movements in CARI_HESAP_HAREKETLERI
    /// (cha_cari_cins 0). Per customer and currency (and per project or cost centre when the
    /// options keep them apart, and per company and branch) credits (cha_tip 1) close the oldest
    /// debits (cha_tip 0) first; what stays open of each debit is a receivable due on its due
    /// date: cha_vade, or the movement's own date when it has none. Receivables due in the
    /// options' date range are kept, for customers whose open
    /// balance in that currency reaches MinimumBakiye. The result goes out ungrouped; the report
    /// page groups it. The customer, project and cost-centre filters apply. The answer starts with "Hata" when the movements could not be read.
    /// </summary>
    public class RaporYapilacakTahsilatlarOlusturTask
    {
        /// <summary>
        /// Cevap stays empty on success; the options are passed back together with the results.
        /// </summary>
        public delegate void RaporYapilacakTahsilatlarOlusturTaskHandler(object sender, RaporYapilacakTahsilatlarSonuc rapor_sonuc, RaporYapilacakTahsilatlarSonucHam rapor_sonuc_ham, RaporYapilacakTahsilatlarSecenekleri rapor_secenekleri, string Cevap);
        public event RaporYapilacakTahsilatlarOlusturTaskHandler OnRaporYapilacakTahsilatlarOlusturTaskBitti;

        /// <summary>
        /// One account: ornek holds the positions that every debit item copies, acik_borclar the
        /// debits in reading order, and alacak the sum of its credits.
        /// </summary>
        class Hesap
        {
            public RaporYapilacakTahsilatlarSatir ornek;
            public List<RaporYapilacakTahsilatlarSatir> acik_borclar = new List<RaporYapilacakTahsilatlarSatir>();
            public double alacak;
        }

        public void Baslat(RaporYapilacakTahsilatlarSecenekleri secenekler)
        {
            // Holds only the range and the display choices; the rows go into ham.
            RaporYapilacakTahsilatlarSonuc sonuc = new RaporYapilacakTahsilatlarSonuc
            {
                baslangic_tarihi = secenekler.baslangic_tarihi,
                bitis_tarihi = secenekler.bitis_tarihi,
                gruplandirma_secenegi = secenekler.gruplandirma_secenegi,
                siralama_secenegi = secenekler.siralama_secenegi,
            };
            RaporYapilacakTahsilatlarSonucHam ham = new RaporYapilacakTahsilatlarSonucHam();
            string cevap = "";

            try
            {
                SqliteConnection connection = AppBase.GetDbConnectionSync();
                // Collects positions for codes as they are met; the names are read later by
                // IsimleriOku.
                RaporTanimlari tanimlar = new RaporTanimlari(connection);
                Dictionary<string, Hesap> hesaplar = new Dictionary<string, Hesap>();
                using (var command = connection.CreateCommand())
                {
                    // The filter helpers return SQL text and are given the command, so any values
                    // they bind belong to the same command that runs the query.
                    command.CommandText = @"SELECT cha_kod,cha_tip,cha_meblag,cha_d_cins,cha_tarihi,cha_vade,cha_projekodu,cha_srmrkkodu,cha_firmano,cha_subeno
                                            FROM CARI_HESAP_HAREKETLERI
                                            WHERE IFNULL(cha_cari_cins,0)=0"
                        + secenekler.CariFiltresi(command, "cha_kod")
                        + RaporHelper.KodFiltresi(command, "cha_projekodu", secenekler.proje_kodlari, secenekler.proje_kodlari_secenek)
                        + RaporHelper.KodFiltresi(command, "cha_srmrkkodu", secenekler.sorumluluk_merkezleri, secenekler.sorumluluk_merkezleri_secenek)
                        + " ORDER BY julianday(cha_tarihi)";
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string cari_kod = reader.GetSafeString(0);
                            int doviz_cinsi = reader.GetSafeInt(3);
                            // When project or cost-centre detail is off, the value is blanked, so
                            // all projects or centres of a customer fall into one account.
                            string proje = secenekler.ProjeDetayli ? reader.GetSafeString(6) : "";
                            string srm = secenekler.SorumlulukMerkeziDetayli ? reader.GetSafeString(7) : "";
                            string firma = reader.GetSafeString(8);
                            string sube = reader.GetSafeString(9);
                            // The U+0001 separator keeps the fields apart, so codes "AB"+"C" and
                            // "A"+"BC" never share a key.
                            string anahtar = cari_kod + "\u0001" + doviz_cinsi + "\u0001" + proje + "\u0001" + srm + "\u0001" + firma + "\u0001" + sube;
                            if (!hesaplar.TryGetValue(anahtar, out Hesap hesap))
                            {
                                hesap = new Hesap
                                {
                                    ornek = new RaporYapilacakTahsilatlarSatir
                                    {
                                        doviz_cinsi = doviz_cinsi,
                                        cari_sira_no = tanimlar.CariSiraNo(cari_kod),
                                        proje_sira_no = tanimlar.SiraNo(tanimlar.projeler, proje),
                                        sorumluluk_merkezi_sira_no = tanimlar.SiraNo(tanimlar.sorumluluk_merkezleri, srm),
                                        firma_sira_no = tanimlar.SiraNo(tanimlar.firmalar, firma),
                                        sube_sira_no = tanimlar.SiraNo(tanimlar.subeler, sube),
                                    }
                                };
                                // The representative comes from the customer record, so all items
                                // of an account share it.
                                hesap.ornek.plasiyer_sira_no = tanimlar.cariler[hesap.ornek.cari_sira_no].cari_temsilci_sira_no;
                                hesaplar.Add(anahtar, hesap);
                            }

                            double meblag = reader.GetSafeDouble(2);
                            // cha_tip 0 is a debit; any other value is added to the credits.
                            if (reader.GetSafeInt(1) == 0)
                            {
                                RaporYapilacakTahsilatlarSatir borc = Kopya(hesap.ornek);
                                borc.meblag = meblag;
                                borc.vade_tarihi = VadeTarihi(reader.GetSafeDateTime(4), reader.GetSafeDateTime(5));
                                hesap.acik_borclar.Add(borc);
                            }
                            else
                            {
                                // Credits are pooled, not matched to a particular debit.
                                hesap.alacak += meblag;
                            }
                        }
                    }
                }

                foreach (Hesap hesap in hesaplar.Values)
                {
                    // Credits close the debits falling due first.
                    double alacak = hesap.alacak;
                    List<RaporYapilacakTahsilatlarSatir> acik = new List<RaporYapilacakTahsilatlarSatir>();
                    // Earliest due date first; OrderBy is stable, so equal due dates keep
                    // movement-date order.
                    foreach (RaporYapilacakTahsilatlarSatir borc in hesap.acik_borclar.OrderBy(b => b.vade_tarihi))
                    {
                        // Credits of 150 against debits of 100 and 80: the first debit closes
                        // fully, leaving 50, and the second keeps 30 open.
                        double kapanan = Math.Min(alacak, borc.meblag);
                        alacak -= kapanan;
                        borc.meblag -= kapanan;
                        // Rounding to six places drops floating-point leftovers near zero, so
                        // fully closed debits are not listed.
                        if (Math.Round(borc.meblag, 6) > 0)
                            acik.Add(borc);
                    }
                    // The minimum is tested on all open items, including those due outside the
                    // range; leftover credit is ignored, so an account with only credit sums to 0.
                    if (acik.Sum(b => b.meblag) < secenekler.MinimumBakiye)
                        continue;
                    foreach (RaporYapilacakTahsilatlarSatir borc in acik)
                    {
                        // Both ends are inclusive; due dates carry no time part.
                        if (borc.vade_tarihi >= secenekler.baslangic_tarihi && borc.vade_tarihi <= secenekler.bitis_tarihi)
                            ham.sonuc_ham.Add(borc);
                    }
                }

                // Names are read only now, after every code has its position, and the lists are
                // handed to ham so that the rows' positions index them.
                tanimlar.IsimleriOku();
                ham.Aktar(tanimlar);
                ham.firmalar = tanimlar.firmalar;
                ham.subeler = tanimlar.subeler;
                // The currency list holds each currency found in the rows, in ascending order,
                // with its number as both code and name.
                foreach (int doviz_cinsi in ham.sonuc_ham.Select(s => s.doviz_cinsi).Distinct().OrderBy(d => d))
                    ham.doviz_cinsleri.Add(new RaporKodIsim { kodu = doviz_cinsi.ToString(), adi = doviz_cinsi.ToString() });
            }
            catch (Exception ex)
            {
                // The event still fires, with whatever ham held when the error came.
                cevap = "Hata : " + ex.Message;
            }

            OnRaporYapilacakTahsilatlarOlusturTaskBitti?.Invoke(this, sonuc, ham, secenekler, cevap);
        }

        /// <summary>
        /// A new object per debit, so reducing its amount leaves ornek and the other items
        /// untouched.
        /// </summary>
        static RaporYapilacakTahsilatlarSatir Kopya(RaporYapilacakTahsilatlarSatir s)
        {
            return new RaporYapilacakTahsilatlarSatir
            {
                doviz_cinsi = s.doviz_cinsi, cari_sira_no = s.cari_sira_no, plasiyer_sira_no = s.plasiyer_sira_no, proje_sira_no = s.proje_sira_no,
                sorumluluk_merkezi_sira_no = s.sorumluluk_merkezi_sira_no, firma_sira_no = s.firma_sira_no, sube_sira_no = s.sube_sira_no,
            };
        }

        /// <summary>
        /// Due date of a movement: cha_vade, the date the phone's table holds (as CariSqlite reads
        /// it), the movement's own date when the column is empty.
        /// </summary>
        static DateTime VadeTarihi(DateTime tarih, DateTime vade)
        {
            // DateTime.MinValue counts as no due date; the time part is dropped so that range
            // tests and day grouping work on whole days.
            if (vade == DateTime.MinValue)
                return tarih.Date;
            return vade.Date;
        }
    }
}
