/*
 * Builds the text of a representatives' daily report for a 40-character dot-matrix printer from
 * the rows that TemsilciGunlukRaporTask puts in Satirlar. GetNoktaVurusluText writes the date
 * line, then for each row a separator, the representative's code and name, and one right-aligned
 * line per non-zero total. Ekle lays out each total line, and Kes cuts any line to the printer
 * width.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Fenvelia.Mikro.CariHesaplar.CariPersoneller;

namespace Fenvelia.Mikro.Rapor.TemsilciGunluk
{
    /// <summary>
    /// Temsilci gunluk raporu: secilen temsilcilerin tarih araligindaki siparis, fatura ve tahsilatlari
    /// </summary>
    public class TemsilciGunlukRapor
    {
        public const int SatirGenisligi = 40;

        public List<CariPersonel> Temsilciler { get; set; }
        public DateTime Baslangic_tarihi { get; set; }
        public DateTime Bitis_tarihi { get; set; }
        public List<TemsilciGunlukRaporSatir> Satirlar { get; set; }

        public TemsilciGunlukRapor()
        {
            Temsilciler = new List<CariPersonel>();
            Baslangic_tarihi = DateTime.Today;
            Bitis_tarihi = DateTime.Today;
            Satirlar = new List<TemsilciGunlukRaporSatir>();
        }

        /// <summary>
        /// Nokta vuruslu yaziciya gidecek satirlar (40 karakter): baslik, tarih araligi, her temsilci icin sifir
        /// olmayan toplamlar
        /// </summary>
        public List<string> GetNoktaVurusluText()
        {
            CultureInfo tr = CultureInfo.CreateSpecificCulture("tr-TR");
            List<string> satirlar = new List<string>();
            // One date when start and end fall on the same day, otherwise a start - end range.
            satirlar.Add(Kes(AppResource.genel_tarih + " : " + Baslangic_tarihi.ToString("dd.MM.yyyy") +
                (Baslangic_tarihi.Date == Bitis_tarihi.Date ? "" : " - " + Bitis_tarihi.ToString("dd.MM.yyyy"))));
            foreach (TemsilciGunlukRaporSatir s in Satirlar)
            {
                satirlar.Add(new string('-', SatirGenisligi));
                satirlar.Add(Kes("(" + s.Temsilci_kodu + ") " + s.Temsilci_adi + " " + s.Temsilci_soyadi));
                Ekle(satirlar, "Siparis", s.Siparis_toplami, s.Siparis_adeti, tr);
                Ekle(satirlar, "Proforma", s.Proforma_siparis_toplami, s.Proforma_siparis_adeti, tr);
                Ekle(satirlar, "Fatura", s.Satis_faturasi_toplami, s.Satis_faturasi_adeti, tr);
                Ekle(satirlar, "Nakit", s.Nakit_tahsilat_toplami, s.Nakit_tahsilat_adeti, tr);
                Ekle(satirlar, "Cek", s.Cek_tahsilat_toplami, s.Cek_tahsilat_adeti, tr);
                Ekle(satirlar, "Senet", s.Senet_tahsilat_toplami, s.Senet_tahsilat_adeti, tr);
                Ekle(satirlar, "Kredi karti", s.Kredi_karti_tahsilat_toplami, s.Kredi_karti_tahsilat_adeti, tr);
                Ekle(satirlar, "Tahsilat", s.Tahsilat_genel_toplami, s.Tahsilat_genel_adeti, tr);
            }
            satirlar.Add(new string('-', SatirGenisligi));
            return satirlar;
        }

        private static void Ekle(List<string> satirlar, string baslik, double toplam, int adet, CultureInfo tr)
        {
            // Zero totals print nothing, so a representative with no activity gets only the
            // separator and the name line.
            if (toplam == 0) return;
            string sol = baslik + " (" + adet + ")";
            // N2 in tr-TR uses dots for thousands and a comma for decimals.
            string sag = toplam.ToString("N2", tr);
            // Fills the gap so the amount ends at the right edge: "Siparis (3)" (11 characters)
            // and 1234.5 formatted as "1.234,50" (8) leave 21 spaces; when both sides together are
            // too long, one space stays and Kes cuts off the end of the amount.
            int bosluk = Math.Max(1, SatirGenisligi - sol.Length - sag.Length);
            satirlar.Add(Kes(sol + new string(' ', bosluk) + sag));
        }

        private static string Kes(string metin)
        {
            return metin.Length > SatirGenisligi ? metin.Substring(0, SatirGenisligi) : metin;
        }
    }
}
