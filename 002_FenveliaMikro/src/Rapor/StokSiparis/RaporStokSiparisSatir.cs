using System;

namespace Fenvelia.Mikro.Rapor.StokSiparis
{
    /// <summary>
    /// One order line as the report keeps it: positions into the lookup lists of
    /// RaporStokSiparisSonucHam, the ordered quantity split into delivered, waiting and cancelled
    /// (a closed line's undelivered rest), and the line's amounts in the main currency.
    /// </summary>
    public class RaporStokSiparisSatir
    {
        public DateTime tarih { get; set; }
        public int stok_sira_no { get; set; }
        public int cari_sira_no { get; set; }
        public int plasiyer_sira_no { get; set; }
        public int depo_sira_no { get; set; }
        public int proje_sira_no { get; set; }
        public int sorumluluk_merkezi_sira_no { get; set; }
        public double siparis_miktari { get; set; }
        public double teslim_edilen_miktar { get; set; }
        public double bekleyen_miktar { get; set; }
        public double vazgecilen_miktar { get; set; }
        public double brut_tutar { get; set; }
        public double iskonto_tutari { get; set; }
        public double vergi_tutari { get; set; }
    }
}
