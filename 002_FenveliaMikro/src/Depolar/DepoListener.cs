/*
 * Callback that receives the chosen Depo together with a tag string.
 */
namespace Fenvelia.Mikro.Depolar
{
    public interface DepoListener
    {
        void OnDepoSelected(Depo depo, string tag);
    }
}
