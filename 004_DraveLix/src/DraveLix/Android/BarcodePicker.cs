/*
 * Wraps a Java scanning view so managed code can construct it, call its methods and receive its
 * callbacks through JNI. Each managed method packs its arguments into a stack-allocated block and
 * calls the Java method by its name-and-signature string through the shared peer-member table. It
 * then keeps the managed arguments alive until the call returns. Each virtual method also has a
 * static n_ callback and a lazily cached delegate, so a Java call on a managed subclass reaches
 * the managed override. The events and the TextRecognition property sit on the listener methods:
 * each keeps one weakly held implementor, registers it with Java once, and adds or removes managed
 * handlers on it.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace DraveLix.Android
{
	/// <summary>
	/// Displays the data captured by a camera and provides settings to configure it.
	/// </summary>
	[Register("com/evsanix/barcodepicker/BarcodePicker", DoNotGenerateAcw=true)]
	public class BarcodePicker : global::Android.Widget.RelativeLayout, global::Com.Evsanix.Barcodepicker.Internal.IBarcodePickerInterface
	{
		/// <summary>
		/// Peer-member table for the Java class. Every static field read, constructor, static call
		/// and instance call below finds its target here by a "name.signature" string. A misspelled
		/// name or signature compiles fine and only fails when that lookup runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/BarcodePicker", typeof (BarcodePicker));

		/// <summary>
		/// Delegates for the n_ callbacks, one for each overridable Java method. Each stays null
		/// until its Get...Handler method is first asked for it. That method builds the delegate
		/// and stores it here, and the same delegate is returned on every later request.
		/// </summary>
		static Delegate cb_getOverlayView;
		static Delegate cb_addWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_;
		static Delegate cb_applyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_;
		static Delegate cb_applyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Ljava_lang_Runnable_;
		static Delegate cb_convertPointToPickerCoordinates_Landroid_graphics_Point_;
		static Delegate cb_createBarcodeGeneratorForSymbology_I;
		static Delegate cb_createParserForFormat_I;
		static Delegate cb_pauseScanning;
		static Delegate cb_pauseScanning_Ljava_lang_Runnable_;
		static Delegate cb_removeWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_;
		static Delegate cb_resumeScanning;
		static Delegate cb_resumeScanning_Ljava_lang_Runnable_;
		static Delegate cb_setAutoFocusOnTapEnabled_Z;
		static Delegate cb_setLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_;
		static Delegate cb_setOnScanListener_Lcom_evsanix_barcodepicker_OnScanListener_;
		static Delegate cb_setPinchToZoomEnabled_Z;
		static Delegate cb_setProcessFrameListener_Lcom_evsanix_barcodepicker_ProcessFrameListener_;
		static Delegate cb_setPropertyChangeListener_Lcom_evsanix_barcodepicker_PropertyChangeListener_;
		static Delegate cb_setTextRecognitionListener_Lcom_evsanix_barcodepicker_ocr_TextRecognitionListener_;
		static Delegate cb_startScanning;
		static Delegate cb_startScanning_Z;
		static Delegate cb_startScanning_ZLjava_lang_Runnable_;
		static Delegate cb_stopScanning;
		static Delegate cb_stopScanning_Ljava_lang_Runnable_;
		static Delegate cb_switchTorchOn_Z;

		/// <summary>
		/// Weak references to the listener implementors behind the events and the TextRecognition
		/// property. Because they are weak, this picker does not keep an implementor alive by
		/// itself. If an implementor has been collected, the next subscription or TextRecognition
		/// set finds nothing alive, then builds and registers a new one.
		/// </summary>
		WeakReference weak_implementor_AddWarningsListener;
		WeakReference weak_implementor_SetLicenseValidationListener;
		WeakReference weak_implementor_SetOnScanListener;
		WeakReference weak_implementor_SetProcessFrameListener;
		WeakReference weak_implementor_SetPropertyChangeListener;
		WeakReference weak_implementor_TextRecognition;
		WeakReference weak_implementor_SetTextRecognitionListener;

		/// <summary>
		/// Reads the Java static int field through JNI on every get and keeps no cached copy, so
		/// each read reflects the loaded Java class.
		/// </summary>
		[Register ("NOT_ENOUGH_CONTRAST_WARNING")]
		public static int NotEnoughContrastWarning {
			get {
				return _members.StaticFields.GetInt32Value ("NOT_ENOUGH_CONTRAST_WARNING.I");
			}
		}

		/// <summary>
		/// Same pattern as NotEnoughContrastWarning: one JNI static field read on every get, keyed
		/// by the field name plus its "I" type code.
		/// </summary>
		[Register ("TOO_MUCH_GLARE_WARNING")]
		public static int TooMuchGlareWarning {
			get {
				return _members.StaticFields.GetInt32Value ("TOO_MUCH_GLARE_WARNING.I");
			}
		}

		/// <summary>
		/// The lookup key is the field name plus its Java String type descriptor. The value is
		/// converted to a managed string again on every read.
		/// </summary>
		[Register ("VERSION")]
		public static string Version {
			get {
				// GetObjectValue yields a JNI local reference to the Java string. The next line
				// converts it and, through TransferLocalRef, releases that reference, so repeated
				// reads do not pile up local references.
				var __v = _members.StaticFields.GetObjectValue ("VERSION.Ljava/lang/String;");
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer table, for code in this assembly
		/// that needs the class reference itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared table to the base Java.Lang.Object code, so member lookups made on
		/// behalf of this object resolve against this Java class.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base Java.Lang.Object code which Java class
		/// and managed type this wrapper binds. The runtime can then tell a plain picker apart from
		/// an instance of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered in the peer table, paired with ThresholdClass above.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the given reference. No Java constructor runs here.
		/// </summary>
		protected BarcodePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Passes IntPtr.Zero with DoNotTransfer to the base so that no handle is set yet. The body
		/// then creates the Java object itself.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe BarcodePicker (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			// Handle is already set when the Java side created the object first and is now
			// attaching this managed peer. Running the Java constructor again would create a
			// second Java object, so the body stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The argument block lives on the stack only for the calls below. A null context is
			// sent as a Java null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
			// GetType() is passed so that, for a managed subclass, the Java type tied to that
			// subclass is created instead of the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// The new Java object comes back as a local reference, and TransferLocalRef makes this
			// wrapper take it over. The handle must be set before FinishCreateInstance, which
			// completes construction against it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps context reachable until after the JNI calls, so its handle stays valid while
			// Java is using it.
			GC.KeepAlive (context);
		}

		/// <summary>
		/// Two-argument form that takes an attribute set. attrs is an interface, so it is cast to
		/// Java.Lang.Object to reach its handle, and a null attrs is sent as Java null.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe BarcodePicker (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

			// Same early return as the single-argument constructor, for a Java-created object that
			// already has its handle.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
			// This cast needs an attrs implementation that derives from Java.Lang.Object; any
			// other implementation throws InvalidCastException here.
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
			// Both reference arguments stay reachable until the Java constructor has returned.
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// Adds defStyleAttr to the two-argument form. Otherwise the steps match: skip if a handle
		/// exists, pack the arguments, create the object, set the handle, finish construction.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe BarcodePicker (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			// defStyleAttr is passed by value as a Java int, so unlike context and attrs it needs
			// no KeepAlive.
			__args [2] = new JniArgumentValue (defStyleAttr);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// Creates the picker with a ScanSettings object from the start, instead of applying one
		/// later through ApplyScanSettings.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Lcom/evsanix/barcodepicker/ScanSettings;)V", "")]
		public unsafe BarcodePicker (global::Android.Content.Context context, ScanSettings settings)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Lcom/evsanix/barcodepicker/ScanSettings;)V";

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
			// A null settings object is sent as Java null; this side makes no check.
			__args [1] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : settings.Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
			GC.KeepAlive (settings);
		}

		/// <summary>
		/// Connector named in the Register attribute on the OverlayView getter. The runtime calls
		/// it when a managed subclass overrides that getter and ties the returned delegate to the
		/// Java method, so Java calls land in n_GetOverlayView.
		/// </summary>
		static Delegate GetGetOverlayViewHandler ()
		{
			if (cb_getOverlayView == null)
				cb_getOverlayView = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetOverlayView));
			return cb_getOverlayView;
		}

		/// <summary>
		/// Entry point for calls from Java. It gets the managed wrapper for the Java this without
		/// taking over the caller's reference, then runs the getter, which may be overridden. The
		/// result goes back as a fresh local reference, which is what a JNI return needs.
		/// </summary>
		static IntPtr n_GetOverlayView (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OverlayView);
		}

		/// <summary>
		/// Virtual, so a managed subclass can supply its own overlay. Java reaches that override
		/// through the connector and n_GetOverlayView.
		/// </summary>
		public virtual unsafe ScanOverlay OverlayView {
			[Register ("getOverlayView", "()Lcom/evsanix/barcodepicker/ScanOverlay;", "GetGetOverlayViewHandler")]
			get {
				// The Java method takes no arguments, so null is passed instead of an argument
				// block.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOverlayView.()Lcom/evsanix/barcodepicker/ScanOverlay;", this, null);
				// TransferLocalRef gives the returned local reference to GetObject. GetObject
				// reuses an existing wrapper for that Java object if there is one, or builds a new
				// ScanOverlay wrapper.
				return global::Java.Lang.Object.GetObject<ScanOverlay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same connector pattern as GetGetOverlayViewHandler, using a marshal delegate that takes
		/// one object argument and returns nothing.
		/// </summary>
		static Delegate GetAddWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_Handler ()
		{
			if (cb_addWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_ == null)
				cb_addWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_));
			return cb_addWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_;
		}

		/// <summary>
		/// The picker and the listener both arrive as references that Java owns, hence
		/// DoNotTransfer for each. The listener is wrapped as IWarningsListener before the managed
		/// method runs.
		/// </summary>
		static void n_AddWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_warningsListener)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var warningsListener = global::Java.Lang.Object.GetObject<IWarningsListener> (native_warningsListener, JniHandleOwnership.DoNotTransfer);
			__this.AddWarningsListener (warningsListener);
		}

		/// <summary>
		/// Virtual so subclasses can override it. It is also called by the Warnings event the first
		/// time a handler is added.
		/// </summary>
		[Register ("addWarningsListener", "(Lcom/evsanix/barcodepicker/WarningsListener;)V", "GetAddWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_Handler")]
		public virtual unsafe void AddWarningsListener (IWarningsListener warningsListener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The listener is cast to Java.Lang.Object to read its handle. An implementation that
			// does not derive from Java.Lang.Object throws InvalidCastException here.
			__args [0] = new JniArgumentValue ((warningsListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) warningsListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("addWarningsListener.(Lcom/evsanix/barcodepicker/WarningsListener;)V", this, __args);
			// Keeps the managed listener reachable until the JNI call has returned, so the handle
			// passed above stays valid during the call.
			GC.KeepAlive (warningsListener);
		}

		/// <summary>
		/// Connector for the one-argument applyScanSettings. It is cached in
		/// cb_applyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_ after the first call.
		/// </summary>
		static Delegate GetApplyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Handler ()
		{
			if (cb_applyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_ == null)
				cb_applyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ApplyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_));
			return cb_applyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_;
		}

		/// <summary>
		/// Wraps the incoming settings reference without taking ownership, then runs the managed
		/// method, which may be overridden.
		/// </summary>
		static void n_ApplyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_settings)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var settings = global::Java.Lang.Object.GetObject<ScanSettings> (native_settings, JniHandleOwnership.DoNotTransfer);
			__this.ApplyScanSettings (settings);
		}

		/// <summary>
		/// Sends the settings handle to the Java applyScanSettings. There is no managed-side
		/// validation, and a null settings goes through as Java null.
		/// </summary>
		[Register ("applyScanSettings", "(Lcom/evsanix/barcodepicker/ScanSettings;)V", "GetApplyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Handler")]
		public virtual unsafe void ApplyScanSettings (ScanSettings settings)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : settings.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("applyScanSettings.(Lcom/evsanix/barcodepicker/ScanSettings;)V", this, __args);
			GC.KeepAlive (settings);
		}

		/// <summary>
		/// Connector for the overload that also takes a completion Runnable. Its marshal delegate
		/// carries two object arguments.
		/// </summary>
		static Delegate GetApplyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Ljava_lang_Runnable_Handler ()
		{
			if (cb_applyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Ljava_lang_Runnable_ == null)
				cb_applyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_ApplyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Ljava_lang_Runnable_));
			return cb_applyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Both object arguments are wrapped without taking ownership, the settings as ScanSettings
		/// and the callback as IRunnable.
		/// </summary>
		static void n_ApplyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_settings, IntPtr native_completionCallback)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var settings = global::Java.Lang.Object.GetObject<ScanSettings> (native_settings, JniHandleOwnership.DoNotTransfer);
			var completionCallback = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_completionCallback, JniHandleOwnership.DoNotTransfer);
			__this.ApplyScanSettings (settings, completionCallback);
		}

		/// <summary>
		/// Overload with a completion Runnable. Both handles are read before the call, and both
		/// objects are kept alive until it returns.
		/// </summary>
		[Register ("applyScanSettings", "(Lcom/evsanix/barcodepicker/ScanSettings;Ljava/lang/Runnable;)V", "GetApplyScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void ApplyScanSettings (ScanSettings settings, global::Java.Lang.IRunnable completionCallback)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : settings.Handle);
			// A null completionCallback is sent as Java null, the same as the settings argument.
			__args [1] = new JniArgumentValue ((completionCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) completionCallback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("applyScanSettings.(Lcom/evsanix/barcodepicker/ScanSettings;Ljava/lang/Runnable;)V", this, __args);
			GC.KeepAlive (settings);
			GC.KeepAlive (completionCallback);
		}

		/// <summary>
		/// Static Java call with no instance handle, so it can be made before any picker has been
		/// constructed.
		/// </summary>
		[Register ("canRunPortraitPicker", "()Z", "")]
		public static unsafe bool CanRunPortraitPicker ()
		{
			return _members.StaticMethods.InvokeBooleanMethod ("canRunPortraitPicker.()Z", null);
		}

		/// <summary>
		/// Connector for convertPointToPickerCoordinates. Its marshal delegate takes one object and
		/// returns one.
		/// </summary>
		static Delegate GetConvertPointToPickerCoordinates_Landroid_graphics_Point_Handler ()
		{
			if (cb_convertPointToPickerCoordinates_Landroid_graphics_Point_ == null)
				cb_convertPointToPickerCoordinates_Landroid_graphics_Point_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_ConvertPointToPickerCoordinates_Landroid_graphics_Point_));
			return cb_convertPointToPickerCoordinates_Landroid_graphics_Point_;
		}

		/// <summary>
		/// Wraps the incoming point and runs the managed conversion, which may be overridden. The
		/// resulting Point goes back to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_ConvertPointToPickerCoordinates_Landroid_graphics_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var point = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_point, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ConvertPointToPickerCoordinates (point));
		}

		[Register ("convertPointToPickerCoordinates", "(Landroid/graphics/Point;)Landroid/graphics/Point;", "GetConvertPointToPickerCoordinates_Landroid_graphics_Point_Handler")]
		public virtual unsafe global::Android.Graphics.Point ConvertPointToPickerCoordinates (global::Android.Graphics.Point point)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((point == null) ? IntPtr.Zero : point.Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("convertPointToPickerCoordinates.(Landroid/graphics/Point;)Landroid/graphics/Point;", this, __args);
			// The returned Java Point is wrapped, taking over its local reference. Only after that
			// is the input point released for collection, so its handle stays valid through the
			// whole call.
			var __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (point);
			return __ret;
		}

		/// <summary>
		/// Connector for createBarcodeGeneratorForSymbology. Its marshal delegate takes one int and
		/// returns an object.
		/// </summary>
		static Delegate GetCreateBarcodeGeneratorForSymbology_IHandler ()
		{
			if (cb_createBarcodeGeneratorForSymbology_I == null)
				cb_createBarcodeGeneratorForSymbology_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_CreateBarcodeGeneratorForSymbology_I));
			return cb_createBarcodeGeneratorForSymbology_I;
		}

		/// <summary>
		/// The int arrives directly as a value with no wrapping. Only the returned generator needs
		/// a new local reference.
		/// </summary>
		static IntPtr n_CreateBarcodeGeneratorForSymbology_I (IntPtr jnienv, IntPtr native__this, int symbology)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateBarcodeGeneratorForSymbology (symbology));
		}

		/// <summary>
		/// symbology is sent as a plain Java int with no range check on this side. The returned
		/// generator is wrapped from the local reference Java hands back.
		/// </summary>
		[Register ("createBarcodeGeneratorForSymbology", "(I)Lcom/evsanix/generator/BarcodeGenerator;", "GetCreateBarcodeGeneratorForSymbology_IHandler")]
		public virtual unsafe global::Com.Evsanix.Generator.BarcodeGenerator CreateBarcodeGeneratorForSymbology (int symbology)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (symbology);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createBarcodeGeneratorForSymbology.(I)Lcom/evsanix/generator/BarcodeGenerator;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Generator.BarcodeGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Connector for createParserForFormat, built the same way as the generator connector
		/// above.
		/// </summary>
		static Delegate GetCreateParserForFormat_IHandler ()
		{
			if (cb_createParserForFormat_I == null)
				cb_createParserForFormat_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_CreateParserForFormat_I));
			return cb_createParserForFormat_I;
		}

		/// <summary>
		/// Entry point from Java. It forwards the raw format int to the managed method and turns
		/// the returned Parser into a local reference.
		/// </summary>
		static IntPtr n_CreateParserForFormat_I (IntPtr jnienv, IntPtr native__this, int parserFormat)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateParserForFormat (parserFormat));
		}

		/// <summary>
		/// parserFormat is sent unchanged, and no check is made here. The Java return type is
		/// com/evsanix/parser/Parser, which is wrapped as the managed Parser type.
		/// </summary>
		[Register ("createParserForFormat", "(I)Lcom/evsanix/parser/Parser;", "GetCreateParserForFormat_IHandler")]
		public virtual unsafe global::DraveLix.Android.Parser.Parser CreateParserForFormat (int parserFormat)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (parserFormat);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createParserForFormat.(I)Lcom/evsanix/parser/Parser;", this, __args);
			return global::Java.Lang.Object.GetObject<global::DraveLix.Android.Parser.Parser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Connector for the argument-free pauseScanning. The no-argument and Runnable overloads
		/// each have their own cached delegate.
		/// </summary>
		static Delegate GetPauseScanningHandler ()
		{
			if (cb_pauseScanning == null)
				cb_pauseScanning = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_PauseScanning));
			return cb_pauseScanning;
		}

		/// <summary>
		/// Java-to-managed entry for pauseScanning. Only the this reference needs wrapping.
		/// </summary>
		static void n_PauseScanning (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PauseScanning ();
		}

		/// <summary>
		/// Virtual so a managed subclass can override it. Java calls reach such an override through
		/// n_PauseScanning.
		/// </summary>
		[Register ("pauseScanning", "()V", "GetPauseScanningHandler")]
		public virtual unsafe void PauseScanning ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pauseScanning.()V", this, null);
		}

		/// <summary>
		/// Connector for the pauseScanning overload that takes a completion Runnable.
		/// </summary>
		static Delegate GetPauseScanning_Ljava_lang_Runnable_Handler ()
		{
			if (cb_pauseScanning_Ljava_lang_Runnable_ == null)
				cb_pauseScanning_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_PauseScanning_Ljava_lang_Runnable_));
			return cb_pauseScanning_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Wraps the callback as IRunnable without taking over Java's reference before calling the
		/// managed overload.
		/// </summary>
		static void n_PauseScanning_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_completionCallback)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var completionCallback = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_completionCallback, JniHandleOwnership.DoNotTransfer);
			__this.PauseScanning (completionCallback);
		}

		/// <summary>
		/// A null completionCallback is passed as Java null. The object is kept alive until the JNI
		/// call returns.
		/// </summary>
		[Register ("pauseScanning", "(Ljava/lang/Runnable;)V", "GetPauseScanning_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void PauseScanning (global::Java.Lang.IRunnable completionCallback)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((completionCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) completionCallback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pauseScanning.(Ljava/lang/Runnable;)V", this, __args);
			GC.KeepAlive (completionCallback);
		}

		/// <summary>
		/// Connector for removeWarningsListener. Its delegate shape matches that of
		/// addWarningsListener.
		/// </summary>
		static Delegate GetRemoveWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_Handler ()
		{
			if (cb_removeWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_ == null)
				cb_removeWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RemoveWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_));
			return cb_removeWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_;
		}

		/// <summary>
		/// Wraps the incoming listener the same way n_AddWarningsListener does before calling the
		/// managed remove.
		/// </summary>
		static void n_RemoveWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_warningsListener)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var warningsListener = global::Java.Lang.Object.GetObject<IWarningsListener> (native_warningsListener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveWarningsListener (warningsListener);
		}

		/// <summary>
		/// Called directly, and also by the Warnings event once its last handler is gone, with that
		/// event's implementor as the argument.
		/// </summary>
		[Register ("removeWarningsListener", "(Lcom/evsanix/barcodepicker/WarningsListener;)V", "GetRemoveWarningsListener_Lcom_evsanix_barcodepicker_WarningsListener_Handler")]
		public virtual unsafe void RemoveWarningsListener (IWarningsListener warningsListener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same Java.Lang.Object cast rule as AddWarningsListener: the listener must derive
			// from Java.Lang.Object.
			__args [0] = new JniArgumentValue ((warningsListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) warningsListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeWarningsListener.(Lcom/evsanix/barcodepicker/WarningsListener;)V", this, __args);
			GC.KeepAlive (warningsListener);
		}

		/// <summary>
		/// Connector for the argument-free resumeScanning, cached in cb_resumeScanning.
		/// </summary>
		static Delegate GetResumeScanningHandler ()
		{
			if (cb_resumeScanning == null)
				cb_resumeScanning = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ResumeScanning));
			return cb_resumeScanning;
		}

		/// <summary>
		/// Java-to-managed entry for resumeScanning. It resolves the managed peer and calls the
		/// managed method, which may be overridden.
		/// </summary>
		static void n_ResumeScanning (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResumeScanning ();
		}

		/// <summary>
		/// Calls the Java resumeScanning with no arguments, so null is passed for the argument
		/// block.
		/// </summary>
		[Register ("resumeScanning", "()V", "GetResumeScanningHandler")]
		public virtual unsafe void ResumeScanning ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resumeScanning.()V", this, null);
		}

		/// <summary>
		/// Connector for the resumeScanning overload that takes a completion Runnable.
		/// </summary>
		static Delegate GetResumeScanning_Ljava_lang_Runnable_Handler ()
		{
			if (cb_resumeScanning_Ljava_lang_Runnable_ == null)
				cb_resumeScanning_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ResumeScanning_Ljava_lang_Runnable_));
			return cb_resumeScanning_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Wraps the callback without taking over its reference before calling the managed
		/// overload.
		/// </summary>
		static void n_ResumeScanning_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_completionCallback)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var completionCallback = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_completionCallback, JniHandleOwnership.DoNotTransfer);
			__this.ResumeScanning (completionCallback);
		}

		/// <summary>
		/// Passes the callback handle, or Java null, and keeps the managed callback reachable until
		/// the call returns.
		/// </summary>
		[Register ("resumeScanning", "(Ljava/lang/Runnable;)V", "GetResumeScanning_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void ResumeScanning (global::Java.Lang.IRunnable completionCallback)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((completionCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) completionCallback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resumeScanning.(Ljava/lang/Runnable;)V", this, __args);
			GC.KeepAlive (completionCallback);
		}

		/// <summary>
		/// Connector for setAutoFocusOnTapEnabled. The Z in its name is the Java boolean type code.
		/// </summary>
		static Delegate GetSetAutoFocusOnTapEnabled_ZHandler ()
		{
			if (cb_setAutoFocusOnTapEnabled_Z == null)
				cb_setAutoFocusOnTapEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetAutoFocusOnTapEnabled_Z));
			return cb_setAutoFocusOnTapEnabled_Z;
		}

		/// <summary>
		/// The boolean arrives as a managed bool, so only the this reference is wrapped.
		/// </summary>
		static void n_SetAutoFocusOnTapEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAutoFocusOnTapEnabled (enabled);
		}

		/// <summary>
		/// Sends enabled as a Java boolean. No object references are involved, so no KeepAlive
		/// follows.
		/// </summary>
		[Register ("setAutoFocusOnTapEnabled", "(Z)V", "GetSetAutoFocusOnTapEnabled_ZHandler")]
		public virtual unsafe void SetAutoFocusOnTapEnabled (bool enabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setAutoFocusOnTapEnabled.(Z)V", this, __args);
		}

		/// <summary>
		/// Connector for setLicenseValidationListener, cached after its first use.
		/// </summary>
		static Delegate GetSetLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_Handler ()
		{
			if (cb_setLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_ == null)
				cb_setLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_));
			return cb_setLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_;
		}

		/// <summary>
		/// Wraps the incoming listener as ILicenseValidationListener without taking over Java's
		/// reference.
		/// </summary>
		static void n_SetLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<ILicenseValidationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetLicenseValidationListener (listener);
		}

		/// <summary>
		/// The LicenseValidation event calls this to register its implementor, and calls it with
		/// null when its last handler is removed. A direct call here and that event therefore act
		/// on the same Java listener.
		/// </summary>
		[Register ("setLicenseValidationListener", "(Lcom/evsanix/barcodepicker/LicenseValidationListener;)V", "GetSetLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_Handler")]
		public virtual unsafe void SetLicenseValidationListener (ILicenseValidationListener listener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same Java.Lang.Object cast rule as the other listener methods. A null listener is
			// sent as Java null.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setLicenseValidationListener.(Lcom/evsanix/barcodepicker/LicenseValidationListener;)V", this, __args);
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector for setOnScanListener. It follows the same lazy-cache pattern as every other
		/// connector here.
		/// </summary>
		static Delegate GetSetOnScanListener_Lcom_evsanix_barcodepicker_OnScanListener_Handler ()
		{
			if (cb_setOnScanListener_Lcom_evsanix_barcodepicker_OnScanListener_ == null)
				cb_setOnScanListener_Lcom_evsanix_barcodepicker_OnScanListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnScanListener_Lcom_evsanix_barcodepicker_OnScanListener_));
			return cb_setOnScanListener_Lcom_evsanix_barcodepicker_OnScanListener_;
		}

		/// <summary>
		/// Java-to-managed entry. It wraps the listener as IOnScanListener and calls the managed
		/// setter, which may be overridden.
		/// </summary>
		static void n_SetOnScanListener_Lcom_evsanix_barcodepicker_OnScanListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<IOnScanListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnScanListener (listener);
		}

		/// <summary>
		/// Called directly or by the Scan event. Either way, each call replaces the listener the
		/// Java object holds.
		/// </summary>
		[Register ("setOnScanListener", "(Lcom/evsanix/barcodepicker/OnScanListener;)V", "GetSetOnScanListener_Lcom_evsanix_barcodepicker_OnScanListener_Handler")]
		public virtual unsafe void SetOnScanListener (IOnScanListener listener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnScanListener.(Lcom/evsanix/barcodepicker/OnScanListener;)V", this, __args);
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector for setPinchToZoomEnabled, whose marshal delegate carries one boolean.
		/// </summary>
		static Delegate GetSetPinchToZoomEnabled_ZHandler ()
		{
			if (cb_setPinchToZoomEnabled_Z == null)
				cb_setPinchToZoomEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetPinchToZoomEnabled_Z));
			return cb_setPinchToZoomEnabled_Z;
		}

		/// <summary>
		/// Forwards the boolean straight to the managed setter, which may be overridden.
		/// </summary>
		static void n_SetPinchToZoomEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPinchToZoomEnabled (enabled);
		}

		/// <summary>
		/// Sends enabled as a Java boolean. No managed field records the zoom setting.
		/// </summary>
		[Register ("setPinchToZoomEnabled", "(Z)V", "GetSetPinchToZoomEnabled_ZHandler")]
		public virtual unsafe void SetPinchToZoomEnabled (bool enabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setPinchToZoomEnabled.(Z)V", this, __args);
		}

		/// <summary>
		/// Connector for setProcessFrameListener, cached after its first use.
		/// </summary>
		static Delegate GetSetProcessFrameListener_Lcom_evsanix_barcodepicker_ProcessFrameListener_Handler ()
		{
			if (cb_setProcessFrameListener_Lcom_evsanix_barcodepicker_ProcessFrameListener_ == null)
				cb_setProcessFrameListener_Lcom_evsanix_barcodepicker_ProcessFrameListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetProcessFrameListener_Lcom_evsanix_barcodepicker_ProcessFrameListener_));
			return cb_setProcessFrameListener_Lcom_evsanix_barcodepicker_ProcessFrameListener_;
		}

		/// <summary>
		/// Wraps the incoming listener as IProcessFrameListener before running the managed setter.
		/// </summary>
		static void n_SetProcessFrameListener_Lcom_evsanix_barcodepicker_ProcessFrameListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_processFrameListener)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var processFrameListener = global::Java.Lang.Object.GetObject<IProcessFrameListener> (native_processFrameListener, JniHandleOwnership.DoNotTransfer);
			__this.SetProcessFrameListener (processFrameListener);
		}

		/// <summary>
		/// Used directly and by the ProcessFrame event. The event's removal path passes null here.
		/// </summary>
		[Register ("setProcessFrameListener", "(Lcom/evsanix/barcodepicker/ProcessFrameListener;)V", "GetSetProcessFrameListener_Lcom_evsanix_barcodepicker_ProcessFrameListener_Handler")]
		public virtual unsafe void SetProcessFrameListener (IProcessFrameListener processFrameListener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((processFrameListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) processFrameListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setProcessFrameListener.(Lcom/evsanix/barcodepicker/ProcessFrameListener;)V", this, __args);
			GC.KeepAlive (processFrameListener);
		}

		/// <summary>
		/// Connector for setPropertyChangeListener, built the same way as the other listener
		/// connectors.
		/// </summary>
		static Delegate GetSetPropertyChangeListener_Lcom_evsanix_barcodepicker_PropertyChangeListener_Handler ()
		{
			if (cb_setPropertyChangeListener_Lcom_evsanix_barcodepicker_PropertyChangeListener_ == null)
				cb_setPropertyChangeListener_Lcom_evsanix_barcodepicker_PropertyChangeListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetPropertyChangeListener_Lcom_evsanix_barcodepicker_PropertyChangeListener_));
			return cb_setPropertyChangeListener_Lcom_evsanix_barcodepicker_PropertyChangeListener_;
		}

		/// <summary>
		/// Wraps the incoming listener as IPropertyChangeListener without taking over Java's
		/// reference.
		/// </summary>
		static void n_SetPropertyChangeListener_Lcom_evsanix_barcodepicker_PropertyChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<IPropertyChangeListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetPropertyChangeListener (listener);
		}

		/// <summary>
		/// Used directly and by the PropertyChange event, which clears it with null once its last
		/// handler is gone.
		/// </summary>
		[Register ("setPropertyChangeListener", "(Lcom/evsanix/barcodepicker/PropertyChangeListener;)V", "GetSetPropertyChangeListener_Lcom_evsanix_barcodepicker_PropertyChangeListener_Handler")]
		public virtual unsafe void SetPropertyChangeListener (IPropertyChangeListener listener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setPropertyChangeListener.(Lcom/evsanix/barcodepicker/PropertyChangeListener;)V", this, __args);
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector for setTextRecognitionListener, whose listener type lives in the Ocr
		/// namespace.
		/// </summary>
		static Delegate GetSetTextRecognitionListener_Lcom_evsanix_barcodepicker_ocr_TextRecognitionListener_Handler ()
		{
			if (cb_setTextRecognitionListener_Lcom_evsanix_barcodepicker_ocr_TextRecognitionListener_ == null)
				cb_setTextRecognitionListener_Lcom_evsanix_barcodepicker_ocr_TextRecognitionListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetTextRecognitionListener_Lcom_evsanix_barcodepicker_ocr_TextRecognitionListener_));
			return cb_setTextRecognitionListener_Lcom_evsanix_barcodepicker_ocr_TextRecognitionListener_;
		}

		/// <summary>
		/// Wraps the incoming listener as the Ocr ITextRecognitionListener before calling the
		/// managed setter.
		/// </summary>
		static void n_SetTextRecognitionListener_Lcom_evsanix_barcodepicker_ocr_TextRecognitionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Ocr.ITextRecognitionListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetTextRecognitionListener (listener);
		}

		/// <summary>
		/// The TextRecognition property calls this once, when it first creates its implementor.
		/// </summary>
		[Register ("setTextRecognitionListener", "(Lcom/evsanix/barcodepicker/ocr/TextRecognitionListener;)V", "GetSetTextRecognitionListener_Lcom_evsanix_barcodepicker_ocr_TextRecognitionListener_Handler")]
		public virtual unsafe void SetTextRecognitionListener (global::DraveLix.Android.Ocr.ITextRecognitionListener listener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTextRecognitionListener.(Lcom/evsanix/barcodepicker/ocr/TextRecognitionListener;)V", this, __args);
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector for the argument-free startScanning. Three startScanning overloads exist, each
		/// with its own cached delegate.
		/// </summary>
		static Delegate GetStartScanningHandler ()
		{
			if (cb_startScanning == null)
				cb_startScanning = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_StartScanning));
			return cb_startScanning;
		}

		/// <summary>
		/// Java-to-managed entry for the argument-free startScanning.
		/// </summary>
		static void n_StartScanning (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartScanning ();
		}

		/// <summary>
		/// Calls the Java startScanning with no arguments.
		/// </summary>
		[Register ("startScanning", "()V", "GetStartScanningHandler")]
		public virtual unsafe void StartScanning ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("startScanning.()V", this, null);
		}

		/// <summary>
		/// Connector for startScanning(boolean).
		/// </summary>
		static Delegate GetStartScanning_ZHandler ()
		{
			if (cb_startScanning_Z == null)
				cb_startScanning_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_StartScanning_Z));
			return cb_startScanning_Z;
		}

		/// <summary>
		/// Forwards startInPausedState unchanged to the managed overload.
		/// </summary>
		static void n_StartScanning_Z (IntPtr jnienv, IntPtr native__this, bool startInPausedState)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartScanning (startInPausedState);
		}

		/// <summary>
		/// startInPausedState is sent as a Java boolean; no managed state records it.
		/// </summary>
		[Register ("startScanning", "(Z)V", "GetStartScanning_ZHandler")]
		public virtual unsafe void StartScanning (bool startInPausedState)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (startInPausedState);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("startScanning.(Z)V", this, __args);
		}

		/// <summary>
		/// Connector for startScanning(boolean, Runnable). Its marshal delegate takes a boolean
		/// followed by an object.
		/// </summary>
		static Delegate GetStartScanning_ZLjava_lang_Runnable_Handler ()
		{
			if (cb_startScanning_ZLjava_lang_Runnable_ == null)
				cb_startScanning_ZLjava_lang_Runnable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZL_V (n_StartScanning_ZLjava_lang_Runnable_));
			return cb_startScanning_ZLjava_lang_Runnable_;
		}

		/// <summary>
		/// Only the callback needs wrapping; the boolean arrives as a plain value.
		/// </summary>
		static void n_StartScanning_ZLjava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, bool startInPausedState, IntPtr native_completionCallback)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var completionCallback = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_completionCallback, JniHandleOwnership.DoNotTransfer);
			__this.StartScanning (startInPausedState, completionCallback);
		}

		/// <summary>
		/// Argument order follows the Java signature: the boolean comes first, then the callback
		/// handle or Java null.
		/// </summary>
		[Register ("startScanning", "(ZLjava/lang/Runnable;)V", "GetStartScanning_ZLjava_lang_Runnable_Handler")]
		public virtual unsafe void StartScanning (bool startInPausedState, global::Java.Lang.IRunnable completionCallback)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (startInPausedState);
			__args [1] = new JniArgumentValue ((completionCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) completionCallback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("startScanning.(ZLjava/lang/Runnable;)V", this, __args);
			GC.KeepAlive (completionCallback);
		}

		/// <summary>
		/// Connector for the argument-free stopScanning.
		/// </summary>
		static Delegate GetStopScanningHandler ()
		{
			if (cb_stopScanning == null)
				cb_stopScanning = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_StopScanning));
			return cb_stopScanning;
		}

		/// <summary>
		/// Java-to-managed entry for stopScanning.
		/// </summary>
		static void n_StopScanning (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScanning ();
		}

		/// <summary>
		/// Calls the Java stopScanning with no arguments.
		/// </summary>
		[Register ("stopScanning", "()V", "GetStopScanningHandler")]
		public virtual unsafe void StopScanning ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stopScanning.()V", this, null);
		}

		/// <summary>
		/// Connector for the stopScanning overload that takes a completion Runnable.
		/// </summary>
		static Delegate GetStopScanning_Ljava_lang_Runnable_Handler ()
		{
			if (cb_stopScanning_Ljava_lang_Runnable_ == null)
				cb_stopScanning_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_StopScanning_Ljava_lang_Runnable_));
			return cb_stopScanning_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Wraps the callback as IRunnable without taking over its reference.
		/// </summary>
		static void n_StopScanning_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_completionCallback)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var completionCallback = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_completionCallback, JniHandleOwnership.DoNotTransfer);
			__this.StopScanning (completionCallback);
		}

		/// <summary>
		/// Passes the callback handle, or Java null, and keeps the managed callback alive through
		/// the call.
		/// </summary>
		[Register ("stopScanning", "(Ljava/lang/Runnable;)V", "GetStopScanning_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void StopScanning (global::Java.Lang.IRunnable completionCallback)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((completionCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) completionCallback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stopScanning.(Ljava/lang/Runnable;)V", this, __args);
			GC.KeepAlive (completionCallback);
		}

		/// <summary>
		/// Connector for switchTorchOn, whose marshal delegate carries one boolean.
		/// </summary>
		static Delegate GetSwitchTorchOn_ZHandler ()
		{
			if (cb_switchTorchOn_Z == null)
				cb_switchTorchOn_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SwitchTorchOn_Z));
			return cb_switchTorchOn_Z;
		}

		/// <summary>
		/// Forwards the boolean to the managed method, which may be overridden.
		/// </summary>
		static void n_SwitchTorchOn_Z (IntPtr jnienv, IntPtr native__this, bool on)
		{
			var __this = global::Java.Lang.Object.GetObject<BarcodePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwitchTorchOn (on);
		}

		/// <summary>
		/// Sends on as a Java boolean. The torch state is not recorded in any managed field.
		/// </summary>
		[Register ("switchTorchOn", "(Z)V", "GetSwitchTorchOn_ZHandler")]
		public virtual unsafe void SwitchTorchOn (bool on)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (on);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("switchTorchOn.(Z)V", this, __args);
		}

		/// <summary>
		/// Adds a WarningsListener to the set of registered listeners.
		/// </summary>
		/// <param name="warningsListener">The WarningsListener that will be added.</param>
		/// <remarks> <para>This method is deprecated. Use
		///         {@link #addWarningsListener(WarningsListener,Handler)} instead, with a handler
		///         attached to the main thread (for example
		///         <code>new Handler(Looper.getMainLooper())</code>), if used for updating the UI.
		///     </para>
		///
		///
		/// <para tool="javadoc-to-ipjar">
		/// @deprecated 
		/// </para></remarks>
		public event EventHandler<WarningsEventArgs> Warnings {
			// Reuses the implementor in weak_implementor_AddWarningsListener if it is still alive.
			// Otherwise it builds one with __CreateIWarningsListenerImplementor, registers it
			// through AddWarningsListener and stores it weakly. In both cases value is then
			// appended to the implementor's Handler.
			add {
				Java.Interop.EventHelper.AddEventHandler<global::DraveLix.Android.IWarningsListener, global::DraveLix.Android.IWarningsListenerImplementor>(
						ref weak_implementor_AddWarningsListener,
						__CreateIWarningsListenerImplementor,
						AddWarningsListener,
						__h => __h.Handler += value);
			}
			// Removes value from the implementor's Handler. When __IsEmpty reports no handlers
			// left, the implementor is passed to RemoveWarningsListener and the weak field is
			// cleared, so the next add registers a fresh implementor.
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::DraveLix.Android.IWarningsListener, global::DraveLix.Android.IWarningsListenerImplementor>(
						ref weak_implementor_AddWarningsListener,
						global::DraveLix.Android.IWarningsListenerImplementor.__IsEmpty,
						__v => RemoveWarningsListener (__v),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the Warnings add accessor. It hands this picker to the implementor, unlike
		/// __CreateITextRecognitionListenerImplementor, which passes nothing.
		/// </summary>
		private global::DraveLix.Android.IWarningsListenerImplementor __CreateIWarningsListenerImplementor ()
		{
			return new global::DraveLix.Android.IWarningsListenerImplementor (this);
		}
		/// <summary>
		/// Registers a listener for the license validation.
		/// </summary>
		/// <param name="listener">
		/// The listener for the license validation. If set to
		/// {@code null} the current listener will not receive any events anymore.
		///
		/// <para tool="javadoc-to-ipjar">
		/// @since 3.0
		/// </para></param>
		public event EventHandler<LicenseValidationEventArgs> LicenseValidation {
			// Same add pattern as Warnings, except registration goes through
			// SetLicenseValidationListener, so the implementor becomes the Java object's one
			// license listener.
			add {
				Java.Interop.EventHelper.AddEventHandler<global::DraveLix.Android.ILicenseValidationListener, global::DraveLix.Android.ILicenseValidationListenerImplementor>(
						ref weak_implementor_SetLicenseValidationListener,
						__CreateILicenseValidationListenerImplementor,
						SetLicenseValidationListener,
						__h => __h.Handler += value);
			}
			// Once the last handler is removed, the Java listener is cleared by passing null
			// instead of naming the implementor, so the lambda ignores __v.
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::DraveLix.Android.ILicenseValidationListener, global::DraveLix.Android.ILicenseValidationListenerImplementor>(
						ref weak_implementor_SetLicenseValidationListener,
						global::DraveLix.Android.ILicenseValidationListenerImplementor.__IsEmpty,
						__v => SetLicenseValidationListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the LicenseValidation add accessor; it hands this picker to the new
		/// implementor.
		/// </summary>
		private global::DraveLix.Android.ILicenseValidationListenerImplementor __CreateILicenseValidationListenerImplementor ()
		{
			return new global::DraveLix.Android.ILicenseValidationListenerImplementor (this);
		}
		/// <summary>
		/// Sets a new OnScanListener. If set to null, it removes the current OnScanListener.
		///
		/// <para tool="javadoc-to-ipjar">
		/// @param listener The listener for scan events. If set to {@code null} the current listener will not receive any events anymore.
		/// </para></summary>
		/// <remarks> <para>This method is deprecated. Use {@link #setOnScanListener(OnScanListener,Handler)}
		///     instead, with a handler attached to the main thread (for example
		///     <code>new Handler(Looper.getMainLooper())</code>), if used for updating the UI.
		/// &lt;/p&gt;&lt;/para&gt;
		/// &lt;para tool="javadoc-to-ipjar"&gt;
		/// @since 5.16.0
		/// </para></remarks>
		public event EventHandler<ScanEventArgs> Scan {
			// Registers the implementor through SetOnScanListener the first time a handler is
			// added, or whenever the weakly held implementor is no longer alive.
			add {
				Java.Interop.EventHelper.AddEventHandler<global::DraveLix.Android.IOnScanListener, global::DraveLix.Android.IOnScanListenerImplementor>(
						ref weak_implementor_SetOnScanListener,
						__CreateIOnScanListenerImplementor,
						SetOnScanListener,
						__h => __h.Handler += value);
			}
			// Scan and SetOnScanListener share one Java listener. Removing the last Scan handler
			// sets it to null, which also drops any listener that was set directly.
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::DraveLix.Android.IOnScanListener, global::DraveLix.Android.IOnScanListenerImplementor>(
						ref weak_implementor_SetOnScanListener,
						global::DraveLix.Android.IOnScanListenerImplementor.__IsEmpty,
						__v => SetOnScanListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the Scan add accessor; it hands this picker to the new implementor.
		/// </summary>
		private global::DraveLix.Android.IOnScanListenerImplementor __CreateIOnScanListenerImplementor ()
		{
			return new global::DraveLix.Android.IOnScanListenerImplementor (this);
		}
		/// <summary>
		/// Sets the current process frame listener.
		///
		/// It is recommended that processFrameListener operations be short and/or asynchronous.
		/// Blocking the listener will limit the amount of frames the picker can handle.
		///
		/// <para tool="javadoc-to-ipjar">
		/// @param processFrameListener The listener for implementing per-frame behaviors.
		/// </para></summary>
		/// <remarks> <para>This method is deprecated. Use
		///         {@link #setProcessFrameListener(ProcessFrameListener,Handler)} instead, with a
		///         handler attached to the main thread (for example
		///         <code>new Handler(Looper.getMainLooper())</code>), if used for updating the UI.
		///     </para>
		///
		///
		/// <para tool="javadoc-to-ipjar">
		/// @deprecated 
		/// </para></remarks>
		public event EventHandler<ProcessFrameEventArgs> ProcessFrame {
			// Same add pattern, with SetProcessFrameListener doing the one-time registration of
			// the implementor.
			add {
				Java.Interop.EventHelper.AddEventHandler<global::DraveLix.Android.IProcessFrameListener, global::DraveLix.Android.IProcessFrameListenerImplementor>(
						ref weak_implementor_SetProcessFrameListener,
						__CreateIProcessFrameListenerImplementor,
						SetProcessFrameListener,
						__h => __h.Handler += value);
			}
			// When the implementor has no handlers left, SetProcessFrameListener(null) clears the
			// Java listener and the weak field is emptied.
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::DraveLix.Android.IProcessFrameListener, global::DraveLix.Android.IProcessFrameListenerImplementor>(
						ref weak_implementor_SetProcessFrameListener,
						global::DraveLix.Android.IProcessFrameListenerImplementor.__IsEmpty,
						__v => SetProcessFrameListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the ProcessFrame add accessor; it hands this picker to the new implementor.
		/// </summary>
		private global::DraveLix.Android.IProcessFrameListenerImplementor __CreateIProcessFrameListenerImplementor ()
		{
			return new global::DraveLix.Android.IProcessFrameListenerImplementor (this);
		}
		/// <summary>
		/// Sets the PropertyChangeListener for the picker.
		///
		/// <para tool="javadoc-to-ipjar">
		/// @param listener The PropertyChangeListener for the camera. If set to {@code null} the current listener will not receive any
		///                 events anymore.
		/// </para></summary>
		/// <remarks> <para>This method is deprecated. Use
		///         {@link #setPropertyChangeListener(PropertyChangeListener,Handler)} instead, with a
		///         handler attached to the main thread (for example
		///         <code>new Handler(Looper.getMainLooper())</code>), if used for updating the UI.
		///     </para>
		///
		///
		/// <para tool="javadoc-to-ipjar">
		/// @deprecated 
		/// </para></remarks>
		public event EventHandler<PropertyChangeEventArgs> PropertyChange {
			// Same add pattern, with SetPropertyChangeListener doing the one-time registration of
			// the implementor.
			add {
				Java.Interop.EventHelper.AddEventHandler<global::DraveLix.Android.IPropertyChangeListener, global::DraveLix.Android.IPropertyChangeListenerImplementor>(
						ref weak_implementor_SetPropertyChangeListener,
						__CreateIPropertyChangeListenerImplementor,
						SetPropertyChangeListener,
						__h => __h.Handler += value);
			}
			// When the implementor has no handlers left, SetPropertyChangeListener(null) clears
			// the Java listener and the weak field is emptied.
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::DraveLix.Android.IPropertyChangeListener, global::DraveLix.Android.IPropertyChangeListenerImplementor>(
						ref weak_implementor_SetPropertyChangeListener,
						global::DraveLix.Android.IPropertyChangeListenerImplementor.__IsEmpty,
						__v => SetPropertyChangeListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the PropertyChange add accessor; it hands this picker to the new
		/// implementor.
		/// </summary>
		private global::DraveLix.Android.IPropertyChangeListenerImplementor __CreateIPropertyChangeListenerImplementor ()
		{
			return new global::DraveLix.Android.IPropertyChangeListenerImplementor (this);
		}
		/// <summary>
		/// Backing access for TextRecognition, which does not go through the event helper. The
		/// getter returns null when nothing was stored yet or the target has been collected. The as
		/// cast also yields null for any other target type.
		/// </summary>
		private global::DraveLix.Android.Ocr.ITextRecognitionListenerImplementor ImplTextRecognition {
			get {
				if (weak_implementor_TextRecognition == null || !weak_implementor_TextRecognition.IsAlive)
					return null;
				return weak_implementor_TextRecognition.Target as global::DraveLix.Android.Ocr.ITextRecognitionListenerImplementor;
			}
			// trackResurrection is true, so the reference keeps pointing at its target through
			// finalization until the object is actually reclaimed.
			set { weak_implementor_TextRecognition = new WeakReference (value, true); }
		}

		/// <summary>
		/// Sets the current OCR listener, if <c>null</c> it removes the current OCR listener.
		///
		///  <para tool="javadoc-to-ipjar">
		///      @param handler OCR handler to notify of frame OCR'ed results
		///  </para>
		/// </summary>
		public global::DraveLix.Android.Ocr.TextRecognitionHandler TextRecognition {
			// Returns the live implementor's Handler, or null when no implementor is alive.
			get {
				var ol = ImplTextRecognition;
				if (ol != null)
					return ol.Handler;
				return null;
			}
			// On first use, or after the implementor has been collected, this builds one with the
			// parameterless constructor, stores it weakly and registers it once with
			// SetTextRecognitionListener. Later sets only replace its Handler.
			set {
				var ol = ImplTextRecognition;
				if (ol == null) {
					// The chained assignment puts the same new implementor both in the weak field
					// and in ol before registration.
					ImplTextRecognition = ol = new global::DraveLix.Android.Ocr.ITextRecognitionListenerImplementor ();
					this.SetTextRecognitionListener (ol);
				}

				// Assigning null here clears the Handler but leaves the implementor registered
				// with Java.
				ol.Handler = value;
			}
		}

		/// <summary>
		/// Builds an implementor with its parameterless constructor, the same way the
		/// TextRecognition setter does inline.
		/// </summary>
		private global::DraveLix.Android.Ocr.ITextRecognitionListenerImplementor __CreateITextRecognitionListenerImplementor ()
		{
			return new global::DraveLix.Android.Ocr.ITextRecognitionListenerImplementor ();
		}
	}
}
