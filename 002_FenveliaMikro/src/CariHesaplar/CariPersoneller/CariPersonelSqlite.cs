namespace Fenvelia.Mikro.CariHesaplar.CariPersoneller
{
    public static class CariPersonelSqlite
    {
    }
}
