namespace Fenvelia.Mikro.CariHesapHareket
{
    public static class CariHesapHareketleriSqlite
    {
    }
}
