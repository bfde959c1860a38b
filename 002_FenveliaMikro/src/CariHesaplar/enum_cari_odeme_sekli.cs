/*
 * Four choices, numbered from Serbest (0) through OnBesGunluk (3) in declaration order.
 */
namespace Fenvelia.Mikro.CariHesaplar
{
    public enum enum_cari_odeme_sekli { Serbest, Haftalik, Aylik, OnBesGunluk }
}
