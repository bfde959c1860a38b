/*
 * Wraps a Java button view class so managed code can create it and call its Java methods through
 * JNI. It also lets Java calls reach managed overrides. A single static member table, keyed by the
 * Java class name, caches the class and method lookups that every call goes through. Each Java
 * method has three parts: a public virtual method that forwards the call to Java, a static native
 * callback that routes Java calls back to the managed method, and a handler getter that builds and
 * caches the delegate for that callback. The public constructor creates the Java object first and
 * then binds this wrapper to it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Barcodepicker.Internal.Gui.View {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']"
	[global::Android.Runtime.RegisterAttribute ("com/evsanix/barcodepicker/internal/gui/view/OCRButton", DoNotGenerateAcw = true)]
	public class OCRButton : global::Com.Evsanix.Base.View.SbRotatableImageButton {

		/// <summary>
		/// Names of the button's four visual states, one name for each combination of on/off and
		/// pressed. They mirror the Java constants named in the Register attributes. Because they
		/// are C# constants, their values are copied into the code of any assembly that uses them.
		/// </summary>
		[Register ("STATE_OFF")]
		public const string StateOff = (string) "off";
		[Register ("STATE_OFF_PRESSED")]
		public const string StateOffPressed = (string) "off_pressed";
		[Register ("STATE_ON")]
		public const string StateOn = (string) "on";
		[Register ("STATE_ON_PRESSED")]
		public const string StateOnPressed = (string) "on_pressed";

		/// <summary>
		/// Lookups are keyed by the JNI class path. The type argument ties that Java class to this
		/// managed type, so the table can look up and cache method IDs for every call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/internal/gui/view/OCRButton", typeof (OCRButton));

		/// <summary>
		/// Gives the raw JNI class handle to other code in the same assembly that needs the Java
		/// class directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The binding runtime compares this class handle and ThresholdType with the instance's
		/// real type. That tells it whether the object is exactly this wrapper or a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer says whether
		/// this wrapper takes ownership of the given reference or leaves it with the caller.
		/// </summary>
		protected OCRButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/constructor[@name='OCRButton' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(Landroid/content/Context;Z)V", "")]
		public unsafe OCRButton (global::Android.Content.Context? context, bool isLegacy)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer already exists for this instance, so no second
			// Java object is created. This happens when Java created the object and the runtime is
			// building its managed side.
			if (Handle != IntPtr.Zero)
				return;

			// The two slots match the (Context, boolean) constructor signature. A null context is
			// passed as a zero handle, which Java receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (isLegacy);
			// The managed type from GetType() is passed along, so a managed subclass gets its own
			// Java class created, not the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Z)V", GetType (), __args);
			// The wrapper takes ownership of the local reference from the creation call. The
			// handle must be set before FinishCreateInstance runs the Java constructor on it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Z)V", this, __args);
			// Keeps the managed context object alive until the JNI calls above finish, so its
			// handle stays valid while Java uses it.
			GC.KeepAlive (context);
		}

		/// <summary>
		/// Cached delegate for the adjustPlacement callback, built on first request and reused
		/// after that.
		/// </summary>
		static Delegate? cb_adjustPlacement_II;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on AdjustPlacement names this getter. The runtime calls it to
		/// hook Java calls of adjustPlacement to a managed override.
		/// </summary>
		static Delegate GetAdjustPlacement_IIHandler ()
		{
			if (cb_adjustPlacement_II == null)
				cb_adjustPlacement_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_AdjustPlacement_II);
			return cb_adjustPlacement_II;
		}

		/// <summary>
		/// Entry point from Java. It finds or creates the managed wrapper for the Java object and
		/// calls the virtual method, so a managed override runs.
		/// </summary>
		static void n_AdjustPlacement_II (IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			// DoNotTransfer leaves the incoming reference owned by JNI. The null-forgiving
			// operator assumes the Java object always maps to a wrapper.
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AdjustPlacement (width, height);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='adjustPlacement' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("adjustPlacement", "(II)V", "GetAdjustPlacement_IIHandler")]
		public virtual unsafe void AdjustPlacement (int width, int height)
		{
			// The key is the Java method name joined to its JNI signature: two ints in, void out.
			// The member table uses this key to find and cache the method ID.
			const string __id = "adjustPlacement.(II)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			// Calls the Java method on this object's peer. The member table decides how to
			// dispatch it, based on whether the instance is this exact type or a subclass.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_restoreDefaults_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetRestoreDefaults_Landroid_content_Context_Handler ()
		{
			if (cb_restoreDefaults_Landroid_content_Context_ == null)
				cb_restoreDefaults_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RestoreDefaults_Landroid_content_Context_);
			return cb_restoreDefaults_Landroid_content_Context_;
		}

		static void n_RestoreDefaults_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The context argument may be null and is passed to RestoreDefaults as it is.
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.RestoreDefaults (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='restoreDefaults' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("restoreDefaults", "(Landroid/content/Context;)V", "GetRestoreDefaults_Landroid_content_Context_Handler")]
		public virtual unsafe void RestoreDefaults (global::Android.Content.Context? context)
		{
			const string __id = "restoreDefaults.(Landroid/content/Context;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is sent to Java as a zero handle.
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the context alive until the Java call returns.
			GC.KeepAlive (context);
		}

		static Delegate? cb_setContentDescriptionWhenOff_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetContentDescriptionWhenOff_Ljava_lang_String_Handler ()
		{
			if (cb_setContentDescriptionWhenOff_Ljava_lang_String_ == null)
				cb_setContentDescriptionWhenOff_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContentDescriptionWhenOff_Ljava_lang_String_);
			return cb_setContentDescriptionWhenOff_Ljava_lang_String_;
		}

		static void n_SetContentDescriptionWhenOff_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentDescription)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string. Ownership of the Java reference stays
			// with JNI.
			string? contentDescription = Android.Runtime.JNIEnv.GetString (native_contentDescription, JniHandleOwnership.DoNotTransfer);
			__this.SetContentDescriptionWhenOff (contentDescription);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='setContentDescriptionWhenOff' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setContentDescriptionWhenOff", "(Ljava/lang/String;)V", "GetSetContentDescriptionWhenOff_Ljava_lang_String_Handler")]
		public virtual unsafe void SetContentDescriptionWhenOff (string? contentDescription)
		{
			const string __id = "setContentDescriptionWhenOff.(Ljava/lang/String;)V";

			// Creates a local Java string reference that must be freed after the call.
			var native_contentDescription = JNIEnv.NewString (contentDescription);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_contentDescription);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws, so the local reference is always released and
				// the limited local reference table does not fill up.
				JNIEnv.DeleteLocalRef (native_contentDescription);
			}
		}

		static Delegate? cb_setContentDescriptionWhenOn_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetContentDescriptionWhenOn_Ljava_lang_String_Handler ()
		{
			if (cb_setContentDescriptionWhenOn_Ljava_lang_String_ == null)
				cb_setContentDescriptionWhenOn_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContentDescriptionWhenOn_Ljava_lang_String_);
			return cb_setContentDescriptionWhenOn_Ljava_lang_String_;
		}

		static void n_SetContentDescriptionWhenOn_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentDescription)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as for the off-state description. The value goes to the on-state
			// setter.
			string? contentDescription = Android.Runtime.JNIEnv.GetString (native_contentDescription, JniHandleOwnership.DoNotTransfer);
			__this.SetContentDescriptionWhenOn (contentDescription);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='setContentDescriptionWhenOn' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setContentDescriptionWhenOn", "(Ljava/lang/String;)V", "GetSetContentDescriptionWhenOn_Ljava_lang_String_Handler")]
		public virtual unsafe void SetContentDescriptionWhenOn (string? contentDescription)
		{
			const string __id = "setContentDescriptionWhenOn.(Ljava/lang/String;)V";

			// Same local-reference pattern as SetContentDescriptionWhenOff, released in the
			// finally block below.
			var native_contentDescription = JNIEnv.NewString (contentDescription);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_contentDescription);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_contentDescription);
			}
		}

		static Delegate? cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_;
#pragma warning disable 0169
		static Delegate GetSetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_Handler ()
		{
			if (cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ == null)
				cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_);
			return cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_;
		}

		static void n_SetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rect)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming rectangle reference without taking ownership. The result is
			// nullable.
			global::Com.Evsanix.Base.Geometry.SbRectangle? rect = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Geometry.SbRectangle> (native_rect, JniHandleOwnership.DoNotTransfer);
			__this.SetRelativeRect (rect);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='setRelativeRect' and count(parameter)=1 and parameter[1][@type='com.evsanix.base.geometry.SbRectangle']]"
		[Register ("setRelativeRect", "(Lcom/evsanix/base/geometry/SbRectangle;)V", "GetSetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_Handler")]
		public virtual unsafe void SetRelativeRect (global::Com.Evsanix.Base.Geometry.SbRectangle? rect)
		{
			const string __id = "setRelativeRect.(Lcom/evsanix/base/geometry/SbRectangle;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null rectangle is sent to Java as a zero handle, that is, a Java null.
			__args [0] = new JniArgumentValue (rect == null ? IntPtr.Zero : rect.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the rectangle wrapper alive until Java is done with its handle.
			GC.KeepAlive (rect);
		}

		/// <summary>
		/// Cached delegate for the switchOff callback, created at most once unless two threads race
		/// on the first request.
		/// </summary>
		static Delegate? cb_switchOff;
#pragma warning disable 0169
		static Delegate GetSwitchOffHandler ()
		{
			if (cb_switchOff == null)
				cb_switchOff = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SwitchOff);
			return cb_switchOff;
		}

		static void n_SwitchOff (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routes a Java switchOff call to the managed virtual method, so a managed override
			// runs.
			__this.SwitchOff ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='switchOff' and count(parameter)=0]"
		[Register ("switchOff", "()V", "GetSwitchOffHandler")]
		public virtual unsafe void SwitchOff ()
		{
			const string __id = "switchOff.()V";

			// No argument array is needed because the Java signature takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_switchOn;
#pragma warning disable 0169
		static Delegate GetSwitchOnHandler ()
		{
			if (cb_switchOn == null)
				cb_switchOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SwitchOn);
			return cb_switchOn;
		}

		/// <summary>
		/// Routes a Java switchOn call to the managed virtual method, mirroring n_SwitchOff.
		/// </summary>
		static void n_SwitchOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SwitchOn ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='switchOn' and count(parameter)=0]"
		[Register ("switchOn", "()V", "GetSwitchOnHandler")]
		public virtual unsafe void SwitchOn ()
		{
			const string __id = "switchOn.()V";

			// Calls the Java switchOn on this object's peer, with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
