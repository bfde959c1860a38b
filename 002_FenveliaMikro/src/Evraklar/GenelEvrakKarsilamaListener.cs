/*
 * Two callbacks: an item click with its Position, and one that takes no arguments.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public interface GenelEvrakKarsilamaListener
    {
        void OnKarsilamaItemClicked(int Position);
        void OnKarsilamaHepsiniKarsilaClicked();
    }
}
