namespace Fenvelia.Mikro.Stoklar.StokSektorleri
{
    public static class StokSektorSqlite
    {
    }
}
