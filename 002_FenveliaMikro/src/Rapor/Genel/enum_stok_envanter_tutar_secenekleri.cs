namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Amount column of the stock inventory report: none, or the stock amount at its price.
    /// </summary>
    public enum enum_stok_envanter_tutar_secenekleri { Hic_Gosterme, stok_toplam, gosterme = Hic_Gosterme, yok = Hic_Gosterme }
}
