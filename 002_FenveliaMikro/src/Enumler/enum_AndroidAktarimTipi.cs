namespace Fenvelia.Mikro.Enumler
{
    /// <summary>
    /// Values run 0 to 6 in declared order. Evrak is 0, so a default-initialized value means Evrak.
    /// </summary>
    public enum enum_AndroidAktarimTipi { Evrak, CariLokasyon, GunAcilisi, GunKapanisi, Ziyaret, YazBozTahtasi, YeniCariOlusturma,
        // Names the pages use: the same kinds of record, plus the ones the record history lists.
        Evraklar = Evrak, EVRAK = Evrak, Cari_LokasyonGuncelle = CariLokasyon, TemsilciZiyaret = Ziyaret, CARI_YAZ_BOZ_TAHTASI = YazBozTahtasi,
        CariHesap = YeniCariOlusturma, CariEkle = YeniCariOlusturma, CariGuncelle = 7, MisafirDevir, SatisElemaniEkle, StokGirisCikislarEkle };
}
