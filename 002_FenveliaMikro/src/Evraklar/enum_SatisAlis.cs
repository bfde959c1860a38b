namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Diger is 2. Satis is the default.
    /// </summary>
    public enum enum_SatisAlis
    {
        Satis, Alis, Diger,
        // StokSepeteEkleme (Mikro): lower-case names
        satis = Satis,
        alis = Alis,
        diger = Diger,
        // AnaSayfa.FavoriDetay: the price-research list
        _Satis = Satis,
        // EvrakGirisi (Mikro): documents of another kind of customer
        DigerMusteri = Diger
    }
}
