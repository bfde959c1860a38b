/*
 * Callback that passes sender, the chosen SiparisEvrakListItem and a tag string.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public interface SiparisEvrakSecimiListener
    {
        void OnSiparisEvrakSelected(object sender, SiparisEvrakListItem siparis, string tag);
    }
}
