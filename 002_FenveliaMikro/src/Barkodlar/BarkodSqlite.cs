namespace Fenvelia.Mikro.Barkodlar
{
    public static class BarkodSqlite
    {
    }
}
