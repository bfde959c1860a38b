namespace Fenvelia.Mikro.Evraklar
{
    public class GetSiparisOnaylamaReddetTask
    {
    }
}
