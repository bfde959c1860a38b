namespace Fenvelia.Mikro.Evraklar
{
    public class GetSiparisOnaylamaOnaylaTask
    {
    }
}
