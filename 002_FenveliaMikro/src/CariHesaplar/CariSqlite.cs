namespace Fenvelia.Mikro.CariHesaplar
{
    public static class CariSqlite
    {
    }
}
