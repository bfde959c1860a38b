// Stand-in for ZXing.Net.Mobile.Forms.ZXingScannerPage (ZXing.Net.Mobile.Forms): a page holding the camera view; it scans while on screen and raises OnScanResult for each code read.
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerPage : ContentPage
    {
        readonly ZXingScannerView _zxing;

        public delegate void ScanResultDelegate(Result result);

        public event ScanResultDelegate OnScanResult;

        public ZXingScannerPage(MobileBarcodeScanningOptions options = null, View customOverlay = null)
        {
            _zxing = new ZXingScannerView { Options = options ?? new MobileBarcodeScanningOptions() };
            _zxing.OnScanResult += result => OnScanResult?.Invoke(result);
            if (customOverlay == null)
                Content = _zxing;
            else
                Content = new Grid { Children = { _zxing, customOverlay } };
        }

        public bool IsScanning
        {
            get { return _zxing.IsScanning; }
            set { _zxing.IsScanning = value; }
        }

        public bool IsAnalyzing
        {
            get { return _zxing.IsAnalyzing; }
            set { _zxing.IsAnalyzing = value; }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _zxing.IsScanning = true;
        }

        protected override void OnDisappearing()
        {
            _zxing.IsScanning = false;
            base.OnDisappearing();
        }
    }
}
