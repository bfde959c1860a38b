namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Which sales lines the sales report reads: all, only invoiced ones, or only dispatch notes not
    /// yet invoiced. Order of RaporHelper.GetSatisDurumuSecenekleriList.
    /// </summary>
    public enum enum_fatura_durumu_secenekleri { Hepsi, Faturalasmislar, Irsaliyeler }
}
