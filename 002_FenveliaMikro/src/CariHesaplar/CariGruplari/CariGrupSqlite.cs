namespace Fenvelia.Mikro.CariHesaplar.CariGruplari
{
    public static class CariGrupSqlite
    {
    }
}
