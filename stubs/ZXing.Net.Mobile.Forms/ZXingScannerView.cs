// Stand-in for ZXing.Net.Mobile.Forms.ZXingScannerView (ZXing.Net.Mobile.Forms): the camera view; while IsScanning and IsAnalyzing it raises OnScanResult for each code that MobileBarcodeScanner.Scan(code) hands the camera.
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        bool _isScanning;

        public delegate void ScanResultDelegate(Result result);

        public event ScanResultDelegate OnScanResult;

        public MobileBarcodeScanningOptions Options { get; set; } = new MobileBarcodeScanningOptions();

        public bool IsAnalyzing { get; set; } = true;

        public bool IsScanning
        {
            get { return _isScanning; }
            set
            {
                if (_isScanning == value)
                    return;
                _isScanning = value;
                if (value)
                    MobileBarcodeScanner.CodeRead += CodeRead;
                else
                    MobileBarcodeScanner.CodeRead -= CodeRead;
            }
        }

        void CodeRead(Result result)
        {
            if (IsAnalyzing)
                OnScanResult?.Invoke(result);
        }
    }
}
