/*
 * Callback that receives the chosen enum_cha_normal_Iade value together with a tag.
 */
namespace Fenvelia.Mikro.Evraklar
{
    using Fenvelia.Mikro.CariHesapHareket;

    public interface NormalIadeListener
    {
        void OnNormalIadeSelected(enum_cha_normal_Iade normaliade, string tag);
    }
}
