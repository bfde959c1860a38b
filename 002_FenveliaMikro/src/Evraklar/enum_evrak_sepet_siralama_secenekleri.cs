namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Order of the basket lines, read from a numeric user parameter.
    /// </summary>
    public enum enum_evrak_sepet_siralama_secenekleri
    {
        EklenmeSirasi = 0,
        StokKodu = 1,
        StokIsmi = 2
    }
}
