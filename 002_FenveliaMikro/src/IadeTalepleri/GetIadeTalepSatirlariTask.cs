namespace Fenvelia.Mikro.IadeTalepleri
{
    public class GetIadeTalepSatirlariTask
    {
    }
}
