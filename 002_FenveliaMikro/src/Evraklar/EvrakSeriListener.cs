/*
 * Callback that receives a changed document series string together with a tag.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public interface EvrakSeriListener
    {
        void OnEvrakSeriChanged(string evrakseri, string tag);
    }
}
