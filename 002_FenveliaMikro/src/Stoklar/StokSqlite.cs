namespace Fenvelia.Mikro.Stoklar
{
    public static class StokSqlite
    {
    }
}
