using System;

namespace Fenvelia.Mikro.Rapor.YapilacakTahsilat
{
    /// <summary>
    /// One open receivable: what is still unpaid of a customer's debit movement, its due date and
    /// currency, and positions into the lookup lists of RaporYapilacakTahsilatlarSonucHam.
    /// </summary>
    public class RaporYapilacakTahsilatlarSatir
    {
        public DateTime vade_tarihi { get; set; }
        public double meblag { get; set; }
        public int doviz_cinsi { get; set; }
        public int cari_sira_no { get; set; }
        public int plasiyer_sira_no { get; set; }
        public int proje_sira_no { get; set; }
        public int sorumluluk_merkezi_sira_no { get; set; }
        public int firma_sira_no { get; set; }
        public int sube_sira_no { get; set; }
    }
}
