/*
 * Describes one row of a stock selection list: names, the order unit, a tax pointer, three price
 * definitions, two price-list entries and three quantities. Each value filled in later has a
 * matching ...Bulundu flag, which starts false.
 */
using Fenvelia.Mikro.Stoklar.FiyatListeleri;

namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// Stok secimi listesinin satiri. ...Bulundu alanlari, hucre degeri bir kez hesapladiginda true olur.
    /// </summary>
    public class StokListItem
    {
        public string sto_kod { get; set; }
        public string sto_isim { get; set; }
        public string sto_kisa_ismi { get; set; }
        public string sto_yabanci_isim { get; set; }
        public string sto_birim1_ad { get; set; }
        public string sto_marka_kodu { get; set; }

        /// <summary>
        /// Alis / satis siparisinde kullanilan birim pointer'i (1-4)
        /// </summary>
        public int sto_al_sip_birim { get; set; }
        public int vergi_pntr { get; set; }

        /// <summary>
        /// All five price objects are created in the constructor, so they are never null on a new
        /// row, even before their flags are set.
        /// </summary>
        public FiyatTanimlamasi BirimFiyat { get; set; }
        public bool BirimFiyatBulundu { get; set; }
        public FiyatTanimlamasi BirimFiyatIkinci { get; set; }
        public bool BirimFiyatIkinciBulundu { get; set; }
        public FiyatTanimlamasi BirimFiyatUcuncu { get; set; }
        public bool BirimFiyatUcuncuBulundu { get; set; }
        public FiyatListesi FiyatListesiIkinciFiyat { get; set; }
        public bool FiyatListesiIkinciFiyatBulundu { get; set; }
        public FiyatListesi FiyatListesiUcuncuFiyat { get; set; }
        public bool FiyatListesiUcuncuFiyatBulundu { get; set; }

        /// <summary>
        /// Quantities start at 0. The matching flag, not the value, shows whether a real 0 was
        /// found.
        /// </summary>
        public double Miktar { get; set; }
        public bool MiktarBulundu { get; set; }
        public double AcikSiparisMiktari { get; set; }
        public bool AcikSiparisMiktariBulundu { get; set; }
        public double VerilenSiparisMiktari { get; set; }
        public bool VerilenSiparisMiktariBulundu { get; set; }

        /// <summary>
        /// Otomatik mal fazlasi seceneginin sirasi; 0 secilmemis
        /// </summary>
        public int MalFazlasiSecimi { get; set; }

        public StokListItem()
        {
            sto_kod = "";
            sto_isim = "";
            sto_kisa_ismi = "";
            sto_yabanci_isim = "";
            sto_birim1_ad = "";
            sto_marka_kodu = "";
            // The order unit pointer defaults to 1. The other ints, including vergi_pntr and
            // MalFazlasiSecimi, default to 0.
            sto_al_sip_birim = 1;
            BirimFiyat = new FiyatTanimlamasi();
            BirimFiyatIkinci = new FiyatTanimlamasi();
            BirimFiyatUcuncu = new FiyatTanimlamasi();
            FiyatListesiIkinciFiyat = new FiyatListesi();
            FiyatListesiUcuncuFiyat = new FiyatListesi();
        }
    }
}
