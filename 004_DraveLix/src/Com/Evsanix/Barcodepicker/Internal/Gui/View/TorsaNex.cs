/*
 * Exposes a Java torch-button view and a build-configuration class to managed code through
 * Java.Interop peers. Each managed method packs its arguments into a stack-allocated
 * JniArgumentValue array and calls the Java method with the matching JNI signature through the
 * type's shared _members table. Each static n_ method goes the other way: it finds the managed
 * peer for an incoming Java call and forwards to the virtual managed method, so a managed override
 * is reached from Java too. The Get...Handler methods create and cache the delegate the runtime
 * binds for those callbacks. BuildConfig carries only constants mirrored from Java fields.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

        namespace Com.Evsanix.Barcodepicker.Internal.Gui.View {
	/// <summary>
	/// DoNotGenerateAcw=true tells the Android build to use the existing Java class named here
	/// instead of producing a callable wrapper for this managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/internal/gui/view/TorchButton", DoNotGenerateAcw=true)]
	public class TorchButton : global::Com.Evsanix.Base.View.SbRotatableImageButton {
		/// <summary>
		/// Holds the JNI class reference and method lookups for this type. Every property and call
		/// below goes through it, so its class name must match the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/internal/gui/view/TorchButton", typeof (TorchButton));

		/// <summary>
		/// Raw JNI handle of the Java class, resolved through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning this type's own table makes base-class calls resolve methods against the
		/// TorchButton Java class rather than the base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets the peer base class tell whether an instance is
		/// exactly this bound type or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether the
		/// new peer takes over the JNI reference.
		/// </summary>
		protected TorchButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java TorchButton. The base call starts with no handle, and the Java object
		/// is built only in the body.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Z)V", "")]
		public unsafe TorchButton (global::Android.Content.Context context, bool isLegacy) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a peer was already attached during base construction or
			// activation, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots, in the order of the (Context, boolean) constructor signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null context is sent as a null JNI reference instead of throwing on .Handle.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (isLegacy);
			// Passing GetType() lets a managed subclass be created as its own Java class. Start,
			// SetHandle and Finish must run in this order, so the handle exists before the Java
			// constructor body runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Z)V", GetType (), __args);
			// The peer takes ownership of the local reference returned by Start.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Z)V", this, __args);
			// Only the raw handle of context went to Java, so this keeps the managed wrapper from
			// being collected before the call has returned.
			GC.KeepAlive (context);
		}

		/// <summary>
		/// Cached callback delegate, null until the runtime first asks for the handler.
		/// </summary>
		static Delegate cb_adjustPlacement_II;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the Register attribute on AdjustPlacement. The delegate
		/// is created on the first request and the cached one is returned afterwards.
		/// </summary>
		static Delegate GetAdjustPlacement_IIHandler ()
		{
			if (cb_adjustPlacement_II == null)
				cb_adjustPlacement_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_AdjustPlacement_II);
			return cb_adjustPlacement_II;
		}

		/// <summary>
		/// Entry point for Java calls to adjustPlacement. DoNotTransfer is used because the
		/// reference belongs to the JNI caller, not to the peer.
		/// </summary>
		static void n_AdjustPlacement_II (IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AdjustPlacement (width, height);
		}
#pragma warning restore 0169

		#region "Fields"
		/// <summary>
		/// Registered from the Java STATE_ fields. As C# consts, their values are copied into
		/// calling assemblies at compile time.
		/// </summary>
		[Register ("STATE_OFF")]
		public const string StateOff = (string) "off";

		[Register ("STATE_OFF_PRESSED")]
		public const string StateOffPressed = (string) "off_pressed";

		[Register ("STATE_ON")]
		public const string StateOn = (string) "on";

		[Register ("STATE_ON_PRESSED")]
		public const string StateOnPressed = (string) "on_pressed";

		#endregion
		/// <summary>
		/// Virtual Java dispatch, so a Java-side override of adjustPlacement runs. The ints are
		/// passed unchanged, with no range check here.
		/// </summary>
		[Register ("adjustPlacement", "(II)V", "GetAdjustPlacement_IIHandler")]
		public virtual unsafe void AdjustPlacement (int width, int height)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("adjustPlacement.(II)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the restoreDefaults callback, filled on first request.
		/// </summary>
		static Delegate cb_restoreDefaults_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetRestoreDefaults_Landroid_content_Context_Handler ()
		{
			if (cb_restoreDefaults_Landroid_content_Context_ == null)
				cb_restoreDefaults_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RestoreDefaults_Landroid_content_Context_);
			return cb_restoreDefaults_Landroid_content_Context_;
		}

		/// <summary>
		/// Both the button and the context are looked up as existing peers without taking ownership
		/// of their references.
		/// </summary>
		static void n_RestoreDefaults_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.RestoreDefaults (context);
		}
#pragma warning restore 0169

		/// <summary>
		/// A null context is sent as a null reference. The KeepAlive below holds the wrapper until
		/// the Java call ends.
		/// </summary>
		[Register ("restoreDefaults", "(Landroid/content/Context;)V", "GetRestoreDefaults_Landroid_content_Context_Handler")]
		public virtual unsafe void RestoreDefaults (global::Android.Content.Context context)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("restoreDefaults.(Landroid/content/Context;)V", this, __args);
			GC.KeepAlive (context);
		}

		static Delegate cb_setContentDescriptionWhenOff_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetContentDescriptionWhenOff_Ljava_lang_String_Handler ()
		{
			if (cb_setContentDescriptionWhenOff_Ljava_lang_String_ == null)
				cb_setContentDescriptionWhenOff_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContentDescriptionWhenOff_Ljava_lang_String_);
			return cb_setContentDescriptionWhenOff_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string into a managed string before forwarding it.
		/// </summary>
		static void n_SetContentDescriptionWhenOff_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentDescription)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string contentDescription = global::Android.Runtime.JNIEnv.GetString (native_contentDescription, JniHandleOwnership.DoNotTransfer);
			__this.SetContentDescriptionWhenOff (contentDescription);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sets the description used while the torch is off. The managed string is converted to a
		/// new Java string for the duration of the call.
		/// </summary>
		[Register ("setContentDescriptionWhenOff", "(Ljava/lang/String;)V", "GetSetContentDescriptionWhenOff_Ljava_lang_String_Handler")]
		public virtual unsafe void SetContentDescriptionWhenOff (string contentDescription)
		{
			// NewString creates a JNI local reference that only this method owns.
			IntPtr native_contentDescription = global::Android.Runtime.JNIEnv.NewString (contentDescription);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_contentDescription);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setContentDescriptionWhenOff.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even if the Java call throws, so repeated calls do not build up local
				// references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_contentDescription);
			}
		}

		static Delegate cb_setContentDescriptionWhenOn_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetContentDescriptionWhenOn_Ljava_lang_String_Handler ()
		{
			if (cb_setContentDescriptionWhenOn_Ljava_lang_String_ == null)
				cb_setContentDescriptionWhenOn_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContentDescriptionWhenOn_Ljava_lang_String_);
			return cb_setContentDescriptionWhenOn_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors the off-description callback, forwarding to SetContentDescriptionWhenOn.
		/// </summary>
		static void n_SetContentDescriptionWhenOn_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentDescription)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string contentDescription = global::Android.Runtime.JNIEnv.GetString (native_contentDescription, JniHandleOwnership.DoNotTransfer);
			__this.SetContentDescriptionWhenOn (contentDescription);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same conversion and cleanup pattern as SetContentDescriptionWhenOff, targeting
		/// setContentDescriptionWhenOn.
		/// </summary>
		[Register ("setContentDescriptionWhenOn", "(Ljava/lang/String;)V", "GetSetContentDescriptionWhenOn_Ljava_lang_String_Handler")]
		public virtual unsafe void SetContentDescriptionWhenOn (string contentDescription)
		{
			IntPtr native_contentDescription = global::Android.Runtime.JNIEnv.NewString (contentDescription);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_contentDescription);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setContentDescriptionWhenOn.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_contentDescription);
			}
		}

		static Delegate cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_;
#pragma warning disable 0169
		static Delegate GetSetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_Handler ()
		{
			if (cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ == null)
				cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_);
			return cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_;
		}

		/// <summary>
		/// The rectangle argument is wrapped as an existing SbRectangle peer without taking
		/// ownership.
		/// </summary>
		static void n_SetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rect)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evsanix.Base.Geometry.SbRectangle rect = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Geometry.SbRectangle> (native_rect, JniHandleOwnership.DoNotTransfer);
			__this.SetRelativeRect (rect);
		}
#pragma warning restore 0169

		/// <summary>
		/// A null rect is sent as a null reference. KeepAlive holds the managed rect until the Java
		/// call has returned.
		/// </summary>
		[Register ("setRelativeRect", "(Lcom/evsanix/base/geometry/SbRectangle;)V", "GetSetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_Handler")]
		public virtual unsafe void SetRelativeRect (global::Com.Evsanix.Base.Geometry.SbRectangle rect)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) rect) == null ? IntPtr.Zero : ((global::Java.Lang.Object) rect).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setRelativeRect.(Lcom/evsanix/base/geometry/SbRectangle;)V", this, __args);
			GC.KeepAlive (rect);
		}

		static Delegate cb_setTorchAvailability_I;
#pragma warning disable 0169
		static Delegate GetSetTorchAvailability_IHandler ()
		{
			if (cb_setTorchAvailability_I == null)
				cb_setTorchAvailability_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTorchAvailability_I);
			return cb_setTorchAvailability_I;
		}

		/// <summary>
		/// Forwards the raw availability int from Java without interpreting it.
		/// </summary>
		static void n_SetTorchAvailability_I (IntPtr jnienv, IntPtr native__this, int availability)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTorchAvailability (availability);
		}
#pragma warning restore 0169

		/// <summary>
		/// The availability value is passed through as-is; any meaning of particular values lives
		/// on the Java side.
		/// </summary>
		[Register ("setTorchAvailability", "(I)V", "GetSetTorchAvailability_IHandler")]
		public virtual unsafe void SetTorchAvailability (int availability)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (availability);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTorchAvailability.(I)V", this, __args);
		}

		static Delegate cb_setVisibleIfTorchAvailable_Z;
#pragma warning disable 0169
		static Delegate GetSetVisibleIfTorchAvailable_ZHandler ()
		{
			if (cb_setVisibleIfTorchAvailable_Z == null)
				cb_setVisibleIfTorchAvailable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVisibleIfTorchAvailable_Z);
			return cb_setVisibleIfTorchAvailable_Z;
		}

		/// <summary>
		/// The JNI boolean arrives already marshalled as a managed bool.
		/// </summary>
		static void n_SetVisibleIfTorchAvailable_Z (IntPtr jnienv, IntPtr native__this, bool visible)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVisibleIfTorchAvailable (visible);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the flag to setVisibleIfTorchAvailable through virtual dispatch.
		/// </summary>
		[Register ("setVisibleIfTorchAvailable", "(Z)V", "GetSetVisibleIfTorchAvailable_ZHandler")]
		public virtual unsafe void SetVisibleIfTorchAvailable (bool visible)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (visible);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setVisibleIfTorchAvailable.(Z)V", this, __args);
		}

		static Delegate cb_switchOff;
#pragma warning disable 0169
		static Delegate GetSwitchOffHandler ()
		{
			if (cb_switchOff == null)
				cb_switchOff = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SwitchOff);
			return cb_switchOff;
		}

		/// <summary>
		/// Callback for Java calls to switchOff; it takes no arguments beyond the receiver.
		/// </summary>
		static void n_SwitchOff (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwitchOff ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The ()V signature takes no arguments, so null is passed instead of an argument array.
		/// </summary>
		[Register ("switchOff", "()V", "GetSwitchOffHandler")]
		public virtual unsafe void SwitchOff ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("switchOff.()V", this, null);
		}

		static Delegate cb_switchOn;
#pragma warning disable 0169
		static Delegate GetSwitchOnHandler ()
		{
			if (cb_switchOn == null)
				cb_switchOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SwitchOn);
			return cb_switchOn;
		}

		static void n_SwitchOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwitchOn ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Same no-argument pattern as SwitchOff, targeting switchOn.
		/// </summary>
		[Register ("switchOn", "()V", "GetSwitchOnHandler")]
		public virtual unsafe void SwitchOn ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("switchOn.()V", this, null);
		}

		static Delegate cb_updateEnabled_I;
#pragma warning disable 0169
		static Delegate GetUpdateEnabled_IHandler ()
		{
			if (cb_updateEnabled_I == null)
				cb_updateEnabled_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_UpdateEnabled_I);
			return cb_updateEnabled_I;
		}

		/// <summary>
		/// Forwards the torchState int unchanged to the managed UpdateEnabled.
		/// </summary>
		static void n_UpdateEnabled_I (IntPtr jnienv, IntPtr native__this, int torchState)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.TorchButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateEnabled (torchState);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes torchState through to the Java updateEnabled method with no validation here.
		/// </summary>
		[Register ("updateEnabled", "(I)V", "GetUpdateEnabled_IHandler")]
		public virtual unsafe void UpdateEnabled (int torchState)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (torchState);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateEnabled.(I)V", this, __args);
		}

	}
}

        namespace Com.Bridetor.Torsanex {
	/// <summary>
	/// Peer for a Java BuildConfig class. The class is sealed, so there is no subclass path and no
	/// callback handlers.
	/// </summary>
	[global::Android.Runtime.Register ("com/bridetor/torsanex/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <summary>
		/// Type table for the BuildConfig Java class; the class name here must match the Register
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/bridetor/torsanex/BuildConfig", typeof (BuildConfig));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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
		/// Wraps an existing Java BuildConfig; internal, so only this assembly can wrap raw handles
		/// this way.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// No-argument constructor. Both creation calls pass null because the ()V signature has no
		/// arguments.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if a handle was already attached during base construction.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		#region "Fields"
		/// <summary>
		/// These constants are compiled into callers, so changing the Java build values has no
		/// effect until the binding and its callers are rebuilt.
		/// </summary>
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.bridetor.torsanex";

		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		/// <summary>
		/// Because Debug is a const false, code inside if (BuildConfig.Debug) blocks becomes
		/// unreachable at compile time.
		/// </summary>
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;

		[Register ("FLAVOR")]
		public const string Flavor = (string) "standard";

		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;

		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";

		#endregion
	}
}

/// <summary>
/// Marshalling signature for a void JNI callback that receives the JNI environment, a class
/// pointer, and then an int, a long and a float, in that order.
/// </summary>
internal delegate void _JniMarshal_PPIJF_V (IntPtr jnienv, IntPtr klass, int p0, long p1, float p2);
#pragma warning restore 0169
