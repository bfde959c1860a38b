namespace Fenvelia.Mikro.Evraklar
{
    public class GetEvrakTask
    {
    }
}
