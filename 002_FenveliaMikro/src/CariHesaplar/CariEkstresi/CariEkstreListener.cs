/*
 * Callback that receives the chosen CariEkstre; unlike its sibling listeners, it takes no tag.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    public interface CariEkstreListener
    {
        void OnCariEkstreSelected(CariEkstre ekstre);
    }
}
