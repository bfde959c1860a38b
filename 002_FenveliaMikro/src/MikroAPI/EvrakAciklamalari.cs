namespace Fenvelia.Mikro.MikroAPI
{
    /// <summary>
    /// One description line of a Mikro API document (Evraklar.evrak_aciklamalari); nothing reads its fields yet.
    /// </summary>
    public class EvrakAciklamalari
    {
    }
}
