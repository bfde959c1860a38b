// Stand-in for ZXing.Mobile.MobileBarcodeScanningOptions (ZXing.Net.Mobile): the settings a scan is started with; the stand-in camera keeps them.
using System.Collections.Generic;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
    }
}
