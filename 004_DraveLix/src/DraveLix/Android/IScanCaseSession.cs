/*
 * Binds the Java session object a scan-case listener receives, exposing the session's recognized
 * and localized barcodes, its tracked barcodes, and calls to clear it or reject a code. It matches
 * IScanSession member for member, except that it has no pauseScanning or stopScanning.
 */
using System.Collections.Generic;
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android {
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/ScanCaseSession", "", "DraveLix.Android.IScanCaseSessionInvoker")]
	public interface IScanCaseSession : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Each list getter maps a java.util.List to IList&lt;Barcode&gt;; all three list
		/// properties are getter-only, so callers cannot assign them.
		/// </summary>
		global::System.Collections.Generic.IList<global::DraveLix.Android.Recognition.Barcode> AllRecognizedCodes {
			[global::Android.Runtime.Register ("getAllRecognizedCodes", "()Ljava/util/List;", "GetGetAllRecognizedCodesHandler:DraveLix.Android.IScanCaseSessionInvoker, TorsaNex")] get;
		}

		global::System.Collections.Generic.IList<global::DraveLix.Android.Recognition.Barcode> NewlyLocalizedCodes {
			[global::Android.Runtime.Register ("getNewlyLocalizedCodes", "()Ljava/util/List;", "GetGetNewlyLocalizedCodesHandler:DraveLix.Android.IScanCaseSessionInvoker, TorsaNex")] get;
		}

		global::System.Collections.Generic.IList<global::DraveLix.Android.Recognition.Barcode> NewlyRecognizedCodes {
			[global::Android.Runtime.Register ("getNewlyRecognizedCodes", "()Ljava/util/List;", "GetGetNewlyRecognizedCodesHandler:DraveLix.Android.IScanCaseSessionInvoker, TorsaNex")] get;
		}

		/// <summary>
		/// A java.util.Map becomes an IDictionary whose keys are boxed Java.Lang.Long objects, not
		/// C# long values.
		/// </summary>
		global::System.Collections.Generic.IDictionary<global::Java.Lang.Long, global::DraveLix.Android.Recognition.TrackedBarcode> TrackedCodes {
			[global::Android.Runtime.Register ("getTrackedCodes", "()Ljava/util/Map;", "GetGetTrackedCodesHandler:DraveLix.Android.IScanCaseSessionInvoker, TorsaNex")] get;
		}
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler:DraveLix.Android.IScanCaseSessionInvoker, TorsaNex")]
		void Clear ();
		/// <summary>
		/// Takes a Barcode from com/evsanix/recognition; the signature type must match that class.
		/// </summary>
		[global::Android.Runtime.Register ("rejectCode", "(Lcom/evsanix/recognition/Barcode;)V", "GetRejectCode_Lcom_evsanix_recognition_Barcode_Handler:DraveLix.Android.IScanCaseSessionInvoker, TorsaNex")]
		void RejectCode (global::DraveLix.Android.Recognition.Barcode p0);

		/// <summary>
		/// This takes the TrackedBarcode type from com/evsanix/recognition, which is the value type
		/// of TrackedCodes.
		/// </summary>
		[global::Android.Runtime.Register ("rejectTrackedCode", "(Lcom/evsanix/recognition/TrackedBarcode;)V", "GetRejectTrackedCode_Lcom_evsanix_recognition_TrackedBarcode_Handler:DraveLix.Android.IScanCaseSessionInvoker, TorsaNex")]
		void RejectTrackedCode (global::DraveLix.Android.Recognition.TrackedBarcode p0);
	}
}
