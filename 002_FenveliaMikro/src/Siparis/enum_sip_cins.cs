namespace Fenvelia.Mikro.Siparis
{
    /// <summary>
    /// Mikro sip_cins. Normal orders are 0 and go by several names on the pages.
    /// </summary>
    public enum enum_sip_cins
    {
        Sadece_Siparis = 0,
        Satirlar = Sadece_Siparis,
        sip_cinsi_normal = Sadece_Siparis,
        SIPARIS = Sadece_Siparis,
        alinan = Sadece_Siparis,
        Bekleyen = Sadece_Siparis,
        Konsinye = 1,
        Export_siparisi = 2,
        Proforma = 4,
        CEKLISTE = 5
    }
}
