/*
 * Builds the stock inventory report from the raw lines in ham. Each line goes into a group chosen
 * by sonuc.gruplandirma_secenegi, keyed by a position in ham's stock, lookup or warehouse list.
 * Each group then gets its common unit names and its chosen quantity and amount columns, and the
 * groups are sorted by sonuc.siralama_secenegi. sonuc gets the row count, totals and total units,
 * and only then is the sorted list raised through OnRaporStokEnvanterGruplandirTaskBitti, so
 * handlers see a filled sonuc. All of it runs on the calling thread.
 */
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.XamarinForms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenvelia.Mikro.Rapor.StokEnvanter
{
    /// <summary>
    /// Groups the inventory lines by stock, stock group or warehouse, works out the chosen
    /// quantity (first, second or third unit, through each stock's factor) and amount columns,
    /// sorts the groups and sets the totals. Amounts are in the main currency.
    /// </summary>
    public class RaporStokEnvanterGruplandirTask
    {
        public delegate void RaporStokEnvanterGruplandirTaskHandler(object sender, List<RaporStokEnvanterListItem> items);
        public event RaporStokEnvanterGruplandirTaskHandler OnRaporStokEnvanterGruplandirTaskBitti;

        public void Baslat(RaporStokEnvanterSonuc sonuc, RaporStokEnvanterSonucHam ham)
        {
            // Both dictionaries share the group key: a position in ham.stoklar, in the chosen
            // lookup list, or in ham.depolar. A call uses one grouping, so keys from different
            // lists never mix.
            Dictionary<int, RaporStokEnvanterListItem> items = new Dictionary<int, RaporStokEnvanterListItem>();
            Dictionary<int, List<RaporStokEnvanterSatir>> satirlar = new Dictionary<int, List<RaporStokEnvanterSatir>>();
            foreach (RaporStokEnvanterSatir satir in ham.sonuc_ham)
            {
                // Each stok_sira_no and lookup position must be a valid index into ham's lists, or
                // the indexer throws.
                RaporStokBilgisi stok = ham.stoklar[satir.stok_sira_no];
                int liste_sira_no;
                RaporKodIsim kod;
                switch (sonuc.gruplandirma_secenegi)
                {
                    case enum_stok_envanter_gruplandirma_secenekleri.StokAnaGruplari: liste_sira_no = stok.stok_anagrup_sira_no; kod = ham.stok_ana_gruplari[liste_sira_no]; break;
                    case enum_stok_envanter_gruplandirma_secenekleri.StokUreticiKoduAciklamasi: liste_sira_no = stok.stok_uretici_sira_no; kod = ham.stok_ureticileri[liste_sira_no]; break;
                    case enum_stok_envanter_gruplandirma_secenekleri.StokMarkaKoduAciklamasi: liste_sira_no = stok.stok_marka_sira_no; kod = ham.stok_markalari[liste_sira_no]; break;
                    case enum_stok_envanter_gruplandirma_secenekleri.StokReyonKoduAciklamasi: liste_sira_no = stok.stok_reyon_sira_no; kod = ham.stok_reyonlari[liste_sira_no]; break;
                    case enum_stok_envanter_gruplandirma_secenekleri.StokKategoriKoduAciklamasi: liste_sira_no = stok.stok_kategori_sira_no; kod = ham.stok_kategorileri[liste_sira_no]; break;
                    case enum_stok_envanter_gruplandirma_secenekleri.Depo: liste_sira_no = satir.depo_sira_no; kod = ham.depolar[liste_sira_no]; break;
                    // Stock grouping, and any value not listed, keys on the stock itself and takes
                    // the group's code and name from the stock.
                    default: liste_sira_no = satir.stok_sira_no; kod = new RaporKodIsim { kodu = stok.kodu, adi = stok.adi }; break;
                }
                // The first line of a group creates its item and an empty line list, so every
                // group has at least one line.
                if (!items.ContainsKey(liste_sira_no))
                {
                    // Amounts are labelled with the app's main currency.
                    items.Add(liste_sira_no, new RaporStokEnvanterListItem { liste_sira_no = liste_sira_no, kodu = kod.kodu, adi = kod.adi, doviz_cinsi = AppBase._ana_doviz_cinsi });
                    satirlar.Add(liste_sira_no, new List<RaporStokEnvanterSatir>());
                }
                satirlar[liste_sira_no].Add(satir);
            }

            foreach (var grup in items)
            {
                List<RaporStokEnvanterSatir> s = satirlar[grup.Key];
                RaporStokEnvanterListItem item = grup.Value;
                // Each unit name is kept only when all of the group's lines share it.
                item.birim_adi = OrtakBirim(s, ham, 1);
                item.birim2_adi = OrtakBirim(s, ham, 2);
                item.birim3_adi = OrtakBirim(s, ham, 3);
                // Each column follows its own option; a Gosterme option gives 0.
                item.miktar1 = Miktar(sonuc.miktar1_secenek, s, ham);
                item.miktar2 = Miktar(sonuc.miktar2_secenek, s, ham);
                item.miktar3 = Miktar(sonuc.miktar3_secenek, s, ham);
                item.tutar1 = Tutar(sonuc.tutar1_secenek, s);
                item.tutar2 = Tutar(sonuc.tutar2_secenek, s);
                item.tutar3 = Tutar(sonuc.tutar3_secenek, s);
            }

            List<RaporStokEnvanterListItem> liste;
            switch (sonuc.siralama_secenegi)
            {
                // The name sort is case-insensitive under Turkish rules. Amount and quantity sorts
                // put the largest first, and the default code sort compares ordinally.
                case enum_siralama_secenekleri.Isim: liste = items.Values.OrderBy(i => i.adi, StringComparer.Create(new System.Globalization.CultureInfo("tr-TR"), true)).ToList(); break;
                case enum_siralama_secenekleri.Tutar1: liste = items.Values.OrderByDescending(i => i.tutar1).ToList(); break;
                case enum_siralama_secenekleri.Tutar2: liste = items.Values.OrderByDescending(i => i.tutar2).ToList(); break;
                case enum_siralama_secenekleri.Tutar3: liste = items.Values.OrderByDescending(i => i.tutar3).ToList(); break;
                case enum_siralama_secenekleri.Miktar1: liste = items.Values.OrderByDescending(i => i.miktar1).ToList(); break;
                case enum_siralama_secenekleri.Miktar2: liste = items.Values.OrderByDescending(i => i.miktar2).ToList(); break;
                case enum_siralama_secenekleri.Miktar3: liste = items.Values.OrderByDescending(i => i.miktar3).ToList(); break;
                default: liste = items.Values.OrderBy(i => i.kodu, StringComparer.Ordinal).ToList(); break;
            }

            // Totals are taken over all raw lines rather than the group items. Each line sits in
            // exactly one group, so the sums match the group rows added up.
            sonuc.satir_sayisi = liste.Count;
            sonuc.Toplam_Tutar1 = Tutar(sonuc.tutar1_secenek, ham.sonuc_ham);
            sonuc.Toplam_Tutar2 = Tutar(sonuc.tutar2_secenek, ham.sonuc_ham);
            sonuc.Toplam_Tutar3 = Tutar(sonuc.tutar3_secenek, ham.sonuc_ham);
            sonuc.Toplam_Miktar1 = Miktar(sonuc.miktar1_secenek, ham.sonuc_ham, ham);
            sonuc.Toplam_Miktar2 = Miktar(sonuc.miktar2_secenek, ham.sonuc_ham, ham);
            sonuc.Toplam_Miktar3 = Miktar(sonuc.miktar3_secenek, ham.sonuc_ham, ham);
            // Total unit names use the same rule as the groups: blank when the lines mix units or
            // when there are no lines.
            sonuc.Miktar1_Birimleri = MiktarBirimi(sonuc.miktar1_secenek, ham.sonuc_ham, ham);
            sonuc.Miktar2_Birimleri = MiktarBirimi(sonuc.miktar2_secenek, ham.sonuc_ham, ham);
            sonuc.Miktar3_Birimleri = MiktarBirimi(sonuc.miktar3_secenek, ham.sonuc_ham, ham);

            // With no subscriber the sorted list is discarded.
            OnRaporStokEnvanterGruplandirTaskBitti?.Invoke(this, liste);
        }

        static double Miktar(enum_stok_envanter_miktar_secenekleri secenek, List<RaporStokEnvanterSatir> satirlar, RaporStokEnvanterSonucHam ham)
        {
            switch (secenek)
            {
                // Line quantities are in the first unit and summed as they are. For the second and
                // third unit, each line goes through RaporHelper.BirimCevir with its own stock's
                // factor before summing, so stocks with different factors can be mixed.
                case enum_stok_envanter_miktar_secenekleri.stok_miktar1_toplam: return satirlar.Sum(s => s.miktar);
                case enum_stok_envanter_miktar_secenekleri.stok_miktar2_toplam: return satirlar.Sum(s => RaporHelper.BirimCevir(s.miktar, ham.stoklar[s.stok_sira_no].birim2_katsayi));
                case enum_stok_envanter_miktar_secenekleri.stok_miktar3_toplam: return satirlar.Sum(s => RaporHelper.BirimCevir(s.miktar, ham.stoklar[s.stok_sira_no].birim3_katsayi));
                default: return 0;
            }
        }

        static double Tutar(enum_stok_envanter_tutar_secenekleri secenek, List<RaporStokEnvanterSatir> satirlar)
        {
            // Only stok_toplam sums the line amounts; every other option, including the Gosterme
            // aliases, gives 0.
            return secenek == enum_stok_envanter_tutar_secenekleri.stok_toplam ? satirlar.Sum(s => s.tutar) : 0;
        }

        static string OrtakBirim(List<RaporStokEnvanterSatir> satirlar, RaporStokEnvanterSonucHam ham, int birim)
        {
            // Distinct collapses equal names: lines in "KG" and "KG" give "KG", while "KG" and
            // "ADET", or an empty list, give "".
            List<string> adlar = satirlar.Select(s => birim == 1 ? ham.stoklar[s.stok_sira_no].birim1_adi : birim == 2 ? ham.stoklar[s.stok_sira_no].birim2_adi : ham.stoklar[s.stok_sira_no].birim3_adi).Distinct().ToList();
            return adlar.Count == 1 ? adlar[0] : "";
        }

        static string MiktarBirimi(enum_stok_envanter_miktar_secenekleri secenek, List<RaporStokEnvanterSatir> satirlar, RaporStokEnvanterSonucHam ham)
        {
            switch (secenek)
            {
                case enum_stok_envanter_miktar_secenekleri.stok_miktar1_toplam: return OrtakBirim(satirlar, ham, 1);
                case enum_stok_envanter_miktar_secenekleri.stok_miktar2_toplam: return OrtakBirim(satirlar, ham, 2);
                case enum_stok_envanter_miktar_secenekleri.stok_miktar3_toplam: return OrtakBirim(satirlar, ham, 3);
                // No quantity option means no unit label.
                default: return "";
            }
        }
    }
}
