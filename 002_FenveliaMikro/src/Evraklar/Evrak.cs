namespace Fenvelia.Mikro.Evraklar
{
    public class Evrak
    {
    }
}
