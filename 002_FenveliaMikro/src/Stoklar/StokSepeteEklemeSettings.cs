namespace Fenvelia.Mikro.Stoklar
{
    public class StokSepeteEklemeSettings
    {
    }
}
