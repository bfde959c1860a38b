namespace Fenvelia.Mikro.Stoklar.StokReyonlari
{
    public static class StokReyonSqlite
    {
    }
}
