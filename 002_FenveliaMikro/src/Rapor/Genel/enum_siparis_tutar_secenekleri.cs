namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Amount columns of the order report, in the order of RaporHelper.GetSiparisTutarSecenekleriList:
    /// gross, discount, net and net with VAT, each for the ordered, delivered, waiting and cancelled part.
    /// </summary>
    public enum enum_siparis_tutar_secenekleri
    {
        Gosterme,
        Siparis_BrutTutar, Siparis_IskontoTutar, Siparis_NetTutar, Siparis_NetTutarKdvDahil,
        TeslimEdilen_BrutTutar, TeslimEdilen_IskontoTutar, TeslimEdilen_NetTutar, TeslimEdilen_NetTutarKdvDahil,
        Bekleyen_BrutTutar, Bekleyen_IskontoTutar, Bekleyen_NetTutar, Bekleyen_NetTutarKdvDahil,
        Vazgecilen_BrutTutar, Vazgecilen_IskontoTutar, Vazgecilen_NetTutar, Vazgecilen_NetTutarKdvDahil,
        Yok = Gosterme
    }
}
