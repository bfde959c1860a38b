namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Quantity columns of the stock inventory report: the stock amount in the first, second or third unit.
    /// </summary>
    public enum enum_stok_envanter_miktar_secenekleri
    {
        Hic_Gosterme, stok_miktar1_toplam, stok_miktar2_toplam, stok_miktar3_toplam,
        gosterme = Hic_Gosterme, yok = Hic_Gosterme, birim1_miktar = stok_miktar1_toplam, birim2_miktar = stok_miktar2_toplam, birim3_miktar = stok_miktar3_toplam
    }
}
