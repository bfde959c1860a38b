namespace Fenvelia.Mikro.StokHareket
{
    public class StokHareketleriSqlite
    {
    }
}
