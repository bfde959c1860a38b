// Stand-in for Scandit.BarcodePicker.Unified.IBarcodePicker: the picker as the shared (Forms) code sees it.
using System.Threading.Tasks;

namespace Scandit.BarcodePicker.Unified
{
    public interface IBarcodePicker
    {
        Task StartScanningAsync (bool startInPausedState);
    }
}
