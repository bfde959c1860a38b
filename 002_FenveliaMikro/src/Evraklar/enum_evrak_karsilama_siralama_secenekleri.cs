namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Order of the lines to fulfil, read from a numeric user parameter.
    /// </summary>
    public enum enum_evrak_karsilama_siralama_secenekleri
    {
        SiparisSirasi = 0,
        StokKodu = 1,
        StokIsmi = 2
    }
}
