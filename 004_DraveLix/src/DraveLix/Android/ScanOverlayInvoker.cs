/*
 * Supplies concrete bodies for every abstract ScanOverlay member so that a Java overlay object of
 * any class can be driven from managed code. Each call packs its arguments into a stack array of
 * JNI values in signature order, looks the method up in _members by a "name.signature" key, and
 * invokes it virtually so the object's real Java class picks the implementation. Strings become
 * Java strings that are deleted after the call returns, null objects become null handles, and
 * object arguments are kept alive until Java has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android {
	/// <summary>
	/// Wraps a Java ScanOverlay of a class that this binding does not know, such as the one
	/// BarcodePicker.OverlayView returns. Every member calls the Java method virtually.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/ScanOverlay", DoNotGenerateAcw=true)]
	internal class ScanOverlayInvoker : ScanOverlay {
		/// <summary>
		/// A table of this type's own, naming the same Java class as ScanOverlay's; the invoker's
		/// method lookups are cached here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/ScanOverlay", typeof (ScanOverlayInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker's managed type; ThresholdClass stays with the ScanOverlay override,
		/// which names the same Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Public, unlike the base constructor, so a Java reference can be wrapped directly in this
		/// type; transfer decides whether the wrapper adopts handle.
		/// </summary>
		public ScanOverlayInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override unsafe string MissingCameraPermissionInfoText {
			[Register ("getMissingCameraPermissionInfoText", "()Ljava/lang/String;", "")]
			get {
				// Calls the Java getter with no arguments (null args) and gets back a local
				// reference to a Java string.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getMissingCameraPermissionInfoText.()Ljava/lang/String;", this, null);
				// TransferLocalRef lets GetString release that local reference once the text has
				// been copied into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("setAutoFocusOnTapEnabled", "(Z)V", "")]
		public override unsafe void SetAutoFocusOnTapEnabled (bool autoFocusOnTapEnabled)
		{
			// The key is the Java name, a dot, then the JNI signature; it must match the Register
			// attribute exactly, or no Java method will be found.
			const string __id = "setAutoFocusOnTapEnabled.(Z)V";
			// One slot per parameter; stackalloc puts the array on the stack, so it ends with the
			// call and needs no freeing.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (autoFocusOnTapEnabled);
			// Virtual dispatch: the Java object's own class decides which implementation runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setBeepEnabled", "(Z)V", "")]
		public override unsafe void SetBeepEnabled (bool enabled)
		{
			const string __id = "setBeepEnabled.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			// Same one-boolean pattern as SetAutoFocusOnTapEnabled.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setCameraSwitchBackContentDescription", "(Ljava/lang/String;)V", "")]
		public override unsafe void SetCameraSwitchBackContentDescription (string contentDescription)
		{
			const string __id = "setCameraSwitchBackContentDescription.(Ljava/lang/String;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Makes a Java string owned as a local reference; it is deleted below, because local
			// references otherwise pile up until the native frame ends.
			IntPtr native_contentDescription = JNIEnv.NewString (contentDescription);
			__args [0] = new JniArgumentValue (native_contentDescription);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Deleted only after the call, since Java reads the string during it.
			JNIEnv.DeleteLocalRef (native_contentDescription);
		}

		[Register ("setCameraSwitchButtonMarginsAndSize", "(IIII)V", "")]
		public override unsafe void SetCameraSwitchButtonMarginsAndSize (int rightMargin, int topMargin, int width, int height)
		{
			const string __id = "setCameraSwitchButtonMarginsAndSize.(IIII)V";
			// For "(IIII)V" the four slots must follow the Java parameter order: slot 0
			// rightMargin, 1 topMargin, 2 width, 3 height; swapping two would pass unnoticed, as
			// all are ints.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (rightMargin);
			__args [1] = new JniArgumentValue (topMargin);
			__args [2] = new JniArgumentValue (width);
			__args [3] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setCameraSwitchFrontContentDescription", "(Ljava/lang/String;)V", "")]
		public override unsafe void SetCameraSwitchFrontContentDescription (string contentDescription)
		{
			const string __id = "setCameraSwitchFrontContentDescription.(Ljava/lang/String;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same create, pass, delete sequence as the back-camera description.
			IntPtr native_contentDescription = JNIEnv.NewString (contentDescription);
			__args [0] = new JniArgumentValue (native_contentDescription);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			JNIEnv.DeleteLocalRef (native_contentDescription);
		}

		[Register ("setCameraSwitchImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "")]
		public override unsafe void SetCameraSwitchImage (global::Android.Graphics.Bitmap image, global::Android.Graphics.Bitmap pressedImage)
		{
			const string __id = "setCameraSwitchImage.(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null bitmap is sent as IntPtr.Zero, which Java receives as null; otherwise the
			// wrapper's JNI handle is passed.
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JniArgumentValue ((pressedImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pressedImage).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps both bitmap wrappers reachable until Java returns; without it the collector
			// could finalize a wrapper after its handle was read and release the Java reference
			// mid-call.
			GC.KeepAlive (image);
			GC.KeepAlive (pressedImage);
		}

		[Register ("setCameraSwitchVisibility", "(I)V", "")]
		public override unsafe void SetCameraSwitchVisibility (int visibility)
		{
			const string __id = "setCameraSwitchVisibility.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// visibility goes over unchanged; no check on its value happens here.
			__args [0] = new JniArgumentValue (visibility);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setGuiStyle", "(I)V", "")]
		public override unsafe void SetGuiStyle (int guiStyle)
		{
			const string __id = "setGuiStyle.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// guiStyle is passed through as a plain int.
			__args [0] = new JniArgumentValue (guiStyle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setMatrixScanHighlightingColor", "(II)V", "")]
		public override unsafe void SetMatrixScanHighlightingColor (int state, int color)
		{
			const string __id = "setMatrixScanHighlightingColor.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// state first, colour second, matching "(II)V".
			__args [0] = new JniArgumentValue (state);
			__args [1] = new JniArgumentValue (color);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setMissingCameraPermissionInfoText", "(Ljava/lang/String;)V", "")]
		public override unsafe void SetMissingCameraPermissionInfoText (string text)
		{
			const string __id = "setMissingCameraPermissionInfoText.(Ljava/lang/String;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Converts the managed text to a Java string that lives only for the duration of the
			// call.
			IntPtr native_text = JNIEnv.NewString (text);
			__args [0] = new JniArgumentValue (native_text);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			JNIEnv.DeleteLocalRef (native_text);
		}

		[Register ("setPinchToZoomEnabled", "(Z)V", "")]
		public override unsafe void SetPinchToZoomEnabled (bool enabled)
		{
			const string __id = "setPinchToZoomEnabled.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setPreviewMargins", "(II)V", "")]
		public override unsafe void SetPreviewMargins (int leftMargin, int topMargin)
		{
			const string __id = "setPreviewMargins.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// leftMargin then topMargin; this method takes no right or bottom margin.
			__args [0] = new JniArgumentValue (leftMargin);
			__args [1] = new JniArgumentValue (topMargin);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
		public override unsafe void SetProperty (string key, global::Java.Lang.Object value)
		{
			const string __id = "setProperty.(Ljava/lang/String;Ljava/lang/Object;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The key string is deleted after the call, while value is only kept alive, because
			// value's reference belongs to its wrapper and not to this method.
			IntPtr native_key = JNIEnv.NewString (key);
			__args [0] = new JniArgumentValue (native_key);
			// A null value reaches Java as null.
			__args [1] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			JNIEnv.DeleteLocalRef (native_key);
			GC.KeepAlive (value);
		}

		[Register ("setScanSoundResource", "(I)V", "")]
		public override unsafe void SetScanSoundResource (int resId)
		{
			const string __id = "setScanSoundResource.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// resId is passed as a plain int; whether it names a real resource is left to Java.
			__args [0] = new JniArgumentValue (resId);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setScanningActive", "(Z)V", "")]
		public override unsafe void SetScanningActive (bool active)
		{
			const string __id = "setScanningActive.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passed as a JNI boolean, like the other "(Z)V" setters.
			__args [0] = new JniArgumentValue (active);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setTextRecognitionSwitchVisible", "(Z)V", "")]
		public override unsafe void SetTextRecognitionSwitchVisible (bool visible)
		{
			const string __id = "setTextRecognitionSwitchVisible.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// visible goes over as one JNI boolean.
			__args [0] = new JniArgumentValue (visible);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setTorchButtonMarginsAndSize", "(IIII)V", "")]
		public override unsafe void SetTorchButtonMarginsAndSize (int leftMargin, int topMargin, int width, int height)
		{
			const string __id = "setTorchButtonMarginsAndSize.(IIII)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// Same four-int layout as the camera-switch setter, except that slot 0 is leftMargin
			// rather than rightMargin.
			__args [0] = new JniArgumentValue (leftMargin);
			__args [1] = new JniArgumentValue (topMargin);
			__args [2] = new JniArgumentValue (width);
			__args [3] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setTorchEnabled", "(Z)V", "")]
		public override unsafe void SetTorchEnabled (bool enabled)
		{
			const string __id = "setTorchEnabled.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// One boolean, same pattern as the other "(Z)V" setters.
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setTorchOffContentDescription", "(Ljava/lang/String;)V", "")]
		public override unsafe void SetTorchOffContentDescription (string contentDescription)
		{
			const string __id = "setTorchOffContentDescription.(Ljava/lang/String;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Create, pass, delete again; the delete keeps repeated calls from piling up local
			// references.
			IntPtr native_contentDescription = JNIEnv.NewString (contentDescription);
			__args [0] = new JniArgumentValue (native_contentDescription);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			JNIEnv.DeleteLocalRef (native_contentDescription);
		}

		[Register ("setTorchOffImage", "(Landroid/graphics/Bitmap;)V", "")]
		public override unsafe void SetTorchOffImage (global::Android.Graphics.Bitmap image)
		{
			// Differs from the two-bitmap overload's key only by signature, which is why the key
			// carries the full signature.
			const string __id = "setTorchOffImage.(Landroid/graphics/Bitmap;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (image);
		}

		[Register ("setTorchOffImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "")]
		public override unsafe void SetTorchOffImage (global::Android.Graphics.Bitmap image, global::Android.Graphics.Bitmap pressedImage)
		{
			const string __id = "setTorchOffImage.(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Each bitmap maps on its own to a handle or to null, so one can be null while the
			// other is not.
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JniArgumentValue ((pressedImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pressedImage).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (image);
			GC.KeepAlive (pressedImage);
		}

		[Register ("setTorchOnContentDescription", "(Ljava/lang/String;)V", "")]
		public override unsafe void SetTorchOnContentDescription (string contentDescription)
		{
			const string __id = "setTorchOnContentDescription.(Ljava/lang/String;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Local Java string, deleted right after the call.
			IntPtr native_contentDescription = JNIEnv.NewString (contentDescription);
			__args [0] = new JniArgumentValue (native_contentDescription);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			JNIEnv.DeleteLocalRef (native_contentDescription);
		}

		[Register ("setTorchOnImage", "(Landroid/graphics/Bitmap;)V", "")]
		public override unsafe void SetTorchOnImage (global::Android.Graphics.Bitmap image)
		{
			// One-bitmap form of the torch-on image; the two-bitmap overload follows.
			const string __id = "setTorchOnImage.(Landroid/graphics/Bitmap;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (image);
		}

		[Register ("setTorchOnImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "")]
		public override unsafe void SetTorchOnImage (global::Android.Graphics.Bitmap image, global::Android.Graphics.Bitmap pressedImage)
		{
			const string __id = "setTorchOnImage.(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Same null mapping and KeepAlive pairing as the two-bitmap SetTorchOffImage.
			__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
			__args [1] = new JniArgumentValue ((pressedImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pressedImage).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (image);
			GC.KeepAlive (pressedImage);
		}

		[Register ("setVibrateEnabled", "(Z)V", "")]
		public override unsafe void SetVibrateEnabled (bool enabled)
		{
			const string __id = "setVibrateEnabled.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// enabled goes over as one JNI boolean.
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setViewfinderCenter", "(Landroid/graphics/PointF;)V", "")]
		public override unsafe void SetViewfinderCenter (global::Android.Graphics.PointF center)
		{
			const string __id = "setViewfinderCenter.(Landroid/graphics/PointF;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// PointF is a Java object, so it travels as a handle rather than as two floats, and
			// needs the KeepAlive below.
			__args [0] = new JniArgumentValue ((center == null) ? IntPtr.Zero : ((global::Java.Lang.Object) center).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (center);
		}

		[Register ("setViewfinderColor", "(FFF)V", "")]
		public override unsafe void SetViewfinderColor (float r, float g, float b)
		{
			const string __id = "setViewfinderColor.(FFF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// Three floats in "(FFF)V" order: r, g, b; no clamping happens here.
			__args [0] = new JniArgumentValue (r);
			__args [1] = new JniArgumentValue (g);
			__args [2] = new JniArgumentValue (b);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setViewfinderDecodedColor", "(FFF)V", "")]
		public override unsafe void SetViewfinderDecodedColor (float r, float g, float b)
		{
			const string __id = "setViewfinderDecodedColor.(FFF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// Same layout as SetViewfinderColor, sent to a different Java method.
			__args [0] = new JniArgumentValue (r);
			__args [1] = new JniArgumentValue (g);
			__args [2] = new JniArgumentValue (b);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setViewfinderDimension", "(FFFF)V", "")]
		public override unsafe void SetViewfinderDimension (float width, float height, float landscapeWidth, float landscapeHeight)
		{
			const string __id = "setViewfinderDimension.(FFFF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// Portrait width and height fill slots 0 and 1, landscape ones slots 2 and 3; for
			// example (0.8, 0.4, 0.6, 0.3) sends portrait 0.8 by 0.4 and landscape 0.6 by 0.3.
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			__args [2] = new JniArgumentValue (landscapeWidth);
			__args [3] = new JniArgumentValue (landscapeHeight);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setViewfinderLandscapeDimension", "(FF)V", "")]
		public override unsafe void SetViewfinderLandscapeDimension (float width, float height)
		{
			const string __id = "setViewfinderLandscapeDimension.(FF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Two floats, width then height, for landscape only.
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("setViewfinderPortraitDimension", "(FF)V", "")]
		public override unsafe void SetViewfinderPortraitDimension (float width, float height)
		{
			const string __id = "setViewfinderPortraitDimension.(FF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Two floats, width then height, for portrait only.
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("updateScanSettings", "(Lcom/evsanix/barcodepicker/ScanSettings;)V", "")]
		public override unsafe void UpdateScanSettings (global::DraveLix.Android.ScanSettings settings)
		{
			const string __id = "updateScanSettings.(Lcom/evsanix/barcodepicker/ScanSettings;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The settings wrapper's handle, or null; the KeepAlive below keeps the wrapper from
			// being collected before Java is done with it.
			__args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (settings);
		}
	}
}
