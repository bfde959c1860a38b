namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Which order lines the order report reads, in the order of RaporHelper.GetSiparisTeslimDurumuSecenekleriList.
    /// </summary>
    public enum enum_siparis_teslim_durumu_secenekleri { Hepsi, Bekleyen, TeslimEdilen, Vazgecilen }
}
