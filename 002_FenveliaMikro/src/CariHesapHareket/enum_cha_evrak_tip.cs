/*
 * Types of document that create a current-account movement, numbered 0 through 12 with no aliases.
 */
namespace Fenvelia.Mikro.CariHesapHareket
{
    /// <summary>
    /// cha_evrak_tip - Cari hareketi olusturan evrakin tipi
    /// </summary>
    public enum enum_cha_evrak_tip
    {
        Tahsilat = 0,
        Tediye = 1,
        Satis_Faturasi = 2,
        Alis_Faturasi = 3,
        SevkiyatEmri = 4,
        ACIKK = 5,
        ALINTEKLIF = 6,
        SATINALMASIP = 7,
        ALINANFIYATF = 8,
        SATISTEKLIF = 9,
        SIPARIS = 10,
        Virman = 11,
        /// <summary>
        /// This Dekont is 12, while enum_cha_cinsi.Dekont is 5, so the two cannot be cast into each
        /// other by name.
        /// </summary>
        Dekont = 12
    }
}
