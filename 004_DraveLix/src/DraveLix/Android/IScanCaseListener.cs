/*
 * Binds the Java scan-case listener, which hears when a ScanCase is initialized, changes state,
 * processes a frame or scans. Unlike the plain listeners, didProcess and didScan return an int to
 * Java, since their descriptors end in I, so implementations must always produce a value.
 * didChangeState passes two ints after the ScanCase.
 */
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android {
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/ScanCaseListener", "", "DraveLix.Android.IScanCaseListenerInvoker")]
	public interface IScanCaseListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("didChangeState", "(Lcom/evsanix/barcodepicker/ScanCase;II)V", "GetDidChangeState_Lcom_evsanix_barcodepicker_ScanCase_IIHandler:DraveLix.Android.IScanCaseListenerInvoker, TorsaNex")]
		void DidChangeState (global::DraveLix.Android.ScanCase p0, int p1, int p2);

		[global::Android.Runtime.Register ("didInitializeScanCase", "(Lcom/evsanix/barcodepicker/ScanCase;)V", "GetDidInitializeScanCase_Lcom_evsanix_barcodepicker_ScanCase_Handler:DraveLix.Android.IScanCaseListenerInvoker, TorsaNex")]
		void DidInitializeScanCase (global::DraveLix.Android.ScanCase p0);

		/// <summary>
		/// This mirrors IProcessFrameListener.DidProcess but takes an IScanCaseSession and returns
		/// an int; ScanCaseDidProcessHandler has the same shape.
		/// </summary>
		[global::Android.Runtime.Register ("didProcess", "([BIILcom/evsanix/barcodepicker/ScanCaseSession;)I", "GetDidProcess_arrayBIILcom_evsanix_barcodepicker_ScanCaseSession_Handler:DraveLix.Android.IScanCaseListenerInvoker, TorsaNex")]
		int DidProcess (byte [] p0, int p1, int p2, global::DraveLix.Android.IScanCaseSession p3);

		[global::Android.Runtime.Register ("didScan", "(Lcom/evsanix/barcodepicker/ScanCase;Lcom/evsanix/barcodepicker/ScanCaseSession;)I", "GetDidScan_Lcom_evsanix_barcodepicker_ScanCase_Lcom_evsanix_barcodepicker_ScanCaseSession_Handler:DraveLix.Android.IScanCaseListenerInvoker, TorsaNex")]
		int DidScan (global::DraveLix.Android.ScanCase p0, global::DraveLix.Android.IScanCaseSession p1);
	}
}
