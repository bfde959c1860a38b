namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Values run from Siparis 0 to Palet 9. iadeTalebi is lowercase, so if members are matched by
    /// name, the match must respect case.
    /// </summary>
    public enum enum_SepetListItemType { Siparis, StokHareketi, CariHesapHareketi, DepolarArasiSiparisler, SayimSonuclari, KonsinyeHareketleri, EtiketBas, SatinalmaTalebi,iadeTalebi, Palet,
        // The names the basket pages use for the same kinds.
        SiparisHareketi = Siparis, CariHesap = CariHesapHareketi, DepolarArasiSiparis = DepolarArasiSiparisler, EtiketBasimi = EtiketBas,
        SatinAlmaTalebi = SatinalmaTalebi, IadeTalepleri = iadeTalebi, MuhurPalet = Palet};
}
