namespace Fenvelia.Mikro.DepolarArasiSiparisler
{
    public class GetDepolarArasiSiparisEvrakTask
    {
    }
}
