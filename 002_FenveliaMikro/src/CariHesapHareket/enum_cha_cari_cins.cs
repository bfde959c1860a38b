/*
 * Kinds of account a current-account movement posts to, stored as integers 0 to 6.
 */
namespace Fenvelia.Mikro.CariHesapHareket
{
    /// <summary>
    /// cha_cari_cins - Hareketin hesap cinsi (cari, banka, kasa ...)
    /// </summary>
    public enum enum_cha_cari_cins
    {
        cari_hesap = 0,
        cari_personel = 1,
        banka_hesabi = 2,
        hizmet_hesabi = 3,
        kasa_hesabi = 4,
        gider_hesabi = 5,
        muhasebe_hesabi = 6,
        /// <summary>
        /// These are aliases only: Banka and BANKA_HESABI both equal 2, and KASA and KASA_HESABI
        /// both equal 4.
        /// </summary>
        Banka = banka_hesabi,
        BANKA_HESABI = banka_hesabi,
        KASA = kasa_hesabi,
        KASA_HESABI = kasa_hesabi
    }
}
