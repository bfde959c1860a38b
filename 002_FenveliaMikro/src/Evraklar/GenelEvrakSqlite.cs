namespace Fenvelia.Mikro.Evraklar
{
    public class GenelEvrakSqlite
    {
    }
}
