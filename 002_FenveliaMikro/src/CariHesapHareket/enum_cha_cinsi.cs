/*
 * Kinds of current-account movement, numbered 0 to 9.
 */
namespace Fenvelia.Mikro.CariHesapHareket
{
    /// <summary>
    /// cha_cinsi - Cari hareketin cinsi
    /// </summary>
    public enum enum_cha_cinsi
    {
        nakit = 0,
        Cek = 1,
        Senet = 2,
        FirmaCeki = 3,
        FirmaSenedi = 4,
        Dekont = 5,
        ToptanFatura = 6,
        PerakendeFatura = 7,
        HizmetFaturasi = 8,
        KrediKarti = 9,
        /// <summary>
        /// Nakit is an alias of 0 and Hizmet is an alias of 8, so neither adds a value.
        /// </summary>
        Nakit = nakit,
        Hizmet = HizmetFaturasi
    }
}
