namespace Fenvelia.Mikro.Stoklar
{
    public class Stok
    {
    }
}
