/*
 * Exposes a Java camera button class to managed code and lets Java call back into managed
 * overrides of it. Calls in each direction go through the shared `_members` table. A managed call
 * packs its arguments into a stack buffer and invokes the Java method with the matching JNI
 * signature. A Java call enters through a static `n_` method, which is found by the handler named
 * in each `Register` attribute. That method looks up the managed peer and calls the virtual
 * member, so a subclass override runs. The constructor must create the Java object, attach its
 * handle and only then run the Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Barcodepicker.Internal.Gui.View
{
	/// <summary>
	/// Maps this managed type to the named Java class, and `DoNotGenerateAcw` stops a new Java
	/// wrapper class from being produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/internal/gui/view/CameraButton", DoNotGenerateAcw=true)]
	public class CameraButton : global::Com.Evsanix.Base.View.SbRotatableImageButton {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/field[@name='STATE_NORMAL']"
		[Register ("STATE_NORMAL")]
		public const  string StateNormal = (string) "normal";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/field[@name='STATE_PRESSED']"
		[Register ("STATE_PRESSED")]
		public const  string StatePressed = (string) "pressed";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/field[@name='mCameraFacingDirection']"
		[Register ("mCameraFacingDirection")]
		public int MCameraFacingDirection {
			// Reads the Java int field (JNI type `I`) on every access with no managed cache, so
			// the value always matches whatever Java last stored.
			get {
				return _members.InstanceFields.GetInt32Value ("mCameraFacingDirection.I", this);
			}
			set {
				// Writes the Java field directly without calling any Java method, so no Java code
				// runs as a side effect of the assignment.
				_members.InstanceFields.SetValue ("mCameraFacingDirection.I", this, value);
			}
		}

		/// <summary>
		/// Every field access, method call and construction in this class resolves through this
		/// table, keyed by the JNI class name, which must equal the one in the `Register`
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/internal/gui/view/CameraButton", typeof (CameraButton));

		/// <summary>
		/// Raw JNI class handle, shared by all instances.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table routes the base class's JNI lookups to this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with `ThresholdType`, reports this binding's own Java class so the runtime can
		/// tell when a call comes from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; `transfer` decides whether this
		/// wrapper takes over the given reference or leaves it to the caller.
		/// </summary>
		protected CameraButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/constructor[@name='CameraButton' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[Register (".ctor", "(Landroid/content/Context;ZZZ)V", "")]
		public unsafe CameraButton (global::Android.Content.Context context, bool isLegacy, bool isTablet, bool isAvailable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature: a Context and three booleans, returning void; it must match a Java
			// constructor exactly or the lookup fails.
			const string __id = "(Landroid/content/Context;ZZZ)V";

			// A nonzero handle means a Java object is already attached, for example when
			// construction started from the Java side. Returning here avoids creating a second
			// Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Four argument slots on the stack, in the same order as the signature; they live
				// only until this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null context is passed to Java as a null reference rather than throwing here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (isLegacy);
				__args [2] = new JniArgumentValue (isTablet);
				__args [3] = new JniArgumentValue (isAvailable);
				// `GetType()` rather than `CameraButton` lets a managed subclass be created as its
				// own Java type, so its overrides are reachable from Java.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Attaches the new object before the Java constructor runs. Callbacks made during
				// construction can then find this managed instance, and the local reference is
				// converted into one owned by this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same arguments; this must come after
				// `SetHandle`.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only the raw handle of `context` went into the argument buffer. This keeps the
				// managed object, and so the handle, alive until the call has finished.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getter callback, created on first request and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_getVisibilityIfAvailable;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's `Register` attribute; the runtime calls it when a managed subclass
		/// registers its native methods.
		/// </summary>
		static Delegate GetGetVisibilityIfAvailableHandler ()
		{
			if (cb_getVisibilityIfAvailable == null)
				cb_getVisibilityIfAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVisibilityIfAvailable);
			return cb_getVisibilityIfAvailable;
		}

		/// <summary>
		/// Entry point when Java calls the getter. It finds the managed peer without taking
		/// ownership of `native__this`, then reads the virtual property so a subclass override
		/// supplies the result.
		/// </summary>
		static int n_GetVisibilityIfAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VisibilityIfAvailable;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setter callback; same lazy pattern as the getter's.
		/// </summary>
		static Delegate cb_setVisibilityIfAvailable_I;
#pragma warning disable 0169
		static Delegate GetSetVisibilityIfAvailable_IHandler ()
		{
			if (cb_setVisibilityIfAvailable_I == null)
				cb_setVisibilityIfAvailable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVisibilityIfAvailable_I);
			return cb_setVisibilityIfAvailable_I;
		}

		/// <summary>
		/// `visibility` arrives as a plain int and is passed on unchanged to the virtual setter.
		/// </summary>
		static void n_SetVisibilityIfAvailable_I (IntPtr jnienv, IntPtr native__this, int visibility)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VisibilityIfAvailable = visibility;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='getVisibilityIfAvailable' and count(parameter)=0]"
		public virtual unsafe int VisibilityIfAvailable {
			// Binds the getter to Java `getVisibilityIfAvailable`, which takes no arguments and
			// returns an int.
			[Register ("getVisibilityIfAvailable", "()I", "GetGetVisibilityIfAvailableHandler")]
			get {
				const string __id = "getVisibilityIfAvailable.()I";
				try {
					// No arguments, so a null buffer is passed; the Java method's result is
					// returned as is.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Binds the setter to Java `setVisibilityIfAvailable(int)`.
			[Register ("setVisibilityIfAvailable", "(I)V", "GetSetVisibilityIfAvailable_IHandler")]
			set {
				const string __id = "setVisibilityIfAvailable.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The new value is the only argument.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the `adjustPlacement` callback.
		/// </summary>
		static Delegate cb_adjustPlacement_II;
#pragma warning disable 0169
		static Delegate GetAdjustPlacement_IIHandler ()
		{
			if (cb_adjustPlacement_II == null)
				cb_adjustPlacement_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_AdjustPlacement_II);
			return cb_adjustPlacement_II;
		}

		/// <summary>
		/// Java passes width first, then height, and both are forwarded in that order.
		/// </summary>
		static void n_AdjustPlacement_II (IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed override receives the dimensions.
			__this.AdjustPlacement (width, height);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='adjustPlacement' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("adjustPlacement", "(II)V", "GetAdjustPlacement_IIHandler")]
		public virtual unsafe void AdjustPlacement (int width, int height)
		{
			// Signature for two ints returning void.
			const string __id = "adjustPlacement.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order must match the signature: width at index 0, height at index 1.
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the `restoreDefaults` callback.
		/// </summary>
		static Delegate cb_restoreDefaults_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetRestoreDefaults_Landroid_content_Context_Handler ()
		{
			if (cb_restoreDefaults_Landroid_content_Context_ == null)
				cb_restoreDefaults_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RestoreDefaults_Landroid_content_Context_);
			return cb_restoreDefaults_Landroid_content_Context_;
		}

		static void n_RestoreDefaults_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java context argument without taking ownership of its reference.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.RestoreDefaults (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='restoreDefaults' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("restoreDefaults", "(Landroid/content/Context;)V", "GetRestoreDefaults_Landroid_content_Context_Handler")]
		public virtual unsafe void RestoreDefaults (global::Android.Content.Context context)
		{
			// Signature for a single Context argument returning void.
			const string __id = "restoreDefaults.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As in the constructor, a null context becomes a null Java reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps `context` reachable until the JNI call returns, because only its handle
				// was passed.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the `setCameraFacingDirection` callback.
		/// </summary>
		static Delegate cb_setCameraFacingDirection_I;
#pragma warning disable 0169
		static Delegate GetSetCameraFacingDirection_IHandler ()
		{
			if (cb_setCameraFacingDirection_I == null)
				cb_setCameraFacingDirection_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCameraFacingDirection_I);
			return cb_setCameraFacingDirection_I;
		}

		/// <summary>
		/// `cameraFacing` is forwarded as received, with no range check on the managed side.
		/// </summary>
		static void n_SetCameraFacingDirection_I (IntPtr jnienv, IntPtr native__this, int cameraFacing)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraFacingDirection (cameraFacing);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='setCameraFacingDirection' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCameraFacingDirection", "(I)V", "GetSetCameraFacingDirection_IHandler")]
		public virtual unsafe void SetCameraFacingDirection (int cameraFacing)
		{
			// The value is passed to Java unchanged; any checking of it happens in the Java
			// method.
			const string __id = "setCameraFacingDirection.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cameraFacing);
				// Virtual invocation, so a Java subclass's version of the method runs if one
				// exists.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the back-facing description callback.
		/// </summary>
		static Delegate cb_setContentDescriptionWhenBack_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetContentDescriptionWhenBack_Ljava_lang_String_Handler ()
		{
			if (cb_setContentDescriptionWhenBack_Ljava_lang_String_ == null)
				cb_setContentDescriptionWhenBack_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContentDescriptionWhenBack_Ljava_lang_String_);
			return cb_setContentDescriptionWhenBack_Ljava_lang_String_;
		}

		static void n_SetContentDescriptionWhenBack_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentDescription)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string to a managed string; the Java local reference stays owned
			// by the caller.
			string contentDescription = JNIEnv.GetString (native_contentDescription, JniHandleOwnership.DoNotTransfer);
			__this.SetContentDescriptionWhenBack (contentDescription);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='setContentDescriptionWhenBack' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setContentDescriptionWhenBack", "(Ljava/lang/String;)V", "GetSetContentDescriptionWhenBack_Ljava_lang_String_Handler")]
		public virtual unsafe void SetContentDescriptionWhenBack (string contentDescription)
		{
			const string __id = "setContentDescriptionWhenBack.(Ljava/lang/String;)V";
			// Creates a Java copy of the managed string as a local reference. It is not released
			// automatically, which is why the `finally` below deletes it.
			IntPtr native_contentDescription = JNIEnv.NewString (contentDescription);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_contentDescription);
				// The Java string handle is the only argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference even if the call throws, so repeated calls do not fill
				// the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_contentDescription);
			}
		}

		/// <summary>
		/// Cached delegate for the front-facing description callback.
		/// </summary>
		static Delegate cb_setContentDescriptionWhenFront_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetContentDescriptionWhenFront_Ljava_lang_String_Handler ()
		{
			if (cb_setContentDescriptionWhenFront_Ljava_lang_String_ == null)
				cb_setContentDescriptionWhenFront_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContentDescriptionWhenFront_Ljava_lang_String_);
			return cb_setContentDescriptionWhenFront_Ljava_lang_String_;
		}

		static void n_SetContentDescriptionWhenFront_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentDescription)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as the back-facing callback; only the target method differs.
			string contentDescription = JNIEnv.GetString (native_contentDescription, JniHandleOwnership.DoNotTransfer);
			__this.SetContentDescriptionWhenFront (contentDescription);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='setContentDescriptionWhenFront' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setContentDescriptionWhenFront", "(Ljava/lang/String;)V", "GetSetContentDescriptionWhenFront_Ljava_lang_String_Handler")]
		public virtual unsafe void SetContentDescriptionWhenFront (string contentDescription)
		{
			const string __id = "setContentDescriptionWhenFront.(Ljava/lang/String;)V";
			// Same lifetime rule as the back-facing setter: this local reference must be deleted
			// in the `finally`.
			IntPtr native_contentDescription = JNIEnv.NewString (contentDescription);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_contentDescription);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_contentDescription);
			}
		}

		/// <summary>
		/// Cached delegate for the `setRelativeRect` callback.
		/// </summary>
		static Delegate cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_;
#pragma warning disable 0169
		static Delegate GetSetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_Handler ()
		{
			if (cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ == null)
				cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_);
			return cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_;
		}

		static void n_SetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rect)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java rectangle argument without taking ownership of its reference.
			global::Com.Evsanix.Base.Geometry.SbRectangle rect = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Geometry.SbRectangle> (native_rect, JniHandleOwnership.DoNotTransfer);
			__this.SetRelativeRect (rect);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='setRelativeRect' and count(parameter)=1 and parameter[1][@type='com.evsanix.base.geometry.SbRectangle']]"
		[Register ("setRelativeRect", "(Lcom/evsanix/base/geometry/SbRectangle;)V", "GetSetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_Handler")]
		public virtual unsafe void SetRelativeRect (global::Com.Evsanix.Base.Geometry.SbRectangle rect)
		{
			// Signature taking the base geometry rectangle type and returning void.
			const string __id = "setRelativeRect.(Lcom/evsanix/base/geometry/SbRectangle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null rectangle is sent as a null Java reference; otherwise its existing handle
				// is passed, not a copy.
				__args [0] = new JniArgumentValue ((rect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rect).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps `rect` alive for the whole call, because Java received only its handle.
				GC.KeepAlive (rect);
			}
		}
	}
}
