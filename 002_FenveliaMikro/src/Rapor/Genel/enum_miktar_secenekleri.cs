namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Quantity columns of the sales report, in the order of RaporHelper.GetSatisMiktarSecenekleriList.
    /// YokSay (yok) leaves the column out; StokAdedi counts the stocks of a group.
    /// </summary>
    public enum enum_miktar_secenekleri
    {
        Gosterme, BrutSatisMiktari, IadeMiktari, NetSatisMiktari, NetSatisMiktariBirim2, NetSatisMiktariBirim3, CariAdresSayisi, StokAdedi,
        YokSay = Gosterme, yok = Gosterme, nokta = CariAdresSayisi, birim_2 = NetSatisMiktariBirim2, birim_3 = NetSatisMiktariBirim3
    }
}
