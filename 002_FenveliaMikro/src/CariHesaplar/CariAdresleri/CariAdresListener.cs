/*
 * Callback that receives the chosen CariAdres together with a tag string.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariAdresleri
{
    public interface CariAdresListener
    {
        void OnCariAdresSelected(CariAdres cari, string tag);
    }
}
