using Fenvelia.Mikro.CariHesaplar.CariAdresleri;

namespace Fenvelia.Mikro.CariHesaplar
{
    /// <summary>
    /// Temsilcinin gunluk rotasindaki bir cari adresi. ...Bulundu alanlari, hucre degeri bir kez hesapladiginda true olur.
    /// </summary>
    public class CariRotaListItem
    {
        public string cari_kod { get; set; }
        public string cari_unvan1 { get; set; }
        public string cari_unvan2 { get; set; }
        public enum_cari_tipi cari_tipi { get; set; }
        public enum_cari_hareket_tipi cari_hareket_tipi { get; set; }

        /// <summary>
        /// Rotadaki ziyaret adresi
        /// </summary>
        public CariAdres CariAdres { get; set; }

        /// <summary>
        /// Bulunulan yere uzaklik, km
        /// </summary>
        public double Mesafe { get; set; }

        public double Bakiye { get; set; }
        public bool BakiyeBulundu { get; set; }
        public bool KilitliMi { get; set; }
        public bool KilitliMiBulundu { get; set; }
        public bool EFaturaCarisiMi { get; set; }
        public bool EFaturaCarisiMiBulundu { get; set; }
        public bool ZiyaretEdilmisMi { get; set; }
        public bool ZiyaretEdilmisMiBulundu { get; set; }

        public CariRotaListItem()
        {
            cari_kod = "";
            cari_unvan1 = "";
            cari_unvan2 = "";
            CariAdres = new CariAdres();
        }
    }
}
