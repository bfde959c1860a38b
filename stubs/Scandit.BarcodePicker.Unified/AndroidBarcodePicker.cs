// Stand-in for the unified picker's Android side: it hands each call on to DraveLix.Android.BarcodePicker.
// The camera is a device: what it reads is the text that the host's `scan CODE` (or a test) hands to the static Scan(code);
// a picker that is scanning gets it and stops, until it is started again.
using System.Collections.Generic;
using System.Threading.Tasks;
using DraveLix.Android;

namespace Scandit.BarcodePicker.Unified
{
    public class AndroidBarcodePicker : IBarcodePicker
    {
        static readonly List<AndroidBarcodePicker> pickers = new List<AndroidBarcodePicker> ();

        readonly DraveLix.Android.BarcodePicker picker;
        bool scanning;

        public event DidScanDelegate DidScan;

        internal AndroidBarcodePicker ()
        {
            picker = new DraveLix.Android.BarcodePicker (global::Android.App.Application.Context, ScanSettings.Create ());
            lock (pickers)
                pickers.Add (this);
        }

        public Task StartScanningAsync (bool startInPausedState)
        {
            picker.StartScanning (startInPausedState);
            scanning = !startInPausedState;
            return Task.CompletedTask;
        }

        /// <summary>The camera reads <paramref name="code"/>: each picker that is scanning gets it and stops.</summary>
        public static void Scan (string code)
        {
            List<AndroidBarcodePicker> open;
            lock (pickers)
                open = pickers.FindAll (p => p.scanning);
            foreach (var p in open) {
                p.scanning = false;
                p.picker.StopScanning ();
                p.DidScan?.Invoke (new ScanSession (new List<Barcode> { new Barcode (code) }));
            }
        }
    }
}
