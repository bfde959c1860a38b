namespace Fenvelia.Mikro.Evraklar
{
    public class GenelEvrakIndirTask
    {
    }
}
