namespace Fenvelia.Mikro.StokHareket
{
    public class GetNakliyedekiUrunlerTask
    {
    }
}
