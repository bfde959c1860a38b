/*
 * Account types run 0 to 8 and Tumu is -1, so default(enum_cari_tipi) is Musteri, not Tumu.
 */
namespace Fenvelia.Mikro.CariHesaplar
{
    public enum enum_cari_tipi { Tumu = -1, Musteri = 0, Satici = 1, DigerCari = 2, Dagitici = 3, Bayi = 4, HedefMusteri = 5, HedefBayi = 6, AltBayi = 7, BagliOrtaklik = 8 };
}
