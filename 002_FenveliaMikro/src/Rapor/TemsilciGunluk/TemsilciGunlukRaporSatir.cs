/*
 * Holds one representative's line of the daily report: name fields and, for each kind of document
 * or collection, a total and a count that TemsilciGunlukRapor prints as a pair.
 */
namespace Fenvelia.Mikro.Rapor.TemsilciGunluk
{
    /// <summary>
    /// Temsilci gunluk raporunun bir temsilcinin satiri: siparis, proforma, fatura ve tahsilat toplamlari ile adetleri
    /// </summary>
    public class TemsilciGunlukRaporSatir
    {
        public string Temsilci_kodu { get; set; }
        public string Temsilci_adi { get; set; }
        public string Temsilci_soyadi { get; set; }
        public double Siparis_toplami { get; set; }
        public int Siparis_adeti { get; set; }
        public double Proforma_siparis_toplami { get; set; }
        public int Proforma_siparis_adeti { get; set; }
        public double Satis_faturasi_toplami { get; set; }
        public int Satis_faturasi_adeti { get; set; }
        public double Nakit_tahsilat_toplami { get; set; }
        public int Nakit_tahsilat_adeti { get; set; }
        public double Cek_tahsilat_toplami { get; set; }
        public int Cek_tahsilat_adeti { get; set; }
        public double Senet_tahsilat_toplami { get; set; }
        public int Senet_tahsilat_adeti { get; set; }
        public double Kredi_karti_tahsilat_toplami { get; set; }
        public int Kredi_karti_tahsilat_adeti { get; set; }
        /// <summary>
        /// Printed as its own Tahsilat line; nothing here adds it up from the other collection
        /// fields.
        /// </summary>
        public double Tahsilat_genel_toplami { get; set; }
        public int Tahsilat_genel_adeti { get; set; }

        public TemsilciGunlukRaporSatir()
        {
            // Strings start empty and totals start at zero, and TemsilciGunlukRapor skips zero
            // totals when printing.
            Temsilci_kodu = "";
            Temsilci_adi = "";
            Temsilci_soyadi = "";
        }
    }
}
