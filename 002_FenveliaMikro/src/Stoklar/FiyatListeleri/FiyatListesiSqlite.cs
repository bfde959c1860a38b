namespace Fenvelia.Mikro.Stoklar.FiyatListeleri
{
    public static class FiyatListesiSqlite
    {
    }
}
