namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// Son siparislerdeki bir stok, fiyati ve miktariyla (ekleme_bilgileri)
    /// </summary>
    public class StokListItemFiyatveMiktarli
    {
        public string sto_kod { get; set; }
        public StokEklemeBilgileri ekleme_bilgileri { get; set; }

        public StokListItemFiyatveMiktarli()
        {
            sto_kod = "";
            ekleme_bilgileri = new StokEklemeBilgileri();
        }
    }
}
