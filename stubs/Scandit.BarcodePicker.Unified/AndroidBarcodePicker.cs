// Stand-in for the unified picker's Android side: it hands each call on to DraveLix.Android.BarcodePicker.
using System.Threading.Tasks;
using DraveLix.Android;

namespace Scandit.BarcodePicker.Unified
{
    class AndroidBarcodePicker : IBarcodePicker
    {
        readonly DraveLix.Android.BarcodePicker picker;

        public AndroidBarcodePicker ()
        {
            picker = new DraveLix.Android.BarcodePicker (global::Android.App.Application.Context, ScanSettings.Create ());
        }

        public Task StartScanningAsync (bool startInPausedState)
        {
            picker.StartScanning (startInPausedState);
            return Task.CompletedTask;
        }
    }
}
