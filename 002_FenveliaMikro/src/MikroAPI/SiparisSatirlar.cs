namespace Fenvelia.Mikro.MikroAPI
{
    /// <summary>
    /// One order line of a Mikro API document (Evraklar.satirlar); nothing reads its fields yet.
    /// </summary>
    public class SiparisSatirlar
    {
    }
}
