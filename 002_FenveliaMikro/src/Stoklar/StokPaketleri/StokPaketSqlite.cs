namespace Fenvelia.Mikro.Stoklar.StokPaketleri
{
    public static class StokPaketSqlite
    {
    }
}
