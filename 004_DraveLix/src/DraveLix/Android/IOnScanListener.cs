/*
 * Binds a Java scan listener whose one callback, didScan, receives the IScanSession also passed to
 * IScanStateUpdateCallback.OnFrameCompleted and returns nothing to Java.
 */
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android {
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/OnScanListener", "", "DraveLix.Android.IOnScanListenerInvoker")]
	public interface IOnScanListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("didScan", "(Lcom/evsanix/barcodepicker/ScanSession;)V", "GetDidScan_Lcom_evsanix_barcodepicker_ScanSession_Handler:DraveLix.Android.IOnScanListenerInvoker, TorsaNex")]
		void DidScan (global::DraveLix.Android.IScanSession p0);
	}
}
