namespace Fenvelia.Mikro.Enumler
{
    /// <summary>
    /// Values run 0 to 6 in declared order. Evrak is 0, so a default-initialized value means Evrak.
    /// </summary>
    public enum enum_AndroidAktarimTipi { Evrak, CariLokasyon, GunAcilisi, GunKapanisi, Ziyaret, YazBozTahtasi, YeniCariOlusturma };
}
