/*
 * Six line kinds in declaration order, from Stok (0) through Senet (5).
 */
namespace Fenvelia.Mikro.Evraklar
{
    public enum GenelEvrakSatirCinsleri { Stok, Hizmet, Nakit, Cek, KrediKarti, Senet };
}
