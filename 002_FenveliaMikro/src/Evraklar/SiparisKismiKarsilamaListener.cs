/*
 * Callback that passes sender, the Stok concerned and a tag string.
 */
namespace Fenvelia.Mikro.Evraklar
{
    using Fenvelia.Mikro.Stoklar;

    public interface SiparisKismiKarsilamaListener
    {
        void OnSiparisKismiKarsilama(object sender, Stok stok, string tag);
    }
}
