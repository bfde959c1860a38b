namespace Fenvelia.Mikro.Temsilciler
{
    public static class TemsilciSqlite
    {
    }
}
