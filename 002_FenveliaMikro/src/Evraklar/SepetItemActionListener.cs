/*
 * Callback that passes sender, list position, an action string and a tag.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public interface SepetItemActionListener
    {
        void OnSepetItemActionSelected(object sender, int position, string action, string tag);
    }
}
