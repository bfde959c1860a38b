namespace Fenvelia.Mikro.Stoklar
{
    public class StokListItemFiyatveMiktarli
    {
    }
}
