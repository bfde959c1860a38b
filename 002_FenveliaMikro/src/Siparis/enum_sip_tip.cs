namespace Fenvelia.Mikro.Siparis
{
    /// <summary>
    /// Mikro sip_tip: 0 sales (received) orders, 1 purchase (given) orders.
    /// </summary>
    public enum enum_sip_tip
    {
        Satis = 0,
        satis = Satis,
        Normal_Siparis = Satis,
        sip_tip_Alinan = Satis,
        SiparisTip_Alinan = Satis,
        Alis = 1,
        SIP_TIP_ALIS = Alis,
        SiparisTip_Verilen = Alis
    }
}
