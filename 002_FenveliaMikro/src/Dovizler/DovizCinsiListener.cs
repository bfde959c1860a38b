/*
 * Callback that receives the chosen currency as an int code, plus a tag.
 */
namespace Fenvelia.Mikro.Dovizler
{
    public interface DovizCinsiListener
    {
        void OnDovizCinsiSelected(int dovizcinsi, string tag);
    }
}
