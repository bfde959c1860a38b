namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Quantity columns of the order report, in the order of RaporHelper.GetSiparisMiktarSecenekleriList.
    /// </summary>
    public enum enum_siparis_miktar_secenekleri { Gosterme, SiparisMiktari, TeslimEdilenMiktar, BekleyenMiktar, VazgecilenMiktar, Yok = Gosterme }
}
