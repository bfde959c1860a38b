namespace Fenvelia.Mikro.Temsilciler
{
    public class Ziyaret
    {
    }
}
