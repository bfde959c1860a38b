using System;

namespace Fenvelia.Mikro.Kurlar
{
    /// <summary>
    /// DOVIZ_KURLARI - Bir doviz cinsinin bir tarihteki kuru
    /// </summary>
    public class Kur
    {
        /// <summary>
        /// dov_no - Doviz cinsi (KUR_ISIMLERI.Kur_No)
        /// </summary>
        public int dov_no { get; set; }

        /// <summary>
        /// dov_tarih - Kur tarihi
        /// </summary>
        public DateTime dov_tarih { get; set; }

        /// <summary>
        /// dov_fiyat - Secilen fiyat numarasinin (DovizFiyatNo) kuru
        /// </summary>
        public double dov_fiyat { get; set; }

        public Kur()
        {
            dov_no = 0;
            dov_tarih = DateTime.Now.Date;
            // Ana doviz (TL) kuru 1'dir; bulunamayan kur da 1 kalir, tutarlar sifirlanmaz.
            dov_fiyat = 1;
        }
    }
}
