namespace Fenvelia.Mikro.Promosyon
{
    public class PromosyonTanimi
    {
    }
}
