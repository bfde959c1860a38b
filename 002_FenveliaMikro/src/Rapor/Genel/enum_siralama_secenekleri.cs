namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Sort orders of the grouped report rows, in the order of RaporHelper.GetSatisSiparisSiralamaSecenekleriList.
    /// Miktar and Tutar sort on the first quantity and amount column.
    /// </summary>
    public enum enum_siralama_secenekleri
    {
        Kod, Isim, Tutar1, Tutar2, Tutar3, Miktar1, Miktar2, Miktar3,
        Tutar = Tutar1, Miktar = Miktar1,
        kod = Kod, isim = Isim, tutar1 = Tutar1, tutar2 = Tutar2, tutar3 = Tutar3, miktar1 = Miktar1, miktar2 = Miktar2, miktar3 = Miktar3
    }
}
