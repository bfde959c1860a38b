/*
 * Derives a stock line's VAT percent and VAT amounts from AppBase._vergitanimlari and the price
 * held in ekleme_bilgileri.BirimFiyat.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Vergiler;

namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// Stogun KDV tutarlari, AppBase'in vergi tanimlarindan
    /// </summary>
    public partial class Stok
    {
        /// <summary>
        /// Satirin vergi yuzdesi: AppBase._vergitanimlari[ekleme_bilgileri.vergi_pntr]; tanimsiz pointer 0 yuzde
        /// </summary>
        public double VergiYuzdesi()
        {
            List<VergiTanimi> tanimlar = AppBase._vergitanimlari;
            int pntr = ekleme_bilgileri.vergi_pntr;
            // A null table or an out-of-range pointer gives 0 percent; with three definitions,
            // pointer 3 returns 0.
            if (tanimlar == null || pntr < 0 || pntr >= tanimlar.Count) return 0;
            return tanimlar[pntr].Yuzde;
        }

        public double KdvTutariBirimBrut() { return ekleme_bilgileri.BirimFiyat.FiyatBrut * VergiYuzdesi() / 100; }

        public double KdvTutariBirimNet() { return ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * VergiYuzdesi() / 100; }

        /// <summary>
        /// Net unit VAT times ekleme_bilgileri.Miktar, not BirimFiyat.Miktar: net 85 at 20% is 17,
        /// and times 3 is 51.
        /// </summary>
        public double KdvTutariToplamNet() { return KdvTutariBirimNet() * ekleme_bilgileri.Miktar; }
    }
}
