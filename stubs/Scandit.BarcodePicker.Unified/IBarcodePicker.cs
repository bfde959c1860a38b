// Stand-in for Scandit.BarcodePicker.Unified.IBarcodePicker: the picker as the shared (Forms) code sees it.
using System.Threading.Tasks;

namespace Scandit.BarcodePicker.Unified
{
    public delegate void DidScanDelegate (ScanSession session);

    public interface IBarcodePicker
    {
        /// <summary>Raised with the codes the camera read while the picker was scanning.</summary>
        event DidScanDelegate DidScan;

        Task StartScanningAsync (bool startInPausedState);
    }
}
