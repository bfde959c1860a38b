namespace Fenvelia.Mikro.Siparis
{
    /// <summary>
    /// Which order lines a list shows by what is delivered of them.
    /// </summary>
    public enum siparis_teslim_durumu
    {
        Tumu = 0,
        Bekleyenler = 1,
        AlindiTeslimEdilmedi = Bekleyenler,
        Tamamlanmayanlar = Bekleyenler,
        Teslim_edilenler = 2,
        // AnaSayfa's order fulfilment lists by it the orders taken and still to deliver.
        teslimdurumu_TeslimAlinanlar = Bekleyenler
    }
}
