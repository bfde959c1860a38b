namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Wholesale or retail pricing of a document. The pages name the same two values in several
    /// spellings; every spelling keeps the value of its meaning.
    /// </summary>
    public enum enum_toptan_perakende
    {
        Toptan = 0,
        TOPTAN = Toptan,
        ToptanCikis = Toptan,
        hareket_tipi_toptan = Toptan,
        Perakende = 1,
        perakende = Perakende
    }
}
