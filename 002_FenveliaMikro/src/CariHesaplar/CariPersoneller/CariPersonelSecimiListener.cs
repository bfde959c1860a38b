/*
 * Callback that receives a chosen CariPersonelKodu string together with a tag.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariPersoneller
{
    public interface CariPersonelSecimiListener
    {
        void OnCariPersonelSelected(string CariPersonelKodu, string tag);
    }
}
