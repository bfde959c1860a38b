namespace Fenvelia.Mikro.Siparis
{
    /// <summary>
    /// Order of an order list.
    /// </summary>
    public enum enum_sip_orderby
    {
        SiparisTarihi = 0,
        siparis_tarihi = SiparisTarihi,
        sipOrderbyTarih_Saat_Derinlik = SiparisTarihi,
        BelgeNo = 1
    }
}
