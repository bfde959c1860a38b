namespace Fenvelia.Mikro.Stoklar.StokAltGruplari
{
    public static class StokAltGrupSqlite
    {
    }
}
