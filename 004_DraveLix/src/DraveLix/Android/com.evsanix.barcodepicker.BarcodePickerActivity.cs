/*
 * Presents a Java activity class to C# as a peer object. Each public or protected method packs its
 * arguments into JNI values and calls the Java method of the same name through the shared
 * `_members` lookup table. The static `n_*` callbacks run in the other direction: when Java calls
 * a method that a managed subclass overrides, the callback turns the raw handles into wrappers and
 * calls the managed virtual. The Java field `mBarcodePicker` is read and written directly on the
 * Java object on every access, not cached in managed memory. The `LicenseValidation` event funnels
 * any number of C# handlers through one listener object that is registered with
 * `SetLicenseValidationListener`.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']"
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/BarcodePickerActivity", DoNotGenerateAcw=true)]
	public class BarcodePickerActivity : global::Android.App.Activity, global::DraveLix.Android.IOnScanListener {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/field[@name='mBarcodePicker']"
		[Register ("mBarcodePicker")]
		protected global::DraveLix.Android.BarcodePicker MBarcodePicker
		{
			// The id string identifies the field as its Java name, a dot, then its JNI type
			// descriptor, and it must match the Java declaration exactly for the lookup to
			// succeed. The getter reads the current Java reference on every call and wraps it.
			// `TransferLocalRef` hands the returned local reference to the wrapper, so the getter
			// needs no explicit delete.
			get {
				const string __id = "mBarcodePicker.Lcom/evsanix/barcodepicker/BarcodePicker;";
				return global::Java.Lang.Object.GetObject<global::DraveLix.Android.BarcodePicker> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mBarcodePicker.Lcom/evsanix/barcodepicker/BarcodePicker;";
				// `ToLocalJniHandle` makes a temporary local reference that only serves to pass
				// `value` into the field store. The `finally` block deletes it even if `SetValue`
				// throws. The Java field keeps its own reference to the object, so deleting the
				// local one does not clear the field.
				var __v = JNIEnv.ToLocalJniHandle (value); try { _members.InstanceFields.SetValue (__id, this, new JniObjectReference (__v)); } finally { JNIEnv.DeleteLocalRef (__v); }
			}
		}
		
		// The following are fields from: global::DraveLix.Android.BarcodePickerActivity
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/field[@name='EXTRA_APP_KEY']"
		[Register ("EXTRA_APP_KEY")]
		public const string ExtraAppKey = (string) "appKey";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/field[@name='EXTRA_CAMERA_FACING_PREFERENCE']"
		[Register ("EXTRA_CAMERA_FACING_PREFERENCE")]
		public const string ExtraCameraFacingPreference = (string) "cameraFacingPreference";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/field[@name='EXTRA_CAMERA_SWITCH_VISIBILITY']"
		[Register ("EXTRA_CAMERA_SWITCH_VISIBILITY")]
		public const string ExtraCameraSwitchVisibility = (string) "cameraSwitchVisibility";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/field[@name='EXTRA_ENABLED_SYMBOLOGIES']"
		[Register ("EXTRA_ENABLED_SYMBOLOGIES")]
		public const string ExtraEnabledSymbologies = (string) "enabledSymbologies";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/field[@name='EXTRA_GUI_STYLE']"
		[Register ("EXTRA_GUI_STYLE")]
		public const string ExtraGuiStyle = (string) "guiStyle";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/field[@name='EXTRA_RESTRICT_SCANNING_AREA']"
		[Register ("EXTRA_RESTRICT_SCANNING_AREA")]
		public const string ExtraRestrictScanningArea = (string) "restrictScanningArea";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/field[@name='EXTRA_SCANNING_AREA_HEIGHT']"
		[Register ("EXTRA_SCANNING_AREA_HEIGHT")]
		public const string ExtraScanningAreaHeight = (string) "scanningAreaHeight";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/field[@name='EXTRA_SHOW_TORCH_BUTTON']"
		[Register ("EXTRA_SHOW_TORCH_BUTTON")]
		public const string ExtraShowTorchButton = (string) "showTorchButton";

		/// <summary>
		/// Resolves and caches the JNI class, field ids and method ids for this Java class name.
		/// Every member lookup in this class goes through this table.
		/// `BarcodePickerExternalActivity` declares its own table, so its lookups resolve against
		/// its own Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/BarcodePickerActivity", typeof (BarcodePickerActivity));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime reads these three overrides to learn which Java class and which managed type
		/// this peer binds. It uses them to decide whether an invocation is a plain virtual call or
		/// a call made from a managed subclass.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance that already exists.
		/// `transfer` tells it whether this wrapper takes ownership of the incoming reference, and
		/// thus whether the wrapper must release it.
		/// </summary>
		protected BarcodePickerActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/constructor[@name='BarcodePickerActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BarcodePickerActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle here means the Java object was created first and this managed peer
			// is being attached to it. Creating a second Java instance would leave two objects for
			// one peer, so the constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type means a managed subclass creates an instance of its own
			// Java class rather than of the base class. `SetHandle` binds the new object before
			// `FinishCreateInstance` runs the Java constructor, so callbacks made during Java
			// construction can already find this peer.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Holds the delegate created on first request, so later registrations reuse the same
		/// instance instead of wrapping the callback again.
		/// </summary>
		static Delegate cb_buildCancelResult_Landroid_content_Intent_;

		/// <summary>
		/// The third argument of the `Register` attribute on `BuildCancelResult` names this method.
		/// The runtime calls it when a managed subclass overrides `BuildCancelResult` and needs a
		/// native method registered, so Java calls can reach the override.
		/// </summary>
		static Delegate GetBuildCancelResult_Landroid_content_Intent_Handler ()
		{
			if (cb_buildCancelResult_Landroid_content_Intent_ == null)
				cb_buildCancelResult_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BuildCancelResult_Landroid_content_Intent_);
			return cb_buildCancelResult_Landroid_content_Intent_;
		}

		/// <summary>
		/// Entry point from Java into managed code. The `this` pointer and the Intent arrive as JNI
		/// local references owned by the current call, so they are wrapped with `DoNotTransfer`.
		/// The method is then called virtually so any managed override receives it.
		/// </summary>
		static void n_BuildCancelResult_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultIntent)
		{
			global::DraveLix.Android.BarcodePickerActivity __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.BarcodePickerActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent resultIntent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_resultIntent, JniHandleOwnership.DoNotTransfer);
			__this.BuildCancelResult (resultIntent);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/method[@name='buildCancelResult' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("buildCancelResult", "(Landroid/content/Intent;)V", "GetBuildCancelResult_Landroid_content_Intent_Handler")]
		protected virtual unsafe void BuildCancelResult (global::Android.Content.Intent resultIntent)
		{
			const string __id = "buildCancelResult.(Landroid/content/Intent;)V";
			// Holds a single argument slot on the stack. A null `resultIntent` is sent as a zero
			// handle, which Java sees as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((resultIntent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultIntent).Handle);
			// When `this` is an instance of a managed subclass, the runtime makes this call
			// non-virtually against the declared Java class. A managed override that calls
			// `base.BuildCancelResult` therefore reaches the Java implementation instead of
			// looping back through its own `n_` callback.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// The call above used only the raw handle, so nothing else kept the wrapper reachable.
			// Without `KeepAlive`, the GC could collect the wrapper, and release its handle,
			// before the Java call finished.
			global::System.GC.KeepAlive (resultIntent);
		}

		/// <summary>
		/// Caches the callback delegate for `buildSuccessResult`, in the same way as the
		/// cancel-result cache above.
		/// </summary>
		static Delegate cb_buildSuccessResult_Landroid_content_Intent_Lcom_evsanix_barcodepicker_ScanSession_;

		static Delegate GetBuildSuccessResult_Landroid_content_Intent_Lcom_evsanix_barcodepicker_ScanSession_Handler ()
		{
			if (cb_buildSuccessResult_Landroid_content_Intent_Lcom_evsanix_barcodepicker_ScanSession_ == null)
				cb_buildSuccessResult_Landroid_content_Intent_Lcom_evsanix_barcodepicker_ScanSession_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_BuildSuccessResult_Landroid_content_Intent_Lcom_evsanix_barcodepicker_ScanSession_);
			return cb_buildSuccessResult_Landroid_content_Intent_Lcom_evsanix_barcodepicker_ScanSession_;
		}

		/// <summary>
		/// Both the Intent and the session arrive as borrowed local references. The session is
		/// wrapped through the `IScanSession` interface, so any Java implementation of it is
		/// accepted.
		/// </summary>
		static void n_BuildSuccessResult_Landroid_content_Intent_Lcom_evsanix_barcodepicker_ScanSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultIntent, IntPtr native_session)
		{
			global::DraveLix.Android.BarcodePickerActivity __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.BarcodePickerActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent resultIntent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_resultIntent, JniHandleOwnership.DoNotTransfer);
			global::DraveLix.Android.IScanSession session = global::Java.Lang.Object.GetObject<global::DraveLix.Android.IScanSession> (native_session, JniHandleOwnership.DoNotTransfer);
			__this.BuildSuccessResult (resultIntent, session);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/method[@name='buildSuccessResult' and count(parameter)=2 and parameter[1][@type='android.content.Intent'] and parameter[2][@type='com.evsanix.barcodepicker.ScanSession']]"
		[Register ("buildSuccessResult", "(Landroid/content/Intent;Lcom/evsanix/barcodepicker/ScanSession;)V", "GetBuildSuccessResult_Landroid_content_Intent_Lcom_evsanix_barcodepicker_ScanSession_Handler")]
		protected virtual unsafe void BuildSuccessResult (global::Android.Content.Intent resultIntent, global::DraveLix.Android.IScanSession session)
		{
			const string __id = "buildSuccessResult.(Landroid/content/Intent;Lcom/evsanix/barcodepicker/ScanSession;)V";
			// Packs two handles in declaration order, Intent first and session second, to match
			// the JNI signature. Either one may be zero when a C# argument is null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((resultIntent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultIntent).Handle);
			__args [1] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Both wrappers must stay alive until the Java call returns, because only their raw
			// handles were passed to it.
			global::System.GC.KeepAlive (resultIntent);
			global::System.GC.KeepAlive (session);
		}

		/// <summary>
		/// This callback path lets Java's scan notification reach a C# override of `DidScan`. The
		/// activity implements `IOnScanListener`, so Java can pass the activity itself wherever it
		/// expects a scan listener.
		/// </summary>
		static Delegate cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_;

		static Delegate GetDidScan_Lcom_evsanix_barcodepicker_ScanSession_Handler ()
		{
			if (cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_ == null)
				cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DidScan_Lcom_evsanix_barcodepicker_ScanSession_);
			return cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_;
		}

		static void n_DidScan_Lcom_evsanix_barcodepicker_ScanSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_session)
		{
			global::DraveLix.Android.BarcodePickerActivity __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.BarcodePickerActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DraveLix.Android.IScanSession session = global::Java.Lang.Object.GetObject<global::DraveLix.Android.IScanSession> (native_session, JniHandleOwnership.DoNotTransfer);
			// Forwards each scan session to the virtual `DidScan`. A managed subclass that
			// overrides it receives the session, and can call `base.DidScan` to keep the Java
			// handling.
			__this.DidScan (session);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/method[@name='didScan' and count(parameter)=1 and parameter[1][@type='com.evsanix.barcodepicker.ScanSession']]"
		[Register ("didScan", "(Lcom/evsanix/barcodepicker/ScanSession;)V", "GetDidScan_Lcom_evsanix_barcodepicker_ScanSession_Handler")]
		public virtual unsafe void DidScan (global::DraveLix.Android.IScanSession session)
		{
			const string __id = "didScan.(Lcom/evsanix/barcodepicker/ScanSession;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
			// Like the other wrappers, this goes through `InvokeVirtualVoidMethod`, so the Java
			// activity's own `didScan` runs when no managed override intercepts it.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (session);
		}

		static Delegate cb_setLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_;

		static Delegate GetSetLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_Handler ()
		{
			if (cb_setLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_ == null)
				cb_setLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_);
			return cb_setLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_;
		}

		static void n_SetLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::DraveLix.Android.BarcodePickerActivity __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.BarcodePickerActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DraveLix.Android.ILicenseValidationListener listener = global::Java.Lang.Object.GetObject<global::DraveLix.Android.ILicenseValidationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Reached when Java code, or an overriding Java subclass, calls
			// `setLicenseValidationListener`. The listener handle is wrapped as the managed
			// interface before the call is forwarded.
			__this.SetLicenseValidationListener (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/method[@name='setLicenseValidationListener' and count(parameter)=1 and parameter[1][@type='com.evsanix.barcodepicker.LicenseValidationListener']]"
		[Register ("setLicenseValidationListener", "(Lcom/evsanix/barcodepicker/LicenseValidationListener;)V", "GetSetLicenseValidationListener_Lcom_evsanix_barcodepicker_LicenseValidationListener_Handler")]
		public virtual unsafe void SetLicenseValidationListener (global::DraveLix.Android.ILicenseValidationListener listener)
		{
			const string __id = "setLicenseValidationListener.(Lcom/evsanix/barcodepicker/LicenseValidationListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passing null sends a zero handle, which is how the event's remove accessor detaches
			// the listener on the Java side.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (listener);
		}

		static Delegate cb_settingsFromIntent_Landroid_content_Intent_;

		static Delegate GetSettingsFromIntent_Landroid_content_Intent_Handler ()
		{
			if (cb_settingsFromIntent_Landroid_content_Intent_ == null)
				cb_settingsFromIntent_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SettingsFromIntent_Landroid_content_Intent_);
			return cb_settingsFromIntent_Landroid_content_Intent_;
		}

		static IntPtr n_SettingsFromIntent_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::DraveLix.Android.BarcodePickerActivity __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.BarcodePickerActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			// The returned settings wrapper is turned into a fresh local reference for Java. JNI
			// frees local references made inside a native method once it returns, so no delete is
			// needed here.
			return JNIEnv.ToLocalJniHandle (__this.SettingsFromIntent (intent));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/method[@name='settingsFromIntent' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("settingsFromIntent", "(Landroid/content/Intent;)Lcom/evsanix/barcodepicker/ScanSettings;", "GetSettingsFromIntent_Landroid_content_Intent_Handler")]
		protected virtual unsafe global::DraveLix.Android.ScanSettings SettingsFromIntent (global::Android.Content.Intent intent)
		{
			const string __id = "settingsFromIntent.(Landroid/content/Intent;)Lcom/evsanix/barcodepicker/ScanSettings;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			// The Java method returns a local reference. `GetObject` with `TransferLocalRef` gives
			// it to the returned `ScanSettings` wrapper, which releases it.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::DraveLix.Android.ScanSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (intent);
			return __ret;
		}

		static Delegate cb_setupScanUIFromIntent_Lcom_evsanix_barcodepicker_BarcodePicker_Landroid_content_Intent_;

		static Delegate GetSetupScanUIFromIntent_Lcom_evsanix_barcodepicker_BarcodePicker_Landroid_content_Intent_Handler ()
		{
			if (cb_setupScanUIFromIntent_Lcom_evsanix_barcodepicker_BarcodePicker_Landroid_content_Intent_ == null)
				cb_setupScanUIFromIntent_Lcom_evsanix_barcodepicker_BarcodePicker_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetupScanUIFromIntent_Lcom_evsanix_barcodepicker_BarcodePicker_Landroid_content_Intent_);
			return cb_setupScanUIFromIntent_Lcom_evsanix_barcodepicker_BarcodePicker_Landroid_content_Intent_;
		}

		static void n_SetupScanUIFromIntent_Lcom_evsanix_barcodepicker_BarcodePicker_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_picker, IntPtr native_intent)
		{
			global::DraveLix.Android.BarcodePickerActivity __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.BarcodePickerActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DraveLix.Android.BarcodePicker picker = global::Java.Lang.Object.GetObject<global::DraveLix.Android.BarcodePicker> (native_picker, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			// Passes the picker and the Intent from Java to the managed method in the same order
			// as the Java signature: picker first, Intent second.
			__this.SetupScanUIFromIntent (picker, intent);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerActivity']/method[@name='setupScanUIFromIntent' and count(parameter)=2 and parameter[1][@type='com.evsanix.barcodepicker.BarcodePicker'] and parameter[2][@type='android.content.Intent']]"
		[Register ("setupScanUIFromIntent", "(Lcom/evsanix/barcodepicker/BarcodePicker;Landroid/content/Intent;)V", "GetSetupScanUIFromIntent_Lcom_evsanix_barcodepicker_BarcodePicker_Landroid_content_Intent_Handler")]
		protected virtual unsafe void SetupScanUIFromIntent (global::DraveLix.Android.BarcodePicker picker, global::Android.Content.Intent intent)
		{
			const string __id = "setupScanUIFromIntent.(Lcom/evsanix/barcodepicker/BarcodePicker;Landroid/content/Intent;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((picker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) picker).Handle);
			__args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			// Both arguments are handed over as raw handles, so both wrappers are kept alive after
			// the call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (picker);
			global::System.GC.KeepAlive (intent);
		}

		/// <summary>
		/// Weakly tracks the one implementor object that backs the `LicenseValidation` event. A
		/// live entry lets later handlers join the existing Java listener. Once it is cleared or
		/// collected, the next subscription creates and registers a new implementor.
		/// </summary>
		WeakReference weak_implementor_SetLicenseValidationListener;

		public event EventHandler<global::DraveLix.Android.LicenseValidationEventArgs> LicenseValidation {
			add {
				// If no live implementor exists, the helper creates one with
				// `__CreateILicenseValidationListenerImplementor` and registers it through
				// `SetLicenseValidationListener`. It then appends `value` to the implementor's
				// multicast `Handler`. For example, adding two handlers creates one implementor
				// and makes one Java registration call.
				global::Java.Interop.EventHelper.AddEventHandler<global::DraveLix.Android.ILicenseValidationListener, global::DraveLix.Android.ILicenseValidationListenerImplementor>(
						ref weak_implementor_SetLicenseValidationListener,
						__CreateILicenseValidationListenerImplementor,
						SetLicenseValidationListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes `value` from the implementor's `Handler`. Once `__IsEmpty` reports that
				// no handlers remain, the helper calls `SetLicenseValidationListener(null)` so the
				// Java side no longer holds the listener. With two handlers, the first removal
				// leaves the registration in place; the second clears it.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::DraveLix.Android.ILicenseValidationListener, global::DraveLix.Android.ILicenseValidationListenerImplementor>(
						ref weak_implementor_SetLicenseValidationListener,
						global::DraveLix.Android.ILicenseValidationListenerImplementor.__IsEmpty,
						__v => SetLicenseValidationListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// The implementor stores this activity as its sender, so every `LicenseValidation` handler
		/// receives the activity as the event's sender argument.
		/// </summary>
		global::DraveLix.Android.ILicenseValidationListenerImplementor __CreateILicenseValidationListenerImplementor ()
		{
			return new global::DraveLix.Android.ILicenseValidationListenerImplementor (this);
		}

	}

}
