/*
 * Price sources. Tanimsiz through StokStandartMaliyeti take 0 to 8, and no member has 9.
 * AnaCariSatisSarti is pinned at 10, and the later members continue from CariFiyat (11) to
 * Stok_KarAnalizindenGelenOrtalamaMaliyet (30). Tanimsiz, at 0, is the value an unset field holds.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_Fiyat_Kaynagi { Tanimsiz, SatisSarti, FiyatListesi, CariyeSonSatisFiyati, GenelSonSatisFiyati, CaridenSonAlisFiyati, GenelSonAlisFiyati, AlisSarti, StokStandartMaliyeti, AnaCariSatisSarti =10,
        // Sources the pages name beyond these.
        CariFiyat, OzelFiyat, OzelFiyat2, OzelFiyatIskontolu, SonAlisFiyati, OrtalamaAlisFiyati, IskontosuzSonAlisFiyati, IskontosuzOrtalamaAlisFiyati,
        Aydan_Alis_Fiyat_1, Aydan_Alis_FIyat_2, Aydan_Alis_FIyat_3, Aydan_Alis_Fiyat_4,
        FiyatListesi_Satis_KDV_Dahil_Alis_KDVDahildden_Alis_Miktar_ARA, FiyatListesi_Satis_KDV_Haric_Alis_KDVDahildden_Alis_Miktar_ARA,
        StokSatisFiyati_Alis_Miktar_ARA, StokSatisFiyati_Alis_Miktar_ARA_KDV_DAHIL,
        Stok_MaliyetYokEveSonAlisFiyatindanGetir, Stok_MaliyetFarkliGirilmisseKarAnaliziNenkalanindanHesapla, Stok_Marjinal_MaliyetYokEveSonAlisFiyatindanGetir, Stok_KarAnalizindenGelenOrtalamaMaliyet };
}
