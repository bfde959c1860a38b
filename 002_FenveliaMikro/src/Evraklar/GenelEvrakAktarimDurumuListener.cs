/*
 * Callback that reports a new enum_EvrakAktarimDurumu value, with no tag.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public interface GenelEvrakAktarimDurumuListener
    {
        void OnAktarimdurumuChanged(enum_EvrakAktarimDurumu aktarimdurumu);
    }
}
