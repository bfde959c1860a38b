/*
 * Buckets order lines into report groups and computes each group's columns. It then sorts the
 * groups and fills the report's row count and totals. Each line goes to the group position that
 * ham.Grup returns for the grouping choice. A group keeps the code and name of the first line that
 * reached it. Miktar and Tutar run over each group's lines for its six values, and over all lines
 * for the totals. Because both are plain sums over lines, the totals match the sums of the group
 * values. The sorted list is handed out through the event; list_items is not assigned here.
 */
using Fenvelia.Mikro.Rapor.Genel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenvelia.Mikro.Rapor.StokSiparis
{
    /// <summary>
    /// Groups an order report's lines by its grouping choice, works out the chosen quantity and
    /// amount columns, sorts the groups and sets the totals. A part's amount (delivered, waiting,
    /// cancelled) is the line's amount in proportion to that part's quantity.
    /// </summary>
    public class RaporStokSiparisGruplandirmaTask
    {
        public delegate void RaporStokSiparisGruplandirmaTaskHandler(object sender, List<RaporStokSiparisListItem> items);
        public event RaporStokSiparisGruplandirmaTaskHandler OnRaporStokSiparisGruplandirmaTaskBitti;

        public void Baslat(RaporStokSiparisSonuc sonuc, RaporStokSiparisSonucHam ham)
        {
            // Both dictionaries are keyed by liste_sira_no: one holds the report row, the other
            // the lines feeding it.
            Dictionary<int, RaporStokSiparisListItem> items = new Dictionary<int, RaporStokSiparisListItem>();
            Dictionary<int, List<RaporStokSiparisSatir>> satirlar = new Dictionary<int, List<RaporStokSiparisSatir>>();
            foreach (RaporStokSiparisSatir satir in ham.sonuc_ham)
            {
                // The out position identifies the group; later lines of the same group only add to
                // its line list, never change its code or name.
                RaporKodIsim kod = ham.Grup(sonuc.gruplandirma_secenegi, satir.tarih, satir.stok_sira_no, satir.cari_sira_no, satir.plasiyer_sira_no,
                    satir.depo_sira_no, satir.proje_sira_no, satir.sorumluluk_merkezi_sira_no, out int liste_sira_no);
                if (!items.ContainsKey(liste_sira_no))
                {
                    items.Add(liste_sira_no, new RaporStokSiparisListItem { liste_sira_no = liste_sira_no, kodu = kod.kodu, adi = kod.adi });
                    satirlar.Add(liste_sira_no, new List<RaporStokSiparisSatir>());
                }
                satirlar[liste_sira_no].Add(satir);
            }

            // Values are computed only after every line is bucketed, so each group sees all of its
            // lines.
            foreach (var grup in items)
            {
                List<RaporStokSiparisSatir> s = satirlar[grup.Key];
                grup.Value.miktar1 = Miktar(sonuc.miktar1_secenek, s);
                grup.Value.miktar2 = Miktar(sonuc.miktar2_secenek, s);
                grup.Value.miktar3 = Miktar(sonuc.miktar3_secenek, s);
                grup.Value.tutar1 = Tutar(sonuc.tutar1_secenek, s);
                grup.Value.tutar2 = Tutar(sonuc.tutar2_secenek, s);
                grup.Value.tutar3 = Tutar(sonuc.tutar3_secenek, s);
            }

            List<RaporStokSiparisListItem> liste;
            // Kod sorts ordinally (so "Z10" comes before "a1"), Isim by Turkish culture ignoring
            // case, numeric options largest first; Tutar1 and any unlisted option fall to the
            // default.
            switch (sonuc.siralama_secenegi)
            {
                case enum_siralama_secenekleri.Kod: liste = items.Values.OrderBy(i => i.kodu, StringComparer.Ordinal).ToList(); break;
                case enum_siralama_secenekleri.Isim: liste = items.Values.OrderBy(i => i.adi, StringComparer.Create(new System.Globalization.CultureInfo("tr-TR"), true)).ToList(); break;
                case enum_siralama_secenekleri.Tutar2: liste = items.Values.OrderByDescending(i => i.tutar2).ToList(); break;
                case enum_siralama_secenekleri.Tutar3: liste = items.Values.OrderByDescending(i => i.tutar3).ToList(); break;
                case enum_siralama_secenekleri.Miktar1: liste = items.Values.OrderByDescending(i => i.miktar1).ToList(); break;
                case enum_siralama_secenekleri.Miktar2: liste = items.Values.OrderByDescending(i => i.miktar2).ToList(); break;
                case enum_siralama_secenekleri.Miktar3: liste = items.Values.OrderByDescending(i => i.miktar3).ToList(); break;
                default: liste = items.Values.OrderByDescending(i => i.tutar1).ToList(); break;
            }

            // Totals come from all raw lines, not from the sorted rows.
            sonuc.satir_sayisi = liste.Count;
            sonuc.Toplam_Tutar1 = Tutar(sonuc.tutar1_secenek, ham.sonuc_ham);
            sonuc.Toplam_Tutar2 = Tutar(sonuc.tutar2_secenek, ham.sonuc_ham);
            sonuc.Toplam_Tutar3 = Tutar(sonuc.tutar3_secenek, ham.sonuc_ham);
            sonuc.Toplam_Miktar1 = Miktar(sonuc.miktar1_secenek, ham.sonuc_ham);
            sonuc.Toplam_Miktar2 = Miktar(sonuc.miktar2_secenek, ham.sonuc_ham);
            sonuc.Toplam_Miktar3 = Miktar(sonuc.miktar3_secenek, ham.sonuc_ham);

            OnRaporStokSiparisGruplandirmaTaskBitti?.Invoke(this, liste);
        }

        /// <summary>
        /// Gosterme and any option not listed give 0.
        /// </summary>
        static double Miktar(enum_siparis_miktar_secenekleri secenek, List<RaporStokSiparisSatir> satirlar)
        {
            switch (secenek)
            {
                case enum_siparis_miktar_secenekleri.SiparisMiktari: return satirlar.Sum(s => s.siparis_miktari);
                case enum_siparis_miktar_secenekleri.TeslimEdilenMiktar: return satirlar.Sum(s => s.teslim_edilen_miktar);
                case enum_siparis_miktar_secenekleri.BekleyenMiktar: return satirlar.Sum(s => s.bekleyen_miktar);
                case enum_siparis_miktar_secenekleri.VazgecilenMiktar: return satirlar.Sum(s => s.vazgecilen_miktar);
                default: return 0;
            }
        }

        static double Tutar(enum_siparis_tutar_secenekleri secenek, List<RaporStokSiparisSatir> satirlar)
        {
            if (secenek == enum_siparis_tutar_secenekleri.Gosterme)
                return 0;
            // Options run in blocks of four (gross, discount, net, net with VAT) for the ordered,
            // delivered, waiting and cancelled parts.
            int parca = ((int)secenek - 1) / 4;
            // An option numbered 7 gives part (7-1)/4 = 1, delivered, and kind (7-1)%4 = 2, net;
            // any part of 3 or more is read as cancelled.
            int tur = ((int)secenek - 1) % 4;
            double toplam = 0;
            foreach (RaporStokSiparisSatir s in satirlar)
            {
                double miktar = parca == 0 ? s.siparis_miktari : parca == 1 ? s.teslim_edilen_miktar : parca == 2 ? s.bekleyen_miktar : s.vazgecilen_miktar;
                // The part's share of the ordered quantity; an ordered quantity of 0 gives share
                // 0, so such a line adds nothing instead of dividing by zero. For 10 ordered and 4
                // delivered, a gross of 200 gives 200 × 0.4 = 80 delivered gross.
                double oran = s.siparis_miktari != 0 ? miktar / s.siparis_miktari : 0;
                // Net is gross minus discount; net with VAT adds the tax back on.
                double deger = tur == 0 ? s.brut_tutar : tur == 1 ? s.iskonto_tutari : tur == 2 ? s.brut_tutar - s.iskonto_tutari : s.brut_tutar - s.iskonto_tutari + s.vergi_tutari;
                toplam += deger * oran;
            }
            return toplam;
        }
    }
}
