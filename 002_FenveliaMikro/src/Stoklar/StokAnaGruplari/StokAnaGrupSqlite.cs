namespace Fenvelia.Mikro.Stoklar.StokAnaGruplari
{
    public static class StokAnaGrupSqlite
    {
    }
}
