/*
 * Callback that receives the chosen enum_cha_ticaret_turu together with a tag.
 */
namespace Fenvelia.Mikro.Evraklar
{
    using Fenvelia.Mikro.CariHesapHareket;

    public interface TicaretTuruListener
    {
        void OnTicaretTuruSelected(enum_cha_ticaret_turu ticaretturu, string tag);
    }
}
