/*
 * Callback that passes sender, the chosen SIPARISLER row and a tag.
 */
namespace Fenvelia.Mikro.Evraklar
{
    using Fenvelia.Mikro.Siparis;
    public interface SiparisSatirSecimiListener
    {
        void OnSiparisSatirSelected(object sender, SIPARISLER siparis, string tag);
    }
}
