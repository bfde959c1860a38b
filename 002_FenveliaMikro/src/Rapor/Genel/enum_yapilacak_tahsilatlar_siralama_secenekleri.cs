namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Sort orders of the collections-due report rows.
    /// </summary>
    public enum enum_yapilacak_tahsilatlar_siralama_secenekleri { Kod, Isim, Tutar, OrtalamaVade }
}
