using System;

namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// Stogun bir son hareketi: tarih, miktar ve birim fiyat
    /// </summary>
    public class StokSonHareketBilgileri
    {
        public DateTime tarih { get; set; }
        public double miktar { get; set; }
        public FiyatListeleri.FiyatTanimlamasi fiyat_bilgisi { get; set; }
    }
}
