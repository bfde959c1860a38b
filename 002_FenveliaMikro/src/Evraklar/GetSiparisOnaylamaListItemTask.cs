namespace Fenvelia.Mikro.Evraklar
{
    public class GetSiparisOnaylamaListItemTask
    {
    }
}
