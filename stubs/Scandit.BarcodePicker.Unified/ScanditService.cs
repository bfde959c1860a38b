// Stand-in for Scandit.BarcodePicker.Unified.ScanditService: the app's one barcode picker, on Android the DraveLix binding's.
namespace Scandit.BarcodePicker.Unified
{
    public static class ScanditService
    {
        static IBarcodePicker barcodePicker;

        public static IBarcodePicker BarcodePicker {
            get { return barcodePicker ?? (barcodePicker = new AndroidBarcodePicker ()); }
        }
    }
}
