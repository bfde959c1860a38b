// Stand-in for ZXing.Mobile.MobileBarcodeScanner (ZXing.Net.Mobile): the camera is a device; what it reads is the text that the host's `scan CODE` (or a test) hands to the static Scan(code).
using System;
using System.Threading.Tasks;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        /// <summary>Raised for each code the camera reads; the scanner views and pages that are scanning listen to it.</summary>
        internal static event Action<Result> CodeRead;

        /// <summary>The camera reads <paramref name="code"/>: every scanner that is scanning now gets it.</summary>
        public static void Scan(string code)
        {
            CodeRead?.Invoke(new Result(code, null, null, BarcodeFormat.QR_CODE));
        }

        public Task<Result> Scan()
        {
            return Scan(new MobileBarcodeScanningOptions());
        }

        /// <summary>Opens the camera until it reads a code; the task ends with that code's result.</summary>
        public Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            var read = new TaskCompletionSource<Result>();
            Action<Result> once = null;
            once = result =>
            {
                CodeRead -= once;
                read.TrySetResult(result);
            };
            CodeRead += once;
            return read.Task;
        }
    }
}
