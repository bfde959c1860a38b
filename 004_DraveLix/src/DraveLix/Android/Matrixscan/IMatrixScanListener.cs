/*
 * Binds the Java MatrixScan listener with two callbacks: matrixScan receives the MatrixScan and a
 * Frame from com/evsanix/matrixscan, and shouldRejectCode asks for a yes-or-no answer about one
 * TrackedBarcode.
 */
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android.Matrixscan {
	[global::Android.Runtime.Register ("com/evsanix/matrixscan/MatrixScanListener", "", "DraveLix.Android.Matrixscan.IMatrixScanListenerInvoker")]
	public interface IMatrixScanListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("matrixScan", "(Lcom/evsanix/matrixscan/MatrixScan;Lcom/evsanix/matrixscan/Frame;)V", "GetMatrixScan_Lcom_evsanix_matrixscan_MatrixScan_Lcom_evsanix_matrixscan_Frame_Handler:DraveLix.Android.Matrixscan.IMatrixScanListenerInvoker, TorsaNex")]
		void MatrixScan (global::DraveLix.Android.Matrixscan.MatrixScan p0, global::DraveLix.Android.Matrixscan.Frame p1);

		/// <summary>
		/// The descriptor ends in Z, so the C# bool returned here crosses back to Java as a
		/// boolean; the TrackedBarcode comes from com/evsanix/recognition, not the matrixscan
		/// package.
		/// </summary>
		[global::Android.Runtime.Register ("shouldRejectCode", "(Lcom/evsanix/matrixscan/MatrixScan;Lcom/evsanix/recognition/TrackedBarcode;)Z", "GetShouldRejectCode_Lcom_evsanix_matrixscan_MatrixScan_Lcom_evsanix_recognition_TrackedBarcode_Handler:DraveLix.Android.Matrixscan.IMatrixScanListenerInvoker, TorsaNex")]
		bool ShouldRejectCode (global::DraveLix.Android.Matrixscan.MatrixScan p0, global::DraveLix.Android.Recognition.TrackedBarcode p1);

	}
}
