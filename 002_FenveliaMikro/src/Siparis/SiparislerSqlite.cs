namespace Fenvelia.Mikro.Siparis
{
    public class SiparislerSqlite
    {
    }
}
