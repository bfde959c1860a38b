/*
 * Exposes a Java scanning-case class to managed code through JNI, in two directions. Outward, each
 * property and method packs its arguments into a stack-allocated JniArgumentValue array and
 * invokes the Java method through the shared _members table, using a constant made of the method
 * name and JNI signature. Inward, when Java calls an overridable method on an object whose managed
 * subclass overrides it, the call lands in a static n_ method. That method recovers the managed
 * peer from the JNI handle and calls the virtual member; each Get...Handler builds that n_
 * delegate once and caches it in a static cb_ field. Instances come from the static Acquire call
 * or from Java references wrapped by the runtime, since the only constructor is protected.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android
{
	/// <summary>
	/// Binds the existing Java class com/evsanix/barcodepicker/ScanCase. DoNotGenerateAcw=true
	/// means no Java-side wrapper is emitted for this type, so the register string must name the
	/// Java class exactly. Overrides in managed subclasses are reached through the Get...Handler
	/// connectors below.
	/// </summary>
	[global::Android.Runtime.Register("com/evsanix/barcodepicker/ScanCase", DoNotGenerateAcw=true)]
	public class ScanCase : global::Java.Lang.Object, global::DraveLix.Android.IOnScanListener, global::DraveLix.Android.IProcessFrameListener {

		/// <summary>
		/// Mirrors the Java field MODE_FACE_DOWNWARD with value 2. A C# const is copied into each
		/// calling assembly when that assembly is built, so the value must be kept equal to the
		/// Java field by hand. Callers built earlier keep the old number until they are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("MODE_FACE_DOWNWARD")]
		public const int ModeFaceDownward = 2;

		/// <summary>
		/// Mirrors MODE_FACE_FORWARD with value 1. Like the other constants here, it is a plain int
		/// with no enum behind it, so nothing stops any other int from reaching the int-typed
		/// members.
		/// </summary>
		[global::Android.Runtime.Register ("MODE_FACE_FORWARD")]
		public const int ModeFaceForward = 1;

		/// <summary>
		/// The three STATE constants are declared out of numeric order. StateOff is 1, StateStandby
		/// is 2 and StateActive is 3, and each must match its Java field of the same registered
		/// name.
		/// </summary>
		[global::Android.Runtime.Register ("STATE_ACTIVE")]
		public const int StateActive = 3;

		/// <summary>
		/// Value 1. Read it together with StateStandby (2) and StateActive (3) above and below.
		/// None of these members checks that a state argument lies in the range 1 to 3.
		/// </summary>
		[global::Android.Runtime.Register ("STATE_OFF")]
		public const int StateOff = 1;

		/// <summary>
		/// Value 2, the middle of the three state values.
		/// </summary>
		[global::Android.Runtime.Register ("STATE_STANDBY")]
		public const int StateStandby = 2;

		/// <summary>
		/// Raw JNI handle of the Java class, read through the shared _members peer type rather than
		/// looked up again. It is internal, so other types in the assembly can reach the class
		/// handle without their own lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The handle belongs to _members, and the caller must not delete it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every instance returns the same static _members. As a result, method ids resolved for
		/// one ScanCase are reused by all of them, and by subclasses that do not replace this
		/// property.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle that this managed type stands for. It is taken from the
		/// same _members table as class_ref, so the two always agree.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members, which is ScanCase itself as passed to the
		/// XAPeerMembers constructor at the end of the class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object reference. The transfer argument tells the base class
		/// whether the wrapper takes over that reference or only borrows it. There is no public
		/// constructor, so managed code obtains instances through Acquire or from wrappers the
		/// runtime creates.
		/// </summary>
		protected ScanCase (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each cb_ field caches the connector delegate for one overridable Java method. A field
		/// stays null until its Get...Handler is first asked for it, and keeps the same delegate
		/// from then on.
		/// </summary>
		static Delegate cb_getCameraPreview;
		static Delegate cb_getCameraPreviewOverlay;
		static Delegate cb_isHardwareButtonToScanEnabled;
		static Delegate cb_setHardwareButtonToScanEnabled_Z;
		static Delegate cb_getState;
		static Delegate cb_setState_I;
		static Delegate cb_isVolumeButtonToScanEnabled;
		static Delegate cb_setVolumeButtonToScanEnabled_Z;
		/// <summary>
		/// Field names carry the JNI parameter signature, so that overloads of one Java method get
		/// separate cache slots.
		/// </summary>
		static Delegate cb_applySettings_Lcom_evsanix_barcodepicker_ScanCaseSettings_Ljava_lang_Runnable_;
		static Delegate cb_didProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_;
		static Delegate cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_;
		static Delegate cb_onKeyDown_ILandroid_view_KeyEvent_;
		static Delegate cb_onKeyUp_ILandroid_view_KeyEvent_;
		static Delegate cb_removeTimeoutFromState_I;
		static Delegate cb_setErrorSoundEnabled_Z;
		static Delegate cb_setErrorSoundResource_I;
		static Delegate cb_setListener_Lcom_evsanix_barcodepicker_ScanCaseListener_;
		static Delegate cb_setScanBeepEnabled_Z;
		static Delegate cb_setScanCaseMode_I;
		/// <summary>
		/// This is the second setScanCaseMode slot; the ILjava_lang_Runnable_ suffix keeps it apart
		/// from the one-argument overload cached in cb_setScanCaseMode_I.
		/// </summary>
		static Delegate cb_setScanCaseMode_ILjava_lang_Runnable_;
		static Delegate cb_setScanSoundResource_I;
		static Delegate cb_setTimeout_IIJ;
#pragma warning disable 0169
		/// <summary>
		/// The third argument of the Register attribute on the CameraPreview getter names this
		/// method. It is resolved by name when a managed subclass is registered with Java, so
		/// renaming it breaks that lookup.
		/// </summary>
		static Delegate GetGetCameraPreviewHandler ()
		{
			// The delegate is created only on the first request. After that the cached instance is
			// returned, so the n_ method is wrapped once per process.
			if (cb_getCameraPreview == null)
				cb_getCameraPreview = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCameraPreview);
			return cb_getCameraPreview;
		}

		/// <summary>
		/// Entry point when Java calls getCameraPreview on an object with a managed override. The
		/// handle is borrowed from the JNI caller, which is why DoNotTransfer is used.
		/// </summary>
		static IntPtr n_GetCameraPreview (IntPtr jnienv, IntPtr native__this)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is converted to a fresh local JNI reference. That local reference is what
			// Java receives as the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.CameraPreview);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual, so a subclass can override it. Java callers then reach the override through
		/// GetGetCameraPreviewHandler and n_GetCameraPreview.
		/// </summary>
		public virtual unsafe global::Android.Widget.RelativeLayout CameraPreview {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='getCameraPreview' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCameraPreview", "()Landroid/widget/RelativeLayout;", "GetGetCameraPreviewHandler")]
			get {
				// The name followed by the JNI signature is the key _members uses to find the Java
				// method. It must match the Java declaration exactly, return type included.
				const string __id = "getCameraPreview.()Landroid/widget/RelativeLayout;";
			
			try {
				// TransferLocalRef hands the local reference returned by Java to the wrapper, so
				// the reference is released without a separate delete. A Java null comes back as a
				// managed null.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the overlay getter, built and cached the same way as the camera preview
		/// handler above.
		/// </summary>
		static Delegate GetGetCameraPreviewOverlayHandler ()
		{
			if (cb_getCameraPreviewOverlay == null)
				cb_getCameraPreviewOverlay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCameraPreviewOverlay);
			return cb_getCameraPreviewOverlay;
		}

		static IntPtr n_GetCameraPreviewOverlay (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed handle. The managed peer for the calling Java object is looked up, and no
			// new owner is created for it.
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CameraPreviewOverlay);
		}
#pragma warning restore 0169

		public virtual unsafe global::DraveLix.Android.ScanOverlay CameraPreviewOverlay {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='getCameraPreviewOverlay' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCameraPreviewOverlay", "()Lcom/evsanix/barcodepicker/ScanOverlay;", "GetGetCameraPreviewOverlayHandler")]
			get {
				const string __id = "getCameraPreviewOverlay.()Lcom/evsanix/barcodepicker/ScanOverlay;";
			
			try {
				// The Java return value is wrapped as a ScanOverlay, so the Java object must be of
				// that class or a subclass of it.
				return global::Java.Lang.Object.GetObject<global::DraveLix.Android.ScanOverlay> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the getter half of HardwareButtonToScanEnabled. The setter half has its
		/// own connector just below.
		/// </summary>
		static Delegate GetIsHardwareButtonToScanEnabledHandler ()
		{
			if (cb_isHardwareButtonToScanEnabled == null)
				cb_isHardwareButtonToScanEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHardwareButtonToScanEnabled);
			return cb_isHardwareButtonToScanEnabled;
		}

		static bool n_IsHardwareButtonToScanEnabled (IntPtr jnienv, IntPtr native__this)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java boolean return maps directly to the C# bool read from the override.
			return __this.HardwareButtonToScanEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter is registered separately from the getter, so each Java accessor reaches the
		/// matching C# accessor on its own.
		/// </summary>
		static Delegate GetSetHardwareButtonToScanEnabled_ZHandler ()
		{
			if (cb_setHardwareButtonToScanEnabled_Z == null)
				cb_setHardwareButtonToScanEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetHardwareButtonToScanEnabled_Z);
			return cb_setHardwareButtonToScanEnabled_Z;
		}

		/// <summary>
		/// The Java boolean arrives already as a C# bool and is assigned through the property. That
		/// assignment runs a subclass override if there is one.
		/// </summary>
		static void n_SetHardwareButtonToScanEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HardwareButtonToScanEnabled = enabled;
		}

		/// <summary>
		/// One C# property stands for the Java pair isHardwareButtonToScanEnabled and
		/// setHardwareButtonToScanEnabled. Each accessor carries its own Register attribute.
		/// </summary>
		public virtual unsafe bool HardwareButtonToScanEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='isHardwareButtonToScanEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isHardwareButtonToScanEnabled", "()Z", "GetIsHardwareButtonToScanEnabledHandler")]
			get {
				const string __id = "isHardwareButtonToScanEnabled.()Z";
			
			try {
					// There are no arguments, so null is passed instead of an argument array.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='setHardwareButtonToScanEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setHardwareButtonToScanEnabled", "(Z)V", "GetSetHardwareButtonToScanEnabled_ZHandler")]
			set {
				const string __id = "setHardwareButtonToScanEnabled.(Z)V";
			
			try {
				// stackalloc keeps the one-element argument block on the stack for just this call,
				// and avoids a heap allocation on every set.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is wrapped as a JNI boolean. The (Z)V in __id must stay in step with
				// this argument type.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for reading State from Java.
		/// </summary>
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetState);
			return cb_getState;
		}

		static int n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns whatever int the override produces. Nothing limits it to the three STATE
			// values.
			return __this.State;
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector for writing State from Java. It is kept in cb_setState_I, apart from the
		/// getter's slot.
		/// </summary>
		static Delegate GetSetState_IHandler ()
		{
			if (cb_setState_I == null)
				cb_setState_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetState_I);
			return cb_setState_I;
		}

		static void n_SetState_I (IntPtr jnienv, IntPtr native__this, int state)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the raw int from Java with no range check.
			__this.State = state;
		}

		/// <summary>
		/// A Java int property. The STATE constants give the values 1 to 3, but any int passes
		/// through in both directions.
		/// </summary>
		public virtual unsafe int State {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='getState' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getState", "()I", "GetGetStateHandler")]
			get {
				const string __id = "getState.()I";
			
			try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='setState' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setState", "(I)V", "GetSetState_IHandler")]
			set {
				const string __id = "setState.(I)V";
			
			try {
				// One argument slot for the new state value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the volume-button getter. It has the same structure as the hardware-button
		/// pair above.
		/// </summary>
		static Delegate GetIsVolumeButtonToScanEnabledHandler ()
		{
			if (cb_isVolumeButtonToScanEnabled == null)
				cb_isVolumeButtonToScanEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVolumeButtonToScanEnabled);
			return cb_isVolumeButtonToScanEnabled;
		}

		static bool n_IsVolumeButtonToScanEnabled (IntPtr jnienv, IntPtr native__this)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VolumeButtonToScanEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector for the volume-button setter.
		/// </summary>
		static Delegate GetSetVolumeButtonToScanEnabled_ZHandler ()
		{
			if (cb_setVolumeButtonToScanEnabled_Z == null)
				cb_setVolumeButtonToScanEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVolumeButtonToScanEnabled_Z);
			return cb_setVolumeButtonToScanEnabled_Z;
		}

		/// <summary>
		/// Borrowed handle, and the new value goes through the virtual property.
		/// </summary>
		static void n_SetVolumeButtonToScanEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VolumeButtonToScanEnabled = enabled;
		}

		/// <summary>
		/// This Java boolean pair is bound in the same way as HardwareButtonToScanEnabled, with
		/// separate registrations for the getter and the setter.
		/// </summary>
		public virtual unsafe bool VolumeButtonToScanEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='isVolumeButtonToScanEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isVolumeButtonToScanEnabled", "()Z", "GetIsVolumeButtonToScanEnabledHandler")]
			get {
				const string __id = "isVolumeButtonToScanEnabled.()Z";
			
			try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='setVolumeButtonToScanEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setVolumeButtonToScanEnabled", "(Z)V", "GetSetVolumeButtonToScanEnabled_ZHandler")]
			set {
				const string __id = "setVolumeButtonToScanEnabled.(Z)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// This is a virtual invoke. It lands in Java's setVolumeButtonToScanEnabled, or in
				// a managed override if a subclass registered one.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='acquire' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evsanix.barcodepicker.ScanCaseSettings'] and parameter[3][@type='com.evsanix.barcodepicker.ScanCaseListener']]"
		[global::Android.Runtime.Register ("acquire", "(Landroid/content/Context;Lcom/evsanix/barcodepicker/ScanCaseSettings;Lcom/evsanix/barcodepicker/ScanCaseListener;)Lcom/evsanix/barcodepicker/ScanCase;", "")]
		public static unsafe global::DraveLix.Android.ScanCase Acquire (global::Android.Content.Context context, global::DraveLix.Android.ScanCaseSettings settings, global::DraveLix.Android.IScanCaseListener listener)
		{
			// Three slots, in the same order as the Java parameters: context, settings, then
			// listener.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null argument becomes IntPtr.Zero, which Java sees as null.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
			// The listener is cast to Java.Lang.Object to reach its handle. An IScanCaseListener
			// implementation that does not derive from Java.Lang.Object makes this cast throw
			// InvalidCastException before any JNI call happens.
			__args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// This is a static Java call, so no instance override takes part. The empty connector
			// in its Register attribute means Java cannot redirect it to managed code. The
			// returned local reference passes to the wrapper, and a Java null becomes a managed
			// null.
			global::DraveLix.Android.ScanCase __result = global::Java.Lang.Object.GetObject<global::DraveLix.Android.ScanCase> (_members.StaticMethods.InvokeObjectMethod ("acquire.(Landroid/content/Context;Lcom/evsanix/barcodepicker/ScanCaseSettings;Lcom/evsanix/barcodepicker/ScanCaseListener;)Lcom/evsanix/barcodepicker/ScanCase;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			// The three KeepAlive calls keep the wrappers reachable until the Java call has
			// returned. Their handles therefore stay valid while Java uses them.
			GC.KeepAlive (context);
			GC.KeepAlive (settings);
			GC.KeepAlive (listener);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for applySettings, cached in the slot whose name carries the two-parameter
		/// signature.
		/// </summary>
		static Delegate GetApplySettings_Lcom_evsanix_barcodepicker_ScanCaseSettings_Ljava_lang_Runnable_Handler ()
		{
			if (cb_applySettings_Lcom_evsanix_barcodepicker_ScanCaseSettings_Ljava_lang_Runnable_ == null)
				cb_applySettings_Lcom_evsanix_barcodepicker_ScanCaseSettings_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ApplySettings_Lcom_evsanix_barcodepicker_ScanCaseSettings_Ljava_lang_Runnable_);
			return cb_applySettings_Lcom_evsanix_barcodepicker_ScanCaseSettings_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Both object handles are borrowed from the caller. A null Java callback arrives here as a
		/// null IRunnable.
		/// </summary>
		static void n_ApplySettings_Lcom_evsanix_barcodepicker_ScanCaseSettings_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_settings, IntPtr native_completionCallback)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DraveLix.Android.ScanCaseSettings settings = global::Java.Lang.Object.GetObject<global::DraveLix.Android.ScanCaseSettings> (native_settings, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable completionCallback = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_completionCallback, JniHandleOwnership.DoNotTransfer);
			// The override receives the settings and the callback. When, or whether, the callback
			// runs is up to that override or to Java.
			__this.ApplySettings (settings, completionCallback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='applySettings' and count(parameter)=2 and parameter[1][@type='com.evsanix.barcodepicker.ScanCaseSettings'] and parameter[2][@type='java.lang.Runnable']]"
		[global::Android.Runtime.Register ("applySettings", "(Lcom/evsanix/barcodepicker/ScanCaseSettings;Ljava/lang/Runnable;)V", "GetApplySettings_Lcom_evsanix_barcodepicker_ScanCaseSettings_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void ApplySettings (global::DraveLix.Android.ScanCaseSettings settings, global::Java.Lang.IRunnable completionCallback)
		{
			// The signature lists ScanCaseSettings and then Runnable. Swapping the argument order
			// below would no longer match it.
			const string __id = "applySettings.(Lcom/evsanix/barcodepicker/ScanCaseSettings;Ljava/lang/Runnable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
				// The callback must be a Java.Lang.Object to be cast for its handle. A plain
				// managed IRunnable that does not derive from Java.Lang.Object throws at this
				// cast.
				__args [1] = new JniArgumentValue ((completionCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) completionCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// These calls are in finally, so the wrappers stay reachable through the call even
				// if the Java side throws.
				GC.KeepAlive (settings);
				GC.KeepAlive (completionCallback);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for didProcess, cached under its four-parameter signature of byte array, two
		/// ints and session.
		/// </summary>
		static Delegate GetDidProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_Handler ()
		{
			if (cb_didProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_ == null)
				cb_didProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIL_V) n_DidProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_);
			return cb_didProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_;
		}

		/// <summary>
		/// Java hands over a byte array handle. The managed override cannot use it directly, so its
		/// contents are copied first.
		/// </summary>
		static void n_DidProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageBuffer, int width, int height, IntPtr native_session)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed byte[]. Changes the override
			// makes land in that copy, not in Java's array.
			byte[] imageBuffer = (byte[]) JNIEnv.GetArray (native_imageBuffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::DraveLix.Android.IScanSession session = global::Java.Lang.Object.GetObject<global::DraveLix.Android.IScanSession> (native_session, JniHandleOwnership.DoNotTransfer);
			// width and height come from Java as given and are not checked against the buffer
			// length.
			__this.DidProcess (imageBuffer, width, height, session);
			// After the override returns, the managed copy is written back into the Java array, so
			// Java sees any edits to the buffer. When no managed array was produced, the
			// write-back is skipped.
			if (imageBuffer != null)
				JNIEnv.CopyArray (imageBuffer, native_imageBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='didProcess' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.evsanix.barcodepicker.ScanSession']]"
		[global::Android.Runtime.Register ("didProcess", "([BIILcom/evsanix/barcodepicker/ScanSession;)V", "GetDidProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_Handler")]
		public virtual unsafe void DidProcess (byte[] imageBuffer, int width, int height, global::DraveLix.Android.IScanSession session)
		{
			// ([B means a Java byte[]. This id is also the key for the virtual lookup.
			const string __id = "didProcess.([BIILcom/evsanix/barcodepicker/ScanSession;)V";
			// NewArray makes a Java byte array holding a copy of the managed buffer. Each call
			// therefore copies the buffer out here and back again in finally: a 1000-byte buffer
			// moves 1000 bytes each way.
			IntPtr native_imageBuffer = JNIEnv.NewArray (imageBuffer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_imageBuffer);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				// The session is passed as a handle, or as Java null when session is null.
				__args [3] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// A Java array exists only if one was made from a non-null buffer, so both the
				// copy-back and the reference delete depend on this check.
				if (imageBuffer != null) {
					// Whatever Java wrote into its array is copied back into the caller's byte[],
					// so changes made on the Java side are visible after the call.
					JNIEnv.CopyArray (native_imageBuffer, imageBuffer);
					// Deletes the local reference made by NewArray. Without this, each call would
					// leave a reference behind until the current JNI frame ends.
					JNIEnv.DeleteLocalRef (native_imageBuffer);
				}
				// Keeps the buffer and the session wrapper reachable until the Java call and the
				// copy-back have finished.
				GC.KeepAlive (imageBuffer);
				GC.KeepAlive (session);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for didScan, which has a single session parameter.
		/// </summary>
		static Delegate GetDidScan_Lcom_evsanix_barcodepicker_ScanSession_Handler ()
		{
			if (cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_ == null)
				cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidScan_Lcom_evsanix_barcodepicker_ScanSession_);
			return cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_;
		}

		static void n_DidScan_Lcom_evsanix_barcodepicker_ScanSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_session)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The session handle is wrapped as an IScanSession without taking it over. A Java null
			// gives null.
			global::DraveLix.Android.IScanSession session = global::Java.Lang.Object.GetObject<global::DraveLix.Android.IScanSession> (native_session, JniHandleOwnership.DoNotTransfer);
			// The virtual DidScan runs, and with it any subclass override.
			__this.DidScan (session);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='didScan' and count(parameter)=1 and parameter[1][@type='com.evsanix.barcodepicker.ScanSession']]"
		[global::Android.Runtime.Register ("didScan", "(Lcom/evsanix/barcodepicker/ScanSession;)V", "GetDidScan_Lcom_evsanix_barcodepicker_ScanSession_Handler")]
		public virtual unsafe void DidScan (global::DraveLix.Android.IScanSession session)
		{
			const string __id = "didScan.(Lcom/evsanix/barcodepicker/ScanSession;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The session must derive from Java.Lang.Object for the cast to its handle to
				// succeed. Null is sent as Java null.
				__args [0] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (session);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onKeyDown. The key-up connector below uses the same marshal shape of int,
		/// object and boolean.
		/// </summary>
		static Delegate GetOnKeyDown_ILandroid_view_KeyEvent_Handler ()
		{
			if (cb_onKeyDown_ILandroid_view_KeyEvent_ == null)
				cb_onKeyDown_ILandroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_OnKeyDown_ILandroid_view_KeyEvent_);
			return cb_onKeyDown_ILandroid_view_KeyEvent_;
		}

		static bool n_OnKeyDown_ILandroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, int keyCode, IntPtr native_e)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The KeyEvent handle is borrowed from the Java caller and wrapped without taking it
			// over.
			global::Android.Views.KeyEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			// The override's bool answer goes back to Java unchanged.
			bool __ret = __this.OnKeyDown (keyCode, e);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='onKeyDown' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.KeyEvent']]"
		[global::Android.Runtime.Register ("onKeyDown", "(ILandroid/view/KeyEvent;)Z", "GetOnKeyDown_ILandroid_view_KeyEvent_Handler")]
		public virtual unsafe bool OnKeyDown (int keyCode, global::Android.Views.KeyEvent e)
		{
			const string __id = "onKeyDown.(ILandroid/view/KeyEvent;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (keyCode);
				__args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// The Java boolean result is returned straight to the caller. The finally block
				// runs after the value is captured.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the event wrapper alive until Java has finished reading it.
				GC.KeepAlive (e);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onKeyUp, built exactly like the one for onKeyDown but stored in its own
		/// slot.
		/// </summary>
		static Delegate GetOnKeyUp_ILandroid_view_KeyEvent_Handler ()
		{
			if (cb_onKeyUp_ILandroid_view_KeyEvent_ == null)
				cb_onKeyUp_ILandroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_OnKeyUp_ILandroid_view_KeyEvent_);
			return cb_onKeyUp_ILandroid_view_KeyEvent_;
		}

		static bool n_OnKeyUp_ILandroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, int keyCode, IntPtr native_e)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.KeyEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			// Forwards the key code and event to the virtual OnKeyUp and passes its bool result
			// back to Java.
			bool __ret = __this.OnKeyUp (keyCode, e);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='onKeyUp' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.KeyEvent']]"
		[global::Android.Runtime.Register ("onKeyUp", "(ILandroid/view/KeyEvent;)Z", "GetOnKeyUp_ILandroid_view_KeyEvent_Handler")]
		public virtual unsafe bool OnKeyUp (int keyCode, global::Android.Views.KeyEvent e)
		{
			const string __id = "onKeyUp.(ILandroid/view/KeyEvent;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (keyCode);
				__args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// The id differs from OnKeyDown only in the method name; the signature
				// (ILandroid/view/KeyEvent;)Z is the same.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (e);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for removeTimeoutFromState.
		/// </summary>
		static Delegate GetRemoveTimeoutFromState_IHandler ()
		{
			if (cb_removeTimeoutFromState_I == null)
				cb_removeTimeoutFromState_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_RemoveTimeoutFromState_I);
			return cb_removeTimeoutFromState_I;
		}

		static void n_RemoveTimeoutFromState_I (IntPtr jnienv, IntPtr native__this, int fromState)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int state is passed through unchecked, the same way as State.
			__this.RemoveTimeoutFromState (fromState);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='removeTimeoutFromState' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("removeTimeoutFromState", "(I)V", "GetRemoveTimeoutFromState_IHandler")]
		public virtual unsafe void RemoveTimeoutFromState (int fromState)
		{
			// Takes one state value. It pairs by name with SetTimeout, whose first parameter is
			// also called fromState.
			const string __id = "removeTimeoutFromState.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (fromState);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setErrorSoundEnabled. Unlike the button flags, this is a plain method with
		/// no getter.
		/// </summary>
		static Delegate GetSetErrorSoundEnabled_ZHandler ()
		{
			if (cb_setErrorSoundEnabled_Z == null)
				cb_setErrorSoundEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetErrorSoundEnabled_Z);
			return cb_setErrorSoundEnabled_Z;
		}

		static void n_SetErrorSoundEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetErrorSoundEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='setErrorSoundEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setErrorSoundEnabled", "(Z)V", "GetSetErrorSoundEnabled_ZHandler")]
		public virtual unsafe void SetErrorSoundEnabled (bool enabled)
		{
			// There is no matching getter, so managed code cannot read this flag back through
			// ScanCase.
			const string __id = "setErrorSoundEnabled.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setErrorSoundResource.
		/// </summary>
		static Delegate GetSetErrorSoundResource_IHandler ()
		{
			if (cb_setErrorSoundResource_I == null)
				cb_setErrorSoundResource_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetErrorSoundResource_I);
			return cb_setErrorSoundResource_I;
		}

		static void n_SetErrorSoundResource_I (IntPtr jnienv, IntPtr native__this, int resId)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The resource id arrives as a plain int and is forwarded unchanged.
			__this.SetErrorSoundResource (resId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='setErrorSoundResource' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setErrorSoundResource", "(I)V", "GetSetErrorSoundResource_IHandler")]
		public virtual unsafe void SetErrorSoundResource (int resId)
		{
			const string __id = "setErrorSoundResource.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (resId);
				// The id is passed as an int without any lookup or check on the managed side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setListener, used when Java calls it on a subclassed instance.
		/// </summary>
		static Delegate GetSetListener_Lcom_evsanix_barcodepicker_ScanCaseListener_Handler ()
		{
			if (cb_setListener_Lcom_evsanix_barcodepicker_ScanCaseListener_ == null)
				cb_setListener_Lcom_evsanix_barcodepicker_ScanCaseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_evsanix_barcodepicker_ScanCaseListener_);
			return cb_setListener_Lcom_evsanix_barcodepicker_ScanCaseListener_;
		}

		static void n_SetListener_Lcom_evsanix_barcodepicker_ScanCaseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is borrowed and wrapped as IScanCaseListener. A Java null
			// becomes a managed null.
			global::DraveLix.Android.IScanCaseListener listener = global::Java.Lang.Object.GetObject<global::DraveLix.Android.IScanCaseListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.evsanix.barcodepicker.ScanCaseListener']]"
		[global::Android.Runtime.Register ("setListener", "(Lcom/evsanix/barcodepicker/ScanCaseListener;)V", "GetSetListener_Lcom_evsanix_barcodepicker_ScanCaseListener_Handler")]
		public virtual unsafe void SetListener (global::DraveLix.Android.IScanCaseListener listener)
		{
			const string __id = "setListener.(Lcom/evsanix/barcodepicker/ScanCaseListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as Java null. A non-null listener must derive from
				// Java.Lang.Object, or this cast throws.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive only until Java returns. Keeping it alive after
				// that depends on Java holding its own reference to it.
				GC.KeepAlive (listener);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setScanBeepEnabled.
		/// </summary>
		static Delegate GetSetScanBeepEnabled_ZHandler ()
		{
			if (cb_setScanBeepEnabled_Z == null)
				cb_setScanBeepEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetScanBeepEnabled_Z);
			return cb_setScanBeepEnabled_Z;
		}

		static void n_SetScanBeepEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScanBeepEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='setScanBeepEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setScanBeepEnabled", "(Z)V", "GetSetScanBeepEnabled_ZHandler")]
		public virtual unsafe void SetScanBeepEnabled (bool enabled)
		{
			// Has the same (Z)V shape as the other boolean setters, but is a separate Java method
			// with its own id.
			const string __id = "setScanBeepEnabled.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the one-argument setScanCaseMode. The two-argument overload has a separate
		/// connector and cache slot below.
		/// </summary>
		static Delegate GetSetScanCaseMode_IHandler ()
		{
			if (cb_setScanCaseMode_I == null)
				cb_setScanCaseMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetScanCaseMode_I);
			return cb_setScanCaseMode_I;
		}

		static void n_SetScanCaseMode_I (IntPtr jnienv, IntPtr native__this, int scanCaseMode)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A call from Java with only a mode reaches this overload and never the one that takes
			// a callback.
			__this.SetScanCaseMode (scanCaseMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='setScanCaseMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setScanCaseMode", "(I)V", "GetSetScanCaseMode_IHandler")]
		public virtual unsafe void SetScanCaseMode (int scanCaseMode)
		{
			// The signature (I)V is what tells this overload apart from (ILjava/lang/Runnable;)V
			// in the method lookup.
			const string __id = "setScanCaseMode.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (scanCaseMode);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the overload that also takes a completion callback.
		/// </summary>
		static Delegate GetSetScanCaseMode_ILjava_lang_Runnable_Handler ()
		{
			if (cb_setScanCaseMode_ILjava_lang_Runnable_ == null)
				cb_setScanCaseMode_ILjava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_SetScanCaseMode_ILjava_lang_Runnable_);
			return cb_setScanCaseMode_ILjava_lang_Runnable_;
		}

		static void n_SetScanCaseMode_ILjava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, int scanCaseMode, IntPtr native_completionCallback)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java null callback arrives as null and is forwarded as null to the override.
			global::Java.Lang.IRunnable completionCallback = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_completionCallback, JniHandleOwnership.DoNotTransfer);
			__this.SetScanCaseMode (scanCaseMode, completionCallback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='setScanCaseMode' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Runnable']]"
		[global::Android.Runtime.Register ("setScanCaseMode", "(ILjava/lang/Runnable;)V", "GetSetScanCaseMode_ILjava_lang_Runnable_Handler")]
		public virtual unsafe void SetScanCaseMode (int scanCaseMode, global::Java.Lang.IRunnable completionCallback)
		{
			// The id must carry the Runnable parameter, or the lookup would find the one-argument
			// overload instead.
			const string __id = "setScanCaseMode.(ILjava/lang/Runnable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (scanCaseMode);
				// The callback is sent as Java null when absent, and otherwise through its
				// Java.Lang.Object handle.
				__args [1] = new JniArgumentValue ((completionCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) completionCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (completionCallback);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setScanSoundResource.
		/// </summary>
		static Delegate GetSetScanSoundResource_IHandler ()
		{
			if (cb_setScanSoundResource_I == null)
				cb_setScanSoundResource_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetScanSoundResource_I);
			return cb_setScanSoundResource_I;
		}

		static void n_SetScanSoundResource_I (IntPtr jnienv, IntPtr native__this, int resId)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the raw resource id to the virtual method.
			__this.SetScanSoundResource (resId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='setScanSoundResource' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setScanSoundResource", "(I)V", "GetSetScanSoundResource_IHandler")]
		public virtual unsafe void SetScanSoundResource (int resId)
		{
			const string __id = "setScanSoundResource.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (resId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setTimeout, whose marshal shape carries two ints and a long.
		/// </summary>
		static Delegate GetSetTimeout_IIJHandler ()
		{
			if (cb_setTimeout_IIJ == null)
				cb_setTimeout_IIJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIJ_V) n_SetTimeout_IIJ);
			return cb_setTimeout_IIJ;
		}

		/// <summary>
		/// The J in the signature is a Java long, received here as a 64-bit C# long. The value is
		/// forwarded without any conversion.
		/// </summary>
		static void n_SetTimeout_IIJ (IntPtr jnienv, IntPtr native__this, int fromState, int toState, long timeout)
		{
			ScanCase __this = global::Java.Lang.Object.GetObject<ScanCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The three values reach the override in the Java order: fromState, toState, timeout.
			__this.SetTimeout (fromState, toState, timeout);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCase']/method[@name='setTimeout' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("setTimeout", "(IIJ)V", "GetSetTimeout_IIJHandler")]
		public virtual unsafe void SetTimeout (int fromState, int toState, long timeout)
		{
			// The argument order in the slots below must follow (IIJ): the two ints first, then
			// the long.
			const string __id = "setTimeout.(IIJ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (fromState);
				__args [1] = new JniArgumentValue (toState);
				// The timeout is wrapped as a 64-bit value, so large values pass through without
				// being cut down.
				__args [2] = new JniArgumentValue (timeout);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		
		/// <summary>
		/// Creates an IScanCaseListenerImplementor and passes this ScanCase to its constructor.
		/// </summary>
		private IScanCaseListenerImplementor __CreateIScanCaseListenerImplementor ()
		{
			return new IScanCaseListenerImplementor (this);
		}
		/// <summary>
		/// This single static peer-member table is keyed by the Java class name, and every __id
		/// above is looked up through it. It is created when the type initializes, so that class
		/// name must match the Register attribute on the class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/ScanCase", typeof (ScanCase));
	}
}
