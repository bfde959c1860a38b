namespace Fenvelia.Mikro.MikroAPI
{
    public class SiparisSatirlar
    {
    }
}
