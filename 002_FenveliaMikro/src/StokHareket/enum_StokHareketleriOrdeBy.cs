namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Order of the stock movements StokHareketleriSqlite reads for a document: DEFAULT keeps the
    /// line order, the others order by stock code or name.
    /// </summary>
    public enum enum_StokHareketleriOrdeBy
    {
        DEFAULT = 0,
        StokKodu = 1,
        StokIsmi = 2
    }
}
