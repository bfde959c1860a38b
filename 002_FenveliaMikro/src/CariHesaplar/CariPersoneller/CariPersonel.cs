/*
 * Plain data holder for one CARI_PERSONEL_TANIMLARI row, filled column by column by
 * CariPersonelSqlite.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariPersoneller
{
    /// <summary>
    /// CARI_PERSONEL_TANIMLARI - Temsilci (cari personel) tanimi
    /// </summary>
    public class CariPersonel
    {
        public string cari_per_kod { get; set; }
        public string cari_per_adi { get; set; }
        public string cari_per_soyadi { get; set; }
        public int cari_per_tip { get; set; }
        public string cari_per_bolge_kodu { get; set; }

        /// <summary>
        /// Text fields start empty, so a personnel that was not found reads as cari_per_kod "".
        /// </summary>
        public CariPersonel()
        {
            cari_per_kod = "";
            cari_per_adi = "";
            cari_per_soyadi = "";
            cari_per_bolge_kodu = "";
        }
    }
}
