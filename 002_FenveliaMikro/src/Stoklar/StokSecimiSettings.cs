namespace Fenvelia.Mikro.Stoklar
{
    public class StokSecimiSettings
    {
    }
}
