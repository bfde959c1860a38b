namespace Fenvelia.Mikro.Evraklar
{
    public class DepolarArasiSiparislerSqlite
    {
    }
}
