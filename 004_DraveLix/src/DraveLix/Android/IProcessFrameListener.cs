/*
 * Binds a Java frame listener whose didProcess receives a byte array, two ints and the current
 * IScanSession; the descriptor [BII fixes that order, so reordering only the C# parameters would
 * break the JNI match.
 */
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android {
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/ProcessFrameListener", "", "DraveLix.Android.IProcessFrameListenerInvoker")]
	public interface IProcessFrameListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("didProcess", "([BIILcom/evsanix/barcodepicker/ScanSession;)V", "GetDidProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_Handler:DraveLix.Android.IProcessFrameListenerInvoker, TorsaNex")]
		void DidProcess (byte [] p0, int p1, int p2, global::DraveLix.Android.IScanSession p3);
	}
}
