namespace Fenvelia.Mikro.Evraklar
{
    public class SepetListItem
    {
    }
}
