/*
 * Declares two C# views of Java interfaces so managed code can drive a Java barcode picker and
 * receive its scan-state notifications. Each member's Register attribute pairs the Java method
 * name with its JNI descriptor and names the invoker that forwards the call, so all three parts
 * must stay in step with the Java class. IBarcodePickerInterface is what callers use to apply
 * settings, attach listeners and start, pause, resume or stop scanning. IScanStateUpdateCallback
 * groups the notifications: errors, completed frames, camera access, orientation, state numbers,
 * warnings and settings updates. A C# implementer must also supply a Java peer, normally by
 * deriving from Java.Lang.Object.
 */
using System.Collections.Generic;
using Java.Interop;
using Android.Runtime;

namespace Com.Evsanix.Barcodepicker.Internal {
	/// <summary>
	/// The empty second argument is normal for a type; the third names the invoker that wraps a
	/// Java object implementing this interface so it can be used through the C# type.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/internal/BarcodePickerInterface", "", "Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker")]
	public interface IBarcodePickerInterface : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Only getOverlayView is bound, so there is no setter. The descriptor means no arguments
		/// and a ScanOverlay result, which appears as a type in DraveLix.Android rather than a
		/// Com.Evsanix namespace.
		/// </summary>
		global::DraveLix.Android.ScanOverlay OverlayView {
			// The third Register part names a handler method and the assembly TorsaNex holding the
			// invoker; it must match the invoker type exactly or calls from Java fail to resolve.
			[global::Android.Runtime.Register ("getOverlayView", "()Lcom/evsanix/barcodepicker/ScanOverlay;", "GetGetOverlayViewHandler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")] get;
		}

		/// <summary>
		/// Warnings listeners are the only kind with an add and remove pair; every other listener
		/// below has just a setter.
		/// </summary>
		[global::Android.Runtime.Register ("addWarningsListener", "(Lcom/evsanix/barcodepicker/WarningsListener;)V", "GetAddWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void AddWarningsListener (global::DraveLix.Android.IWarningsListener p0);

		/// <summary>
		/// The descriptor fixes the order as ScanSettings, then java.lang.Runnable; reordering the
		/// C# parameters without changing the descriptor would break the JNI match.
		/// </summary>
		[global::Android.Runtime.Register ("applyScanSettings", "(Lcom/evsanix/barcodepicker/ScanSettings;Ljava/lang/Runnable;)V", "GetApplyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Ljava_lang_Runnable_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void ApplyScanSettings (global::DraveLix.Android.ScanSettings p0, global::Java.Lang.IRunnable p1);

		[global::Android.Runtime.Register ("convertPointToPickerCoordinates", "(Landroid/graphics/Point;)Landroid/graphics/Point;", "GetConvertPointToPickerCoordinates_Landroid_graphics_Point_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		global::Android.Graphics.Point ConvertPointToPickerCoordinates (global::Android.Graphics.Point p0);

		/// <summary>
		/// The symbology crosses as a plain JNI int (I), so the compiler enforces no range; the
		/// result keeps the Com.Evsanix.Generator namespace.
		/// </summary>
		[global::Android.Runtime.Register ("createBarcodeGeneratorForSymbology", "(I)Lcom/evsanix/generator/BarcodeGenerator;", "GetCreateBarcodeGeneratorForSymbology_IHandler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		global::Com.Evsanix.Generator.BarcodeGenerator CreateBarcodeGeneratorForSymbology (int p0);

		/// <summary>
		/// The same int-in pattern, but com/evsanix/parser/Parser is bound as
		/// DraveLix.Android.Parser.Parser, so the package and the namespace differ.
		/// </summary>
		[global::Android.Runtime.Register ("createParserForFormat", "(I)Lcom/evsanix/parser/Parser;", "GetCreateParserForFormat_IHandler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		global::DraveLix.Android.Parser.Parser CreateParserForFormat (int p0);

		/// <summary>
		/// PauseScanning, ResumeScanning and StopScanning share the descriptor
		/// (Ljava/lang/Runnable;)V: one Runnable in and nothing back.
		/// </summary>
		[global::Android.Runtime.Register ("pauseScanning", "(Ljava/lang/Runnable;)V", "GetPauseScanning_Ljava_lang_Runnable_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void PauseScanning (global::Java.Lang.IRunnable p0);

		[global::Android.Runtime.Register ("removeWarningsListener", "(Lcom/evsanix/barcodepicker/WarningsListener;)V", "GetRemoveWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void RemoveWarningsListener (global::DraveLix.Android.IWarningsListener p0);

		[global::Android.Runtime.Register ("resumeScanning", "(Ljava/lang/Runnable;)V", "GetResumeScanning_Ljava_lang_Runnable_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void ResumeScanning (global::Java.Lang.IRunnable p0);

		/// <summary>
		/// (Z)V maps a Java boolean to a C# bool; SetPinchToZoomEnabled and SwitchTorchOn have the
		/// same shape.
		/// </summary>
		[global::Android.Runtime.Register ("setAutoFocusOnTapEnabled", "(Z)V", "GetSetAutoFocusOnTapEnabled_ZHandler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void SetAutoFocusOnTapEnabled (bool p0);

		/// <summary>
		/// Each listener argument is itself a bound Java interface, so it needs a Java peer, and
		/// its descriptor type must equal that interface's Register name.
		/// </summary>
		[global::Android.Runtime.Register ("setLicenseValidationListener", "(Lcom/evsanix/barcodepicker/LicenseValidationListener;)V", "GetSetLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void SetLicenseValidationListener (global::DraveLix.Android.ILicenseValidationListener p0);

		[global::Android.Runtime.Register ("setOnScanListener", "(Lcom/evsanix/barcodepicker/OnScanListener;)V", "GetSetOnScanListener_Lcom_evsanix_barcodepicker_OnScanListener_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void SetOnScanListener (global::DraveLix.Android.IOnScanListener p0);

		[global::Android.Runtime.Register ("setPinchToZoomEnabled", "(Z)V", "GetSetPinchToZoomEnabled_ZHandler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void SetPinchToZoomEnabled (bool p0);

		[global::Android.Runtime.Register ("setProcessFrameListener", "(Lcom/evsanix/barcodepicker/ProcessFrameListener;)V", "GetSetProcessFrameListener_Lcom_evsanix_barcodepicker_ProcessFrameListener_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void SetProcessFrameListener (global::DraveLix.Android.IProcessFrameListener p0);

		[global::Android.Runtime.Register ("setPropertyChangeListener", "(Lcom/evsanix/barcodepicker/PropertyChangeListener;)V", "GetSetPropertyChangeListener_Lcom_evsanix_barcodepicker_PropertyChangeListener_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void SetPropertyChangeListener (global::DraveLix.Android.IPropertyChangeListener p0);

		[global::Android.Runtime.Register ("setTextRecognitionListener", "(Lcom/evsanix/barcodepicker/ocr/TextRecognitionListener;)V", "GetSetTextRecognitionListener_Lcom_evsanix_barcodepicker_ocr_TextRecognitionListener_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void SetTextRecognitionListener (global::DraveLix.Android.Ocr.ITextRecognitionListener p0);

		/// <summary>
		/// The boolean comes first and the Runnable second, as (ZLjava/lang/Runnable;)V requires.
		/// </summary>
		[global::Android.Runtime.Register ("startScanning", "(ZLjava/lang/Runnable;)V", "GetStartScanning_ZLjava_lang_Runnable_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void StartScanning (bool p0, global::Java.Lang.IRunnable p1);

		[global::Android.Runtime.Register ("stopScanning", "(Ljava/lang/Runnable;)V", "GetStopScanning_Ljava_lang_Runnable_Handler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void StopScanning (global::Java.Lang.IRunnable p0);

		[global::Android.Runtime.Register ("switchTorchOn", "(Z)V", "GetSwitchTorchOn_ZHandler:Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterfaceInvoker, TorsaNex")]
		void SwitchTorchOn (bool p0);

	}

	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/internal/ScanStateUpdateCallback", "", "Com.Evsanix.Barcodepicker.Internal.IScanStateUpdateCallbackInvoker")]
	public interface IScanStateUpdateCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The exception type comes from com/evsanix/recognition and is bound under
		/// DraveLix.Android.Recognition.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/evsanix/recognition/ContextStatusException;)V", "GetOnError_Lcom_evsanix_recognition_ContextStatusException_Handler:Com.Evsanix.Barcodepicker.Internal.IScanStateUpdateCallbackInvoker, TorsaNex")]
		void OnError (global::DraveLix.Android.Recognition.ContextStatusException p0);

		/// <summary>
		/// This receives the same IScanSession type that IOnScanListener.DidScan receives.
		/// </summary>
		[global::Android.Runtime.Register ("onFrameCompleted", "(Lcom/evsanix/barcodepicker/ScanSession;)V", "GetOnFrameCompleted_Lcom_evsanix_barcodepicker_ScanSession_Handler:Com.Evsanix.Barcodepicker.Internal.IScanStateUpdateCallbackInvoker, TorsaNex")]
		void OnFrameCompleted (global::DraveLix.Android.IScanSession p0);

		[global::Android.Runtime.Register ("onNoCameraAccess", "()V", "GetOnNoCameraAccessHandler:Com.Evsanix.Barcodepicker.Internal.IScanStateUpdateCallbackInvoker, TorsaNex")]
		void OnNoCameraAccess ();

		[global::Android.Runtime.Register ("onOrientationChange", "()V", "GetOnOrientationChangeHandler:Com.Evsanix.Barcodepicker.Internal.IScanStateUpdateCallbackInvoker, TorsaNex")]
		void OnOrientationChange ();

		/// <summary>
		/// The state crosses as a raw int, and nothing at this level limits its values.
		/// </summary>
		[global::Android.Runtime.Register ("onScanStateChanged", "(I)V", "GetOnScanStateChanged_IHandler:Com.Evsanix.Barcodepicker.Internal.IScanStateUpdateCallbackInvoker, TorsaNex")]
		void OnScanStateChanged (int p0);

		/// <summary>
		/// This has the same descriptor as IWarningsListener.OnWarnings: a java.util.Set surfaced
		/// as an ICollection whose elements are boxed Java.Lang.Integer objects rather than C#
		/// ints.
		/// </summary>
		[global::Android.Runtime.Register ("onWarnings", "(Ljava/util/Set;)V", "GetOnWarnings_Ljava_util_Set_Handler:Com.Evsanix.Barcodepicker.Internal.IScanStateUpdateCallbackInvoker, TorsaNex")]
		void OnWarnings (global::System.Collections.Generic.ICollection<global::Java.Lang.Integer> p0);

		/// <summary>
		/// This carries the same ScanSettings type that ApplyScanSettings takes, but without a
		/// Runnable.
		/// </summary>
		[global::Android.Runtime.Register ("updateScanSettings", "(Lcom/evsanix/barcodepicker/ScanSettings;)V", "GetUpdateScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Handler:Com.Evsanix.Barcodepicker.Internal.IScanStateUpdateCallbackInvoker, TorsaNex")]
		void UpdateScanSettings (global::DraveLix.Android.ScanSettings p0);

	}
}
