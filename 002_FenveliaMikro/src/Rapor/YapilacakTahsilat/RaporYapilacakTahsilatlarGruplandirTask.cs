/*
 * Turns the ungrouped receivables of RaporYapilacakTahsilatlarSonucHam into report rows. Baslat
 * asks Grup for each line's group position and code/name, buckets the lines by that position and
 * currency, and collects each bucket's amounts and due dates side by side. It then derives each
 * bucket's total and weighted average due date, sorts the rows by the chosen order, stores the row
 * count in sonuc and hands the sorted rows to OnRaporYapilacakTahsilatlarGruplandirTaskBitti. Grup
 * reads positions from the line and the lookup lists of ham, so those lists must match the
 * positions the lines carry.
 */
using Fenvelia.Mikro.Dovizler;
using Fenvelia.Mikro.Rapor.Genel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Fenvelia.Mikro.Rapor.YapilacakTahsilat
{
    /// <summary>
    /// Groups the open receivables by the grouping choice and, within a group, by currency (amounts
    /// of different currencies are never added), with each row's total, the amount-weighted average
    /// due date and its distance from today; then sorts the rows.
    /// </summary>
    public class RaporYapilacakTahsilatlarGruplandirTask
    {
        public delegate void RaporYapilacakTahsilatlarGruplandirTaskHandler(object sender, List<RaporYapilacakTahsilatlarListItem> items);
        public event RaporYapilacakTahsilatlarGruplandirTaskHandler OnRaporYapilacakTahsilatlarGruplandirTaskBitti;

        public void Baslat(RaporYapilacakTahsilatlarSonuc sonuc, RaporYapilacakTahsilatlarSonucHam ham, DovizCinsiTanimlari doviz_cinsi_tanimlari)
        {
            Dictionary<string, RaporYapilacakTahsilatlarListItem> items = new Dictionary<string, RaporYapilacakTahsilatlarListItem>();
            foreach (RaporYapilacakTahsilatlarSatir satir in ham.sonuc_ham)
            {
                RaporKodIsim kod = Grup(sonuc.gruplandirma_secenegi, satir, ham, out int liste_sira_no);
                // The key joins the group position and the currency number, so group 12 in
                // currency 1 gives "12/1"; only one grouping is used per call, so positions from
                // different lookup lists never meet in one dictionary.
                string anahtar = liste_sira_no + "/" + satir.doviz_cinsi;
                if (!items.TryGetValue(anahtar, out RaporYapilacakTahsilatlarListItem item))
                {
                    // Code and name come from the first line of the bucket.
                    item = new RaporYapilacakTahsilatlarListItem { liste_sira_no = liste_sira_no, kodu = kod.kodu, adi = kod.adi };
                    item.meblag_ve_tarihler.doviz_cinsi = satir.doviz_cinsi;
                    item.DovizKodu = doviz_cinsi_tanimlari.GetDovizCinsiTanimi(satir.doviz_cinsi).Kur_sembol;
                    items.Add(anahtar, item);
                }
                // Amounts and dates are appended together, so index i of both lists belongs to the
                // same line.
                item.meblag_ve_tarihler.meblaglar.Add(satir.meblag);
                item.meblag_ve_tarihler.tarihler.Add(satir.vade_tarihi);
            }

            foreach (RaporYapilacakTahsilatlarListItem item in items.Values)
            {
                List<double> meblaglar = item.meblag_ve_tarihler.meblaglar;
                List<DateTime> tarihler = item.meblag_ve_tarihler.tarihler;
                item.ToplamMeblag = meblaglar.Sum();
                double agirlikli_gun = 0;
                // Each amount is weighted by its days from today: 100 due in 10 days and 300
                // overdue by 2 days give 1000 - 600 = 400 weighted days.
                for (int i = 0; i < meblaglar.Count; i++)
                    agirlikli_gun += meblaglar[i] * (tarihler[i].Date - DateTime.Today).TotalDays;
                // Dividing by the total, 400 / 400 gives 1 day; Math.Round rounds halves to even,
                // and a zero total gives 0 instead of a division by zero.
                item.OrtalamaVadeGunSayisi = item.ToplamMeblag != 0 ? (int)Math.Round(agirlikli_gun / item.ToplamMeblag) : 0;
                item.OrtalamaVade = DateTime.Today.AddDays(item.OrtalamaVadeGunSayisi);
            }

            List<RaporYapilacakTahsilatlarListItem> liste;
            // Codes sort by ordinal value, names by Turkish rules ignoring case, average due date
            // ascending, and any other choice by total descending; OrderBy is stable, so ties keep
            // dictionary enumeration order.
            switch (sonuc.siralama_secenegi)
            {
                case enum_yapilacak_tahsilatlar_siralama_secenekleri.Kod: liste = items.Values.OrderBy(i => i.kodu, StringComparer.Ordinal).ToList(); break;
                case enum_yapilacak_tahsilatlar_siralama_secenekleri.Isim: liste = items.Values.OrderBy(i => i.adi, StringComparer.Create(new CultureInfo("tr-TR"), true)).ToList(); break;
                case enum_yapilacak_tahsilatlar_siralama_secenekleri.OrtalamaVade: liste = items.Values.OrderBy(i => i.OrtalamaVade).ToList(); break;
                default: liste = items.Values.OrderByDescending(i => i.ToplamMeblag).ToList(); break;
            }
            // Only the row count goes into sonuc; the rows themselves travel through the event.
            sonuc.satir_sayisi = liste.Count;

            OnRaporYapilacakTahsilatlarGruplandirTaskBitti?.Invoke(this, liste);
        }

        static RaporKodIsim Grup(enum_yapilacak_tahsilatlar_gruplandirma_secenekleri gruplandirma, RaporYapilacakTahsilatlarSatir satir, RaporYapilacakTahsilatlarSonucHam ham, out int liste_sira_no)
        {
            DateTime vade = satir.vade_tarihi;
            switch (gruplandirma)
            {
                case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Ay:
                    // Month grouping uses year*100+month as its position, with yyyy.MM as the code
                    // and the Turkish month name with the year as the name.
                    liste_sira_no = vade.Year * 100 + vade.Month;
                    return new RaporKodIsim { kodu = vade.ToString("yyyy.MM", CultureInfo.InvariantCulture), adi = vade.ToString("MMMM yyyy", CultureInfo.CreateSpecificCulture("tr-TR")) };
                case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Gun:
                    // Day grouping uses year*10000+month*100+day as its position, with the Turkish
                    // day name in the label.
                    liste_sira_no = vade.Year * 10000 + vade.Month * 100 + vade.Day;
                    return new RaporKodIsim { kodu = vade.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture), adi = vade.ToString("dd.MM.yyyy dddd", CultureInfo.CreateSpecificCulture("tr-TR")) };
                case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Temsilci:
                    liste_sira_no = satir.plasiyer_sira_no;
                    return ham.temsilciler[liste_sira_no];
                case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.CariBolge:
                    // Region and group are taken from the customer's record, not from the line.
                    liste_sira_no = ham.cariler[satir.cari_sira_no].cari_bolge_sira_no;
                    return ham.cari_bolgeleri[liste_sira_no];
                case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.CariGrup:
                    liste_sira_no = ham.cariler[satir.cari_sira_no].cari_grup_sira_no;
                    return ham.cari_gruplari[liste_sira_no];
                case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.FirmaNo:
                    liste_sira_no = satir.firma_sira_no;
                    return ham.firmalar[liste_sira_no];
                case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Sube:
                    liste_sira_no = satir.sube_sira_no;
                    return ham.subeler[liste_sira_no];
                case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.DovizCinsi:
                    // The currency number itself serves as position, code and name.
                    liste_sira_no = satir.doviz_cinsi;
                    return new RaporKodIsim { kodu = satir.doviz_cinsi.ToString(), adi = satir.doviz_cinsi.ToString() };
                case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.SorumlulukMerkezi:
                    liste_sira_no = satir.sorumluluk_merkezi_sira_no;
                    return ham.sorumluluk_merkezleri[liste_sira_no];
                case enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Proje:
                    liste_sira_no = satir.proje_sira_no;
                    return ham.projeler[liste_sira_no];
                default:
                    // Any other choice groups by customer, copying code and name from the customer
                    // list.
                    liste_sira_no = satir.cari_sira_no;
                    return new RaporKodIsim { kodu = ham.cariler[liste_sira_no].kodu, adi = ham.cariler[liste_sira_no].adi };
            }
        }
    }
}
