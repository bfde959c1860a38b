namespace Fenvelia.Mikro.MikroAPI
{
    public class EvrakAciklamalari
    {
    }
}
