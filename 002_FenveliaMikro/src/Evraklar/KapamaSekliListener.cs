/*
 * Callback that receives the chosen enum_KapamaSekli together with a tag string.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public interface KapamaSekliListener
    {
        void OnKapamaSekliSelected(enum_KapamaSekli kapamasekli, string tag);
    }
}
