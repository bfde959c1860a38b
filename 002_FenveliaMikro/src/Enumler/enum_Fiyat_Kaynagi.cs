namespace Fenvelia.Mikro.Enumler
{
    /// <summary>
    /// Values 0 to 8 are implicit. AnaCariSatisSarti is pinned to 10, so 9 is never used.
    /// </summary>
    public enum enum_Fiyat_Kaynagi { Tanimsiz, SatisSarti, FiyatListesi, CariyeSonSatisFiyati, GenelSonSatisFiyati, CaridenSonAlisFiyati, GenelSonAlisFiyati, AlisSarti, StokStandartMaliyeti, AnaCariSatisSarti =10 };
}
