// Stand-in for Scandit.BarcodePicker.Unified.ScanSession: the codes of one read.
using System.Collections.Generic;

namespace Scandit.BarcodePicker.Unified
{
    public class ScanSession
    {
        public IList<Barcode> NewlyRecognizedCodes { get; }

        internal ScanSession (IList<Barcode> codes)
        {
            NewlyRecognizedCodes = codes;
        }
    }
}
