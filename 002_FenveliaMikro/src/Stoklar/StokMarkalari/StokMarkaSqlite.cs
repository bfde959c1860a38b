namespace Fenvelia.Mikro.Stoklar.StokMarkalari
{
    public static class StokMarkaSqlite
    {
    }
}
