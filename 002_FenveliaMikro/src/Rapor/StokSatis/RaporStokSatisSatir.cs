using System;

namespace Fenvelia.Mikro.Rapor.StokSatis
{
    /// <summary>
    /// One sales or sales-return line as the report keeps it: positions into the lookup lists of
    /// RaporStokSatisSonucHam, the quantity in the stock's first unit and the amounts in the main
    /// currency. iade marks a return (its quantity and amounts are kept positive).
    /// </summary>
    public class RaporStokSatisSatir
    {
        public DateTime tarih { get; set; }
        public int stok_sira_no { get; set; }
        public int cari_sira_no { get; set; }
        public int plasiyer_sira_no { get; set; }
        public int depo_sira_no { get; set; }
        public int proje_sira_no { get; set; }
        public int sorumluluk_merkezi_sira_no { get; set; }
        public int adres_no { get; set; }
        public bool iade { get; set; }
        public double miktar { get; set; }
        public double brut_tutar { get; set; }
        public double iskonto_tutari { get; set; }
        public double vergi_tutari { get; set; }
        public double maliyet { get; set; }
    }
}
