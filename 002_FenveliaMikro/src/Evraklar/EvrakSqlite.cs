namespace Fenvelia.Mikro.Evraklar
{
    public class EvrakSqlite
    {
    }
}
