/*
 * Turns the raw sales lines into report rows. Each line is mapped to a group key with a code and
 * name, and lines with the same key are collected. Every group then gets its shared unit names and
 * its three quantity and three amount columns from the same calculators. The rows are sorted, and
 * the same calculators run once more over all raw lines for the totals and total unit names, which
 * are written into the report. Baslat does all of this synchronously and raises the finished event
 * with the rows.
 */
using Fenvelia.Mikro.Rapor.Genel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenvelia.Mikro.Rapor.StokSatis
{
    /// <summary>
    /// Groups a sales report's lines by its grouping choice, works out the chosen quantity and
    /// amount columns for each group, sorts the groups and sets the report's totals. Quantities are
    /// in the stocks' first unit (second and third unit through each stock's factor). Returns
    /// always count in the return column and come off the net quantity; they come off the amounts
    /// only when iadeler_dusulsun_mu is set. The profit percentage is profit over cost, for the
    /// totals too (not a sum of the rows' percentages).
    /// </summary>
    public class RaporStokSatisGruplandirTask
    {
        public delegate void RaporStokSatisGruplandirTaskHandler(object sender, List<RaporStokSatisListItem> items);
        public event RaporStokSatisGruplandirTaskHandler OnRaporStokSatisGruplandirTaskBitti;

        /// <summary>
        /// Pairs a row with the raw lines that fall into it, so each column can be worked out from
        /// those lines once grouping ends.
        /// </summary>
        class Grup
        {
            public RaporStokSatisListItem item;
            public List<RaporStokSatisSatir> satirlar = new List<RaporStokSatisSatir>();
        }

        public void Baslat(RaporStokSatisSonuc sonuc, RaporStokSatisSonucHam ham)
        {
            List<RaporStokSatisListItem> items = Grupla(sonuc, ham);
            OnRaporStokSatisGruplandirTaskBitti?.Invoke(this, items);
        }

        static List<RaporStokSatisListItem> Grupla(RaporStokSatisSonuc sonuc, RaporStokSatisSonucHam ham)
        {
            Dictionary<int, Grup> gruplar = new Dictionary<int, Grup>();
            foreach (RaporStokSatisSatir satir in ham.sonuc_ham)
            {
                // ham.Grup returns the group's code and name and, through liste_sira_no, the key
                // that lines are collected under.
                RaporKodIsim kod = ham.Grup(sonuc.gruplandirma_secenegi, satir.tarih, satir.stok_sira_no, satir.cari_sira_no, satir.plasiyer_sira_no,
                    satir.depo_sira_no, satir.proje_sira_no, satir.sorumluluk_merkezi_sira_no, out int liste_sira_no);
                // The first line with a key creates the row using that line's code and name. Later
                // lines with the same key only join its list.
                if (!gruplar.TryGetValue(liste_sira_no, out Grup grup))
                {
                    grup = new Grup { item = new RaporStokSatisListItem { liste_sira_no = liste_sira_no, kodu = kod.kodu, adi = kod.adi } };
                    gruplar.Add(liste_sira_no, grup);
                }
                grup.satirlar.Add(satir);
            }

            List<RaporStokSatisListItem> items = new List<RaporStokSatisListItem>();
            // The dictionary's order is not relied on, because Sirala puts the rows in order right
            // after.
            foreach (Grup grup in gruplar.Values)
            {
                RaporStokSatisListItem item = grup.item;
                item.birim_adi = OrtakBirim(grup.satirlar, ham, 1);
                item.birim2_adi = OrtakBirim(grup.satirlar, ham, 2);
                item.birim3_adi = OrtakBirim(grup.satirlar, ham, 3);
                item.miktar1 = Miktar(sonuc.miktar1_secenek, grup.satirlar, ham);
                item.miktar2 = Miktar(sonuc.miktar2_secenek, grup.satirlar, ham);
                item.miktar3 = Miktar(sonuc.miktar3_secenek, grup.satirlar, ham);
                item.tutar1 = Tutar(sonuc.tutar1_secenek, grup.satirlar, sonuc.iadeler_dusulsun_mu);
                item.tutar2 = Tutar(sonuc.tutar2_secenek, grup.satirlar, sonuc.iadeler_dusulsun_mu);
                item.tutar3 = Tutar(sonuc.tutar3_secenek, grup.satirlar, sonuc.iadeler_dusulsun_mu);
                items.Add(item);
            }

            // Sorting comes after the columns are set, so it can sort by any of them.
            items = Sirala(items, sonuc.siralama_secenegi);

            sonuc.satir_sayisi = items.Count;
            // Totals run over all raw lines rather than over the rows. For example, grouped by
            // customer, a stock sold to two customers counts 1 in each of two rows, but only 1 in
            // the StokAdedi total.
            sonuc.Toplam_Tutar1 = Tutar(sonuc.tutar1_secenek, ham.sonuc_ham, sonuc.iadeler_dusulsun_mu);
            sonuc.Toplam_Tutar2 = Tutar(sonuc.tutar2_secenek, ham.sonuc_ham, sonuc.iadeler_dusulsun_mu);
            sonuc.Toplam_Tutar3 = Tutar(sonuc.tutar3_secenek, ham.sonuc_ham, sonuc.iadeler_dusulsun_mu);
            sonuc.Toplam_Miktar1 = Miktar(sonuc.miktar1_secenek, ham.sonuc_ham, ham);
            sonuc.Toplam_Miktar2 = Miktar(sonuc.miktar2_secenek, ham.sonuc_ham, ham);
            sonuc.Toplam_Miktar3 = Miktar(sonuc.miktar3_secenek, ham.sonuc_ham, ham);
            sonuc.Miktar1_Birimleri = MiktarBirimi(sonuc.miktar1_secenek, ham.sonuc_ham, ham);
            sonuc.Miktar2_Birimleri = MiktarBirimi(sonuc.miktar2_secenek, ham.sonuc_ham, ham);
            sonuc.Miktar3_Birimleri = MiktarBirimi(sonuc.miktar3_secenek, ham.sonuc_ham, ham);
            return items;
        }

        static List<RaporStokSatisListItem> Sirala(List<RaporStokSatisListItem> items, enum_siralama_secenekleri siralama)
        {
            switch (siralama)
            {
                // Code sorts by ordinal comparison. Name sorts case-insensitively under Turkish
                // culture rules. Numeric choices sort largest first, and default also covers
                // Tutar1 and any other value. OrderBy and OrderByDescending are stable, so ties
                // keep their earlier order.
                case enum_siralama_secenekleri.Kod: return items.OrderBy(i => i.kodu, StringComparer.Ordinal).ToList();
                case enum_siralama_secenekleri.Isim: return items.OrderBy(i => i.adi, StringComparer.Create(new System.Globalization.CultureInfo("tr-TR"), true)).ToList();
                case enum_siralama_secenekleri.Tutar2: return items.OrderByDescending(i => i.tutar2).ToList();
                case enum_siralama_secenekleri.Tutar3: return items.OrderByDescending(i => i.tutar3).ToList();
                case enum_siralama_secenekleri.Miktar1: return items.OrderByDescending(i => i.miktar1).ToList();
                case enum_siralama_secenekleri.Miktar2: return items.OrderByDescending(i => i.miktar2).ToList();
                case enum_siralama_secenekleri.Miktar3: return items.OrderByDescending(i => i.miktar3).ToList();
                default: return items.OrderByDescending(i => i.tutar1).ToList();
            }
        }

        /// <summary>
        /// The net cases negate return lines: with 10 sold and 3 returned, brut is 10, return is 3
        /// and net is 7. CariAdresSayisi counts distinct customer/address pairs among sales only.
        /// StokAdedi counts distinct stocks among all lines, returns included. A hidden column or
        /// any other choice gives 0.
        /// </summary>
        static double Miktar(enum_miktar_secenekleri secenek, List<RaporStokSatisSatir> satirlar, RaporStokSatisSonucHam ham)
        {
            switch (secenek)
            {
                case enum_miktar_secenekleri.BrutSatisMiktari:
                    return satirlar.Where(s => !s.iade).Sum(s => s.miktar);
                case enum_miktar_secenekleri.IadeMiktari:
                    return satirlar.Where(s => s.iade).Sum(s => s.miktar);
                case enum_miktar_secenekleri.NetSatisMiktari:
                    return satirlar.Sum(s => s.iade ? -s.miktar : s.miktar);
                case enum_miktar_secenekleri.NetSatisMiktariBirim2:
                    return satirlar.Sum(s => RaporHelper.BirimCevir(s.iade ? -s.miktar : s.miktar, ham.stoklar[s.stok_sira_no].birim2_katsayi));
                case enum_miktar_secenekleri.NetSatisMiktariBirim3:
                    return satirlar.Sum(s => RaporHelper.BirimCevir(s.iade ? -s.miktar : s.miktar, ham.stoklar[s.stok_sira_no].birim3_katsayi));
                case enum_miktar_secenekleri.CariAdresSayisi:
                    return satirlar.Where(s => !s.iade).Select(s => s.cari_sira_no.ToString() + "/" + s.adres_no.ToString()).Distinct().Count();
                case enum_miktar_secenekleri.StokAdedi:
                    return satirlar.Select(s => s.stok_sira_no).Distinct().Count();
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Every sum negates return lines, and when iadeler_dusulsun_mu is false they are left out
        /// instead. For example, a sale of brut 100 with 10 discount and a return of brut 20 with 2
        /// discount give net 72 with the flag and 90 without. The percentage is 0 when cost is 0,
        /// instead of dividing by zero; net 120 on cost 100 gives 20.
        /// </summary>
        static double Tutar(enum_tutar_secenekleri secenek, List<RaporStokSatisSatir> satirlar, bool iadeler_dusulsun_mu)
        {
            IEnumerable<RaporStokSatisSatir> dahil = iadeler_dusulsun_mu ? satirlar : satirlar.Where(s => !s.iade);
            double brut = dahil.Sum(s => s.iade ? -s.brut_tutar : s.brut_tutar);
            double iskonto = dahil.Sum(s => s.iade ? -s.iskonto_tutari : s.iskonto_tutari);
            double vergi = dahil.Sum(s => s.iade ? -s.vergi_tutari : s.vergi_tutari);
            double maliyet = dahil.Sum(s => s.iade ? -s.maliyet : s.maliyet);
            double net = brut - iskonto;
            switch (secenek)
            {
                case enum_tutar_secenekleri.BrutTutar: return brut;
                case enum_tutar_secenekleri.IskontoTutari: return iskonto;
                case enum_tutar_secenekleri.NetTutar: return net;
                case enum_tutar_secenekleri.NetTutarKdvDahil: return net + vergi;
                case enum_tutar_secenekleri.NetMaliyet: return maliyet;
                case enum_tutar_secenekleri.NetKarTutari: return net - maliyet;
                case enum_tutar_secenekleri.NetKarYuzdesi: return maliyet != 0 ? (net - maliyet) / maliyet * 100 : 0;
                default: return 0;
            }
        }

        /// <summary>The unit name all lines share (first, second or third unit), or "" when they differ.</summary>
        static string OrtakBirim(List<RaporStokSatisSatir> satirlar, RaporStokSatisSonucHam ham, int birim)
        {
            // An empty line list yields no names and so returns "". Any birim value other than 1
            // or 2 reads the third unit.
            List<string> adlar = satirlar.Select(s => birim == 1 ? ham.stoklar[s.stok_sira_no].birim1_adi : birim == 2 ? ham.stoklar[s.stok_sira_no].birim2_adi : ham.stoklar[s.stok_sira_no].birim3_adi).Distinct().ToList();
            return adlar.Count == 1 ? adlar[0] : "";
        }

        /// <summary>
        /// Only the quantity choices measured in a unit get a unit name. Counts, hidden columns and
        /// any other choice get "".
        /// </summary>
        static string MiktarBirimi(enum_miktar_secenekleri secenek, List<RaporStokSatisSatir> satirlar, RaporStokSatisSonucHam ham)
        {
            switch (secenek)
            {
                case enum_miktar_secenekleri.BrutSatisMiktari:
                case enum_miktar_secenekleri.IadeMiktari:
                case enum_miktar_secenekleri.NetSatisMiktari:
                    return OrtakBirim(satirlar, ham, 1);
                case enum_miktar_secenekleri.NetSatisMiktariBirim2:
                    return OrtakBirim(satirlar, ham, 2);
                case enum_miktar_secenekleri.NetSatisMiktariBirim3:
                    return OrtakBirim(satirlar, ham, 3);
                default:
                    return "";
            }
        }
    }
}
