/*
 * Five account movement kinds, numbered 0 to 4 in declaration order.
 */
namespace Fenvelia.Mikro.CariHesaplar
{
    public enum enum_cari_hareket_tipi { MalVeHizmetAlinirVeSatilir, MalVeHizmetSadeceSatilir, MalVeHizmetSadeceAlinir, SadeceParasalHareketYapilir, CariHareketYapilmaz }
}
