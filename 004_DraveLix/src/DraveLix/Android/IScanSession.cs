/*
 * Binds the Java session object passed to scan listeners and to
 * IScanStateUpdateCallback.OnFrameCompleted. Getter-only properties expose the barcodes as lists
 * and the tracked barcodes as a map keyed by boxed Java longs. Its methods clear the session,
 * reject a code or a tracked code, and pause or stop scanning. It shares every member with
 * IScanCaseSession except those two scanning calls, yet neither C# interface extends the other.
 */
using System.Collections.Generic;
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android {
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/ScanSession", "", "DraveLix.Android.IScanSessionInvoker")]
	public interface IScanSession : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		global::System.Collections.Generic.IList<global::DraveLix.Android.Recognition.Barcode> AllRecognizedCodes {
			[global::Android.Runtime.Register ("getAllRecognizedCodes", "()Ljava/util/List;", "GetGetAllRecognizedCodesHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")] get;
		}

		global::System.Collections.Generic.IList<global::DraveLix.Android.Recognition.Barcode> NewlyLocalizedCodes {
			[global::Android.Runtime.Register ("getNewlyLocalizedCodes", "()Ljava/util/List;", "GetGetNewlyLocalizedCodesHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")] get;
		}

		global::System.Collections.Generic.IList<global::DraveLix.Android.Recognition.Barcode> NewlyRecognizedCodes {
			[global::Android.Runtime.Register ("getNewlyRecognizedCodes", "()Ljava/util/List;", "GetGetNewlyRecognizedCodesHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")] get;
		}

		global::System.Collections.Generic.IDictionary<global::Java.Lang.Long, global::DraveLix.Android.Recognition.TrackedBarcode> TrackedCodes {
			[global::Android.Runtime.Register ("getTrackedCodes", "()Ljava/util/Map;", "GetGetTrackedCodesHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")] get;
		}
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
		void Clear ();

		/// <summary>
		/// The descriptor is ()V, so no Runnable is passed, unlike
		/// IBarcodePickerInterface.PauseScanning, whose descriptor takes one.
		/// </summary>
		[global::Android.Runtime.Register ("pauseScanning", "()V", "GetPauseScanningHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
		void PauseScanning ();
		/// <summary>
		/// This has the same descriptor as IScanCaseSession.RejectCode; the Barcode type comes from
		/// com/evsanix/recognition.
		/// </summary>
		[global::Android.Runtime.Register ("rejectCode", "(Lcom/evsanix/recognition/Barcode;)V", "GetRejectCode_Lcom_evsanix_recognition_Barcode_Handler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
		void RejectCode (global::DraveLix.Android.Recognition.Barcode p0);

		[global::Android.Runtime.Register ("rejectTrackedCode", "(Lcom/evsanix/recognition/TrackedBarcode;)V", "GetRejectTrackedCode_Lcom_evsanix_recognition_TrackedBarcode_Handler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
		void RejectTrackedCode (global::DraveLix.Android.Recognition.TrackedBarcode p0);

		/// <summary>
		/// This also has no arguments and no result, unlike the picker's StopScanning, which takes
		/// a Runnable.
		/// </summary>
		[global::Android.Runtime.Register ("stopScanning", "()V", "GetStopScanningHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
		void StopScanning ();
	}
}
