/*
 * Callback that passes sender, the chosen SiparisEvrakListItem and a tag string.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public interface DepolarArasiSiparisEvrakSecimiListener
    {
        void OnDepolarArasiSiparisEvrakSelected(object sender, SiparisEvrakListItem siparis, string tag);
    }
}
