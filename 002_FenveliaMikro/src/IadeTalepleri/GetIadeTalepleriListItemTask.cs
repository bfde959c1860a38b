namespace Fenvelia.Mikro.IadeTalepleri
{
    public class GetIadeTalepleriListItemTask
    {
    }
}
