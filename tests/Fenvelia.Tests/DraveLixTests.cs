using System.Linq;
using DraveLix.Android;
using DraveLix.Android.Recognition;
using Java.Interop;
using Xunit;

namespace Fenvelia.Tests
{
    public class DraveLixTests
    {
        // The binding's call path: what the C# side sets and starts reaches the Java class by its
        // JNI name and signature, with the values and objects given, on the right Java object.
        [Fact]
        public void ScanSettingAndStartScanningReachTheJavaSide()
        {
            var context = new Android.App.Activity ();
            var settings = ScanSettings.Create ();
            settings.SetSymbologyEnabled (Barcode.SymbologyEan13, true);
            var picker = new BarcodePicker (context, settings);
            picker.StartScanning (true);

            var calls = JniCallLog.Calls;
            var setting = calls.Single (c => c.Instance == settings);
            Assert.Equal (("com/evsanix/barcodepicker/ScanSettings", "setSymbologyEnabled", "(IZ)V"), (setting.ClassName, setting.Name, setting.Signature));
            Assert.Equal (new object [] { Barcode.SymbologyEan13, true }, setting.Arguments);

            var created = calls.Single (c => c.Name == "<init>" && c.Arguments.Contains (settings));
            Assert.Equal (("com/evsanix/barcodepicker/BarcodePicker", "(Landroid/content/Context;Lcom/evsanix/barcodepicker/ScanSettings;)V"), (created.ClassName, created.Signature));
            Assert.Same (context, created.Arguments [0]);

            var start = calls.Single (c => c.Instance == picker);
            Assert.Equal (("com/evsanix/barcodepicker/BarcodePicker", "startScanning", "(Z)V"), (start.ClassName, start.Name, start.Signature));
            Assert.Equal (new object [] { true }, start.Arguments);
        }
    }
}
