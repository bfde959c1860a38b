/*
 * Stok is 0, Hizmet 1 and Masraf 2; this is a separate type from GenelEvrakSatirCinsleri, although
 * both start with Stok and Hizmet.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public enum enum_SatirCinsi { Stok, Hizmet, Masraf }
}
