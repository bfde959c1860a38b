/*
 * Callback that passes a list position, an action string and a tag.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public interface KarsilamaItemActionListener
    {
        void OnKarsilamaItemActionSelected(int position, string action, string tag);
    }
}
