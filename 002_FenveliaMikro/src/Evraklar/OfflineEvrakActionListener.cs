/*
 * Callback that passes sender, list position, an action string and a tag.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public interface OfflineEvrakActionListener
    {
        void OnOfflineEvrakActionSelected(object sender, int position, string action, string tag);
    }
}
