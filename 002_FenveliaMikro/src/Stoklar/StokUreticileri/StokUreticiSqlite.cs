namespace Fenvelia.Mikro.Stoklar.StokUreticileri
{
    public static class StokUreticiSqlite
    {
    }
}
