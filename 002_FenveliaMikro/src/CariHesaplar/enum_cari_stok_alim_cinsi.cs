/*
 * Three kinds; ToptanVePerakende is 0, which is the value an unset field holds.
 */
namespace Fenvelia.Mikro.CariHesaplar
{
    public enum enum_cari_stok_alim_cinsi { ToptanVePerakende, Toptan, Perakende }
}
