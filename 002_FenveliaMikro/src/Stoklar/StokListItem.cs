namespace Fenvelia.Mikro.Stoklar
{
    public class StokListItem
    {
    }
}
