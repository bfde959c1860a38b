/*
 * Wraps one Java overlay object so managed code can read its fields and properties and call its
 * methods, and so Java can call back into managed overrides. Calls out of managed code pack their
 * arguments into a stack buffer and invoke the Java method by a "name.signature" key through the
 * static _members table. Calls in from Java arrive at static n_ methods, which find the managed
 * peer for the Java "this", convert the arguments and call the matching virtual member. Each Java
 * method has its own cached callback delegate and a handler getter, which the Register attributes
 * name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Barcodepicker.Internal.Gui
{
    /// <summary>
    /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/barcodepicker/internal/gui/ScanOverlayImpl", DoNotGenerateAcw = true)]
    public class ScanOverlayImpl : global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayInternal
    {
        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("mLandscapeToViewTransform")]
        protected Android.Graphics.Matrix MLandscapeToViewTransform {
            // Reads the Java instance field straight through JNI, bypassing any Java getter, so
            // every read fetches the field's current value.
            get {
                // The key is the Java field name, a dot, and its JNI type descriptor; _members
                // looks the field up by this exact text, so it must match the Java declaration.
                const string __id = "mLandscapeToViewTransform.Landroid/graphics/Matrix;";

                // The returned JniObjectReference is a fresh local reference owned by this getter
                // until it is handed on below.
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // TransferLocalRef passes ownership of that local reference to the wrapper lookup,
                // so no separate delete is needed here; a null field gives a zero handle.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Writes the Java field directly; the managed Matrix is only a wrapper, so the Java
            // side ends up holding a reference to the same Java object.
            set {
                const string __id = "mLandscapeToViewTransform.Landroid/graphics/Matrix;";

                // Creates a local JNI reference for the value, because SetValue takes a
                // JniObjectReference rather than a managed object.
                var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                try {
                    // The field key must stay identical to the getter's key, or reads and writes
                    // would target different fields.
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    // Deleting in finally frees the local reference even when SetValue throws; JNI
                    // keeps local references until the native frame ends, so a setter called in a
                    // loop would otherwise pile them up.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        internal static new IntPtr class_ref {
            // Hides the base class's class_ref with this class's own JNI class handle, taken from
            // the _members table below.
            get {
                // The handle belongs to _members and stays valid while it does; callers must not
                // delete it.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning this class's table, not the base's, makes field and method lookups resolve
            // against this Java class.
            get { return _members; }
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        protected override IntPtr ThresholdClass {
            // Gives the JNI class handle this managed type is bound to, read from the same
            // _members entry as class_ref.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        protected override global::System.Type ThresholdType {
            // The managed type registered in _members, here typeof (ScanOverlayImpl), paired with
            // ThresholdClass above.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        protected ScanOverlayImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached callback for Java calls to getLandscapeToViewTransform; null until the handler
        /// getter below first runs.
        /// </summary>
        static Delegate? cb_getLandscapeToViewTransform;

        /// <summary>
        /// Named by the Register attribute on LandscapeToViewTransform, so renaming it would break
        /// that binding.
        /// </summary>
        static Delegate GetGetLandscapeToViewTransformHandler ()
        {
            // Builds the delegate on first request and keeps it in the static field, so later
            // requests reuse it instead of wrapping again.
            if (cb_getLandscapeToViewTransform is null)
                cb_getLandscapeToViewTransform = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetLandscapeToViewTransform);
            // The cached delegate also keeps the wrapper reachable, so it is not collected while
            // Java may still call it.
            return cb_getLandscapeToViewTransform;
        }

        /// <summary>
        /// Entry point when Java calls getLandscapeToViewTransform: native__this is the Java object
        /// and jnienv the calling thread's JNI environment.
        /// </summary>
        static IntPtr n_GetLandscapeToViewTransform (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer without taking ownership of native__this, reads the virtual
            // property so a managed override's value is used, and returns it to Java as a new
            // local reference.
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LandscapeToViewTransform);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        public virtual unsafe global::Android.Graphics.Matrix LandscapeToViewTransform {
            // Binds this getter to Java's getLandscapeToViewTransform with no arguments and a
            // Matrix result; the third value names the handler getter above.
            [global::Android.Runtime.Register ("getLandscapeToViewTransform", "()Landroid/graphics/Matrix;", "GetGetLandscapeToViewTransformHandler")]
            get {
                // The "()" part of the key means no arguments; the text after it is the return
                // type.
                const string __id = "getLandscapeToViewTransform.()Landroid/graphics/Matrix;";

                // Passing null as the argument pointer is how a zero-argument Java method is
                // invoked.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The result is a local reference that GetObject takes over; a null Java result
                // gives a zero handle.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached callback for Java reading the permission info text; filled lazily by the getter
        /// below.
        /// </summary>
        static Delegate? cb_getMissingCameraPermissionInfoText;

        /// <summary>
        /// Follows the same lazy cache as the other handler getters, keyed to the
        /// getMissingCameraPermissionInfoText binding.
        /// </summary>
        static Delegate GetGetMissingCameraPermissionInfoTextHandler ()
        {
            if (cb_getMissingCameraPermissionInfoText is null)
                cb_getMissingCameraPermissionInfoText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetMissingCameraPermissionInfoText);
            return cb_getMissingCameraPermissionInfoText;
        }

        /// <summary>
        /// Java calls this when it reads the text; the managed property result is turned back into
        /// a Java string.
        /// </summary>
        static IntPtr n_GetMissingCameraPermissionInfoText (IntPtr jnienv, IntPtr native__this)
        {
            // NewString builds a new Java string from the managed value, returned to Java as a
            // local reference for the caller to use.
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MissingCameraPermissionInfoText);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        public override unsafe string MissingCameraPermissionInfoText {
            // Binds this getter to Java's getMissingCameraPermissionInfoText with signature
            // "()Ljava/lang/String;"; it overrides the base class member.
            [global::Android.Runtime.Register ("getMissingCameraPermissionInfoText", "()Ljava/lang/String;", "GetGetMissingCameraPermissionInfoTextHandler")]
            get {
                const string __id = "getMissingCameraPermissionInfoText.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetString copies the Java string into a managed string and, through
                // TransferLocalRef, releases the local reference returned by the call.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached callback for Java calls to didFail with one String argument.
        /// </summary>
        static Delegate? cb_didFail_Ljava_lang_String_;

        static Delegate GetDidFail_Ljava_lang_String_Handler ()
        {
            if (cb_didFail_Ljava_lang_String_ is null)
                cb_didFail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_DidFail_Ljava_lang_String_);
            return cb_didFail_Ljava_lang_String_;
        }

        /// <summary>
        /// Java's didFail lands here; native_reason is a Java string reference still owned by the
        /// Java caller.
        /// </summary>
        static void n_DidFail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_reason)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java string into a managed string without deleting the caller's
            // reference.
            string? reason = JNIEnv.GetString (native_reason, JniHandleOwnership.DoNotTransfer)!;
            // Dispatches through the virtual method, so a managed subclass that overrides DidFail
            // receives the reason.
            __this.DidFail (reason);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("didFail", "(Ljava/lang/String;)V", "GetDidFail_Ljava_lang_String_Handler")]
        public virtual unsafe void DidFail (string? reason)
        {
            // The key "(Ljava/lang/String;)V" means one String argument and no result, which fixes
            // the one-slot argument buffer below.
            const string __id = "didFail.(Ljava/lang/String;)V";

            // A local Java string holds the reason for the duration of the call.
            IntPtr native_reason = JNIEnv.NewString (reason);
            try {
                // One slot, matching the single parameter in the signature; the buffer lives only
                // on this method's stack frame.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_reason);
                // Calls the Java method with virtual dispatch, so a Java subclass override runs
                // rather than only the base body.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Released in finally so the local string reference is freed even if the Java call
                // throws.
                JNIEnv.DeleteLocalRef (native_reason);
            }
        }

        /// <summary>
        /// Cached callback for Java calls to drawViewfinder with a boolean argument.
        /// </summary>
        static Delegate? cb_drawViewfinder_Z;

        static Delegate GetDrawViewfinder_ZHandler ()
        {
            if (cb_drawViewfinder_Z is null)
                cb_drawViewfinder_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V)n_DrawViewfinder_Z);
            return cb_drawViewfinder_Z;
        }

        /// <summary>
        /// The Java boolean arrives as a managed bool and is passed through unchanged.
        /// </summary>
        static void n_DrawViewfinder_Z (IntPtr jnienv, IntPtr native__this, bool draw)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calling the virtual member lets a managed override decide how drawing is switched.
            __this.DrawViewfinder (draw);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("drawViewfinder", "(Z)V", "GetDrawViewfinder_ZHandler")]
        public virtual unsafe void DrawViewfinder (bool draw)
        {
            const string __id = "drawViewfinder.(Z)V";

            // A primitive bool needs no JNI reference, so no cleanup is needed after the call,
            // unlike the string setters.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (draw);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for Java's handleFailure, which takes no arguments.
        /// </summary>
        static Delegate? cb_handleFailure;

        static Delegate GetHandleFailureHandler ()
        {
            if (cb_handleFailure is null)
                cb_handleFailure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V)n_HandleFailure);
            return cb_handleFailure;
        }

        /// <summary>
        /// No arguments to convert: only the peer lookup precedes the virtual call.
        /// </summary>
        static void n_HandleFailure (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.HandleFailure ();
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("handleFailure", "()V", "GetHandleFailureHandler")]
        public virtual unsafe void HandleFailure ()
        {
            const string __id = "handleFailure.()V";

            // Null arguments match the "()V" signature; the call is passed to the Java object
            // unchanged.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Cached callback for setAutoFocusOnTapEnabled with a boolean argument.
        /// </summary>
        static Delegate? cb_setAutoFocusOnTapEnabled_Z;

        static Delegate GetSetAutoFocusOnTapEnabled_ZHandler ()
        {
            if (cb_setAutoFocusOnTapEnabled_Z is null)
                cb_setAutoFocusOnTapEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V)n_SetAutoFocusOnTapEnabled_Z);
            return cb_setAutoFocusOnTapEnabled_Z;
        }

        /// <summary>
        /// Java's call is routed to the managed override, if any, via the virtual method.
        /// </summary>
        static void n_SetAutoFocusOnTapEnabled_Z (IntPtr jnienv, IntPtr native__this, bool autoFocusOnTapEnabled)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetAutoFocusOnTapEnabled (autoFocusOnTapEnabled);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setAutoFocusOnTapEnabled", "(Z)V", "GetSetAutoFocusOnTapEnabled_ZHandler")]
        public override unsafe void SetAutoFocusOnTapEnabled (bool autoFocusOnTapEnabled)
        {
            // Overrides the base member; the key must match the Java method exactly, including
            // "(Z)V", or the lookup in _members fails.
            const string __id = "setAutoFocusOnTapEnabled.(Z)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (autoFocusOnTapEnabled);
            // The flag is passed by value; nothing on this side remembers it.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for Java's setBeepEnabled.
        /// </summary>
        static Delegate? cb_setBeepEnabled_Z;

        static Delegate GetSetBeepEnabled_ZHandler ()
        {
            if (cb_setBeepEnabled_Z is null)
                cb_setBeepEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V)n_SetBeepEnabled_Z);
            return cb_setBeepEnabled_Z;
        }

        /// <summary>
        /// Java's boolean call reaches the managed SetBeepEnabled through the peer lookup.
        /// </summary>
        static void n_SetBeepEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetBeepEnabled (enabled);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setBeepEnabled", "(Z)V", "GetSetBeepEnabled_ZHandler")]
        public override unsafe void SetBeepEnabled (bool enabled)
        {
            const string __id = "setBeepEnabled.(Z)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (enabled);
            // Like the other flag setters, the state is kept only on the Java side.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for the back-camera content description setter, which takes one String.
        /// </summary>
        static Delegate? cb_setCameraSwitchBackContentDescription_Ljava_lang_String_;

        static Delegate GetSetCameraSwitchBackContentDescription_Ljava_lang_String_Handler ()
        {
            if (cb_setCameraSwitchBackContentDescription_Ljava_lang_String_ is null)
                cb_setCameraSwitchBackContentDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetCameraSwitchBackContentDescription_Ljava_lang_String_);
            return cb_setCameraSwitchBackContentDescription_Ljava_lang_String_;
        }

        static void n_SetCameraSwitchBackContentDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentDescription)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java string is copied into managed memory; the reference stays the Java
            // caller's.
            string? contentDescription = JNIEnv.GetString (native_contentDescription, JniHandleOwnership.DoNotTransfer)!;
            __this.SetCameraSwitchBackContentDescription (contentDescription);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setCameraSwitchBackContentDescription", "(Ljava/lang/String;)V", "GetSetCameraSwitchBackContentDescription_Ljava_lang_String_Handler")]
        public override unsafe void SetCameraSwitchBackContentDescription (string? contentDescription)
        {
            // The signature key marks a single String argument; it must match Java's declaration.
            const string __id = "setCameraSwitchBackContentDescription.(Ljava/lang/String;)V";

            // Creates the local Java string passed as the only argument.
            IntPtr native_contentDescription = JNIEnv.NewString (contentDescription);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_contentDescription);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Freed in finally, so a throwing Java call leaves no local reference behind.
                JNIEnv.DeleteLocalRef (native_contentDescription);
            }
        }

        /// <summary>
        /// Cached callback for setCameraSwitchButtonMarginsAndSize, which takes four ints.
        /// </summary>
        static Delegate? cb_setCameraSwitchButtonMarginsAndSize_IIII;

        static Delegate GetSetCameraSwitchButtonMarginsAndSize_IIIIHandler ()
        {
            if (cb_setCameraSwitchButtonMarginsAndSize_IIII is null)
                cb_setCameraSwitchButtonMarginsAndSize_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_V)n_SetCameraSwitchButtonMarginsAndSize_IIII);
            return cb_setCameraSwitchButtonMarginsAndSize_IIII;
        }

        /// <summary>
        /// The four ints arrive in declaration order and are passed on in that same order.
        /// </summary>
        static void n_SetCameraSwitchButtonMarginsAndSize_IIII (IntPtr jnienv, IntPtr native__this, int rightMargin, int topMargin, int width, int height)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetCameraSwitchButtonMarginsAndSize (rightMargin, topMargin, width, height);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setCameraSwitchButtonMarginsAndSize", "(IIII)V", "GetSetCameraSwitchButtonMarginsAndSize_IIIIHandler")]
        public override unsafe void SetCameraSwitchButtonMarginsAndSize (int rightMargin, int topMargin, int width, int height)
        {
            const string __id = "setCameraSwitchButtonMarginsAndSize.(IIII)V";

            // Four slots for "(IIII)V"; the slot order must match the Java parameter order.
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            // For SetCameraSwitchButtonMarginsAndSize(16, 24, 48, 48), slots 0 to 3 get right
            // margin 16, top margin 24, width 48 and height 48; swapping two lines would silently
            // swap the values Java receives.
            __args [0] = new JniArgumentValue (rightMargin);
            __args [1] = new JniArgumentValue (topMargin);
            __args [2] = new JniArgumentValue (width);
            __args [3] = new JniArgumentValue (height);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for the front-camera content description setter.
        /// </summary>
        static Delegate? cb_setCameraSwitchFrontContentDescription_Ljava_lang_String_;

        static Delegate GetSetCameraSwitchFrontContentDescription_Ljava_lang_String_Handler ()
        {
            if (cb_setCameraSwitchFrontContentDescription_Ljava_lang_String_ is null)
                cb_setCameraSwitchFrontContentDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetCameraSwitchFrontContentDescription_Ljava_lang_String_);
            return cb_setCameraSwitchFrontContentDescription_Ljava_lang_String_;
        }

        static void n_SetCameraSwitchFrontContentDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentDescription)
        {
            // Resolves the managed peer for the Java object before converting the String argument.
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? contentDescription = JNIEnv.GetString (native_contentDescription, JniHandleOwnership.DoNotTransfer)!;
            __this.SetCameraSwitchFrontContentDescription (contentDescription);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setCameraSwitchFrontContentDescription", "(Ljava/lang/String;)V", "GetSetCameraSwitchFrontContentDescription_Ljava_lang_String_Handler")]
        public override unsafe void SetCameraSwitchFrontContentDescription (string? contentDescription)
        {
            const string __id = "setCameraSwitchFrontContentDescription.(Ljava/lang/String;)V";

            // Same handling as the back-camera setter: a local Java string for the single
            // argument.
            IntPtr native_contentDescription = JNIEnv.NewString (contentDescription);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_contentDescription);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Released in finally so an exception from the call does not leak the reference.
                JNIEnv.DeleteLocalRef (native_contentDescription);
            }
        }

        /// <summary>
        /// Cached callback for setCameraSwitchImage, which takes two Bitmaps: a normal image and a
        /// pressed one.
        /// </summary>
        static Delegate? cb_setCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;

        static Delegate GetSetCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler ()
        {
            if (cb_setCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ is null)
                cb_setCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V)n_SetCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_);
            return cb_setCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
        }

        static void n_SetCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image, IntPtr native_pressedImage)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Both Bitmaps are wrapped without taking ownership of Java's references.
            global::Android.Graphics.Bitmap? image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Graphics.Bitmap? pressedImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_pressedImage, JniHandleOwnership.DoNotTransfer)!;
            // Arguments reach the managed method in Java's order: image first, then pressedImage.
            __this.SetCameraSwitchImage (image, pressedImage);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setCameraSwitchImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "GetSetCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler")]
        public override unsafe void SetCameraSwitchImage (global::Android.Graphics.Bitmap? image, global::Android.Graphics.Bitmap? pressedImage)
        {
            const string __id = "setCameraSwitchImage.(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // The Bitmap wrappers supply their existing JNI handles, so no new local references
            // are made and none need deleting.
            __args [0] = new JniArgumentValue (image);
            __args [1] = new JniArgumentValue (pressedImage);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // KeepAlive keeps both wrappers reachable until the Java call returns, so collection
            // cannot invalidate the handles in the buffer mid-call.
            GC.KeepAlive (image);
            GC.KeepAlive (pressedImage);
        }

        /// <summary>
        /// Cached callback for setCameraSwitchVisibility with one int argument.
        /// </summary>
        static Delegate? cb_setCameraSwitchVisibility_I;

        static Delegate GetSetCameraSwitchVisibility_IHandler ()
        {
            if (cb_setCameraSwitchVisibility_I is null)
                cb_setCameraSwitchVisibility_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V)n_SetCameraSwitchVisibility_I);
            return cb_setCameraSwitchVisibility_I;
        }

        /// <summary>
        /// The int visibility value is passed through as-is; no mapping is done on this side.
        /// </summary>
        static void n_SetCameraSwitchVisibility_I (IntPtr jnienv, IntPtr native__this, int visibility)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetCameraSwitchVisibility (visibility);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setCameraSwitchVisibility", "(I)V", "GetSetCameraSwitchVisibility_IHandler")]
        public override unsafe void SetCameraSwitchVisibility (int visibility)
        {
            const string __id = "setCameraSwitchVisibility.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (visibility);
            // The value reaches Java unchanged; any range check is up to the Java method.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setFailedScanSoundResource with one int resource id.
        /// </summary>
        static Delegate? cb_setFailedScanSoundResource_I;

        static Delegate GetSetFailedScanSoundResource_IHandler ()
        {
            if (cb_setFailedScanSoundResource_I is null)
                cb_setFailedScanSoundResource_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V)n_SetFailedScanSoundResource_I);
            return cb_setFailedScanSoundResource_I;
        }

        static void n_SetFailedScanSoundResource_I (IntPtr jnienv, IntPtr native__this, int resId)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calls the virtual method, which this class declares rather than overrides.
            __this.SetFailedScanSoundResource (resId);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setFailedScanSoundResource", "(I)V", "GetSetFailedScanSoundResource_IHandler")]
        public virtual unsafe void SetFailedScanSoundResource (int resId)
        {
            // Key "(I)V": one int argument, no result.
            const string __id = "setFailedScanSoundResource.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (resId);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setGuiStyle with one int argument.
        /// </summary>
        static Delegate? cb_setGuiStyle_I;

        static Delegate GetSetGuiStyle_IHandler ()
        {
            if (cb_setGuiStyle_I is null)
                cb_setGuiStyle_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V)n_SetGuiStyle_I);
            return cb_setGuiStyle_I;
        }

        static void n_SetGuiStyle_I (IntPtr jnienv, IntPtr native__this, int guiStyle)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The style code is forwarded without interpretation.
            __this.SetGuiStyle (guiStyle);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setGuiStyle", "(I)V", "GetSetGuiStyle_IHandler")]
        public override unsafe void SetGuiStyle (int guiStyle)
        {
            const string __id = "setGuiStyle.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (guiStyle);
            // Overrides the base member and hands the style code to Java as-is.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setMatrixScanHighlightingColor, which takes two ints.
        /// </summary>
        static Delegate? cb_setMatrixScanHighlightingColor_II;

        static Delegate GetSetMatrixScanHighlightingColor_IIHandler ()
        {
            if (cb_setMatrixScanHighlightingColor_II is null)
                cb_setMatrixScanHighlightingColor_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V)n_SetMatrixScanHighlightingColor_II);
            return cb_setMatrixScanHighlightingColor_II;
        }

        /// <summary>
        /// Arguments arrive as state then color and keep that order.
        /// </summary>
        static void n_SetMatrixScanHighlightingColor_II (IntPtr jnienv, IntPtr native__this, int state, int color)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetMatrixScanHighlightingColor (state, color);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setMatrixScanHighlightingColor", "(II)V", "GetSetMatrixScanHighlightingColor_IIHandler")]
        public override unsafe void SetMatrixScanHighlightingColor (int state, int color)
        {
            const string __id = "setMatrixScanHighlightingColor.(II)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // For SetMatrixScanHighlightingColor(2, 0x7F00FF00) slot 0 holds 2 and slot 1 holds
            // 0x7F00FF00; the order follows "(II)V".
            __args [0] = new JniArgumentValue (state);
            __args [1] = new JniArgumentValue (color);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setMissingCameraPermissionInfoText; the matching getter is the
        /// MissingCameraPermissionInfoText property.
        /// </summary>
        static Delegate? cb_setMissingCameraPermissionInfoText_Ljava_lang_String_;

        static Delegate GetSetMissingCameraPermissionInfoText_Ljava_lang_String_Handler ()
        {
            if (cb_setMissingCameraPermissionInfoText_Ljava_lang_String_ is null)
                cb_setMissingCameraPermissionInfoText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetMissingCameraPermissionInfoText_Ljava_lang_String_);
            return cb_setMissingCameraPermissionInfoText_Ljava_lang_String_;
        }

        static void n_SetMissingCameraPermissionInfoText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java text is copied into a managed string without releasing the caller's
            // reference.
            string? text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer)!;
            __this.SetMissingCameraPermissionInfoText (text);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setMissingCameraPermissionInfoText", "(Ljava/lang/String;)V", "GetSetMissingCameraPermissionInfoText_Ljava_lang_String_Handler")]
        public override unsafe void SetMissingCameraPermissionInfoText (string? text)
        {
            const string __id = "setMissingCameraPermissionInfoText.(Ljava/lang/String;)V";

            // Setting is a separate Java method from reading, so Java decides what the property
            // later returns.
            IntPtr native_text = JNIEnv.NewString (text);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_text);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_text);
            }
        }

        /// <summary>
        /// Cached callback for setPinchToZoomEnabled.
        /// </summary>
        static Delegate? cb_setPinchToZoomEnabled_Z;

        static Delegate GetSetPinchToZoomEnabled_ZHandler ()
        {
            if (cb_setPinchToZoomEnabled_Z is null)
                cb_setPinchToZoomEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V)n_SetPinchToZoomEnabled_Z);
            return cb_setPinchToZoomEnabled_Z;
        }

        static void n_SetPinchToZoomEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Java calls land on the managed virtual method, so an override can react to the
            // change.
            __this.SetPinchToZoomEnabled (enabled);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setPinchToZoomEnabled", "(Z)V", "GetSetPinchToZoomEnabled_ZHandler")]
        public override unsafe void SetPinchToZoomEnabled (bool enabled)
        {
            const string __id = "setPinchToZoomEnabled.(Z)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (enabled);
            // Passed by value; the wrapper keeps no copy.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setPreviewMargins, which takes two ints.
        /// </summary>
        static Delegate? cb_setPreviewMargins_II;

        static Delegate GetSetPreviewMargins_IIHandler ()
        {
            if (cb_setPreviewMargins_II is null)
                cb_setPreviewMargins_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V)n_SetPreviewMargins_II);
            return cb_setPreviewMargins_II;
        }

        static void n_SetPreviewMargins_II (IntPtr jnienv, IntPtr native__this, int leftMargin, int topMargin)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Left margin then top margin, the same order as the Java parameters.
            __this.SetPreviewMargins (leftMargin, topMargin);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setPreviewMargins", "(II)V", "GetSetPreviewMargins_IIHandler")]
        public override unsafe void SetPreviewMargins (int leftMargin, int topMargin)
        {
            const string __id = "setPreviewMargins.(II)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // SetPreviewMargins(10, 20) puts 10 in slot 0 and 20 in slot 1, so Java sees
            // leftMargin 10 and topMargin 20.
            __args [0] = new JniArgumentValue (leftMargin);
            __args [1] = new JniArgumentValue (topMargin);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setProperty, which takes a String key and an Object value.
        /// </summary>
        static Delegate? cb_setProperty_Ljava_lang_String_Ljava_lang_Object_;

        static Delegate GetSetProperty_Ljava_lang_String_Ljava_lang_Object_Handler ()
        {
            if (cb_setProperty_Ljava_lang_String_Ljava_lang_Object_ is null)
                cb_setProperty_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V)n_SetProperty_Ljava_lang_String_Ljava_lang_Object_);
            return cb_setProperty_Ljava_lang_String_Ljava_lang_Object_;
        }

        static void n_SetProperty_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The key becomes a managed string; the caller's Java reference is left alone.
            string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
            // The value is wrapped as a general Java object, since the signature allows any
            // object; a null Java value gives null here.
            global::Java.Lang.Object? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.SetProperty (key, value);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetSetProperty_Ljava_lang_String_Ljava_lang_Object_Handler")]
        public override unsafe void SetProperty (string? key, global::Java.Lang.Object? value)
        {
            // The key "(Ljava/lang/String;Ljava/lang/Object;)V" covers a String then an Object;
            // both go in a two-slot buffer.
            const string __id = "setProperty.(Ljava/lang/String;Ljava/lang/Object;)V";

            // Only the key needs a new local reference; the value wrapper already has its own
            // handle.
            IntPtr native_key = JNIEnv.NewString (key);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_key);
                // The value goes in slot 1 by its existing handle, so it is not released below,
                // only kept alive.
                __args [1] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_key);
                // Both steps sit in finally: the key reference is freed and the value stays
                // reachable until the call has finished, even on exceptions.
                GC.KeepAlive (value);
            }
        }

        /// <summary>
        /// Cached callback for setScanSoundResource with one int resource id.
        /// </summary>
        static Delegate? cb_setScanSoundResource_I;

        static Delegate GetSetScanSoundResource_IHandler ()
        {
            if (cb_setScanSoundResource_I is null)
                cb_setScanSoundResource_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V)n_SetScanSoundResource_I);
            return cb_setScanSoundResource_I;
        }

        static void n_SetScanSoundResource_I (IntPtr jnienv, IntPtr native__this, int resId)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reaches the overridden managed method for the Java object.
            __this.SetScanSoundResource (resId);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setScanSoundResource", "(I)V", "GetSetScanSoundResource_IHandler")]
        public override unsafe void SetScanSoundResource (int resId)
        {
            const string __id = "setScanSoundResource.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The resource id is passed as a plain int; it is not resolved on this side.
            __args [0] = new JniArgumentValue (resId);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setScanningActive.
        /// </summary>
        static Delegate? cb_setScanningActive_Z;

        static Delegate GetSetScanningActive_ZHandler ()
        {
            if (cb_setScanningActive_Z is null)
                cb_setScanningActive_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V)n_SetScanningActive_Z);
            return cb_setScanningActive_Z;
        }

        static void n_SetScanningActive_Z (IntPtr jnienv, IntPtr native__this, bool active)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Java's call reaches the managed virtual method; an override can follow the active
            // state this way.
            __this.SetScanningActive (active);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setScanningActive", "(Z)V", "GetSetScanningActive_ZHandler")]
        public override unsafe void SetScanningActive (bool active)
        {
            const string __id = "setScanningActive.(Z)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (active);
            // The boolean goes to Java unchanged.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setTextRecognitionSwitchVisible.
        /// </summary>
        static Delegate? cb_setTextRecognitionSwitchVisible_Z;

        static Delegate GetSetTextRecognitionSwitchVisible_ZHandler ()
        {
            if (cb_setTextRecognitionSwitchVisible_Z is null)
                cb_setTextRecognitionSwitchVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V)n_SetTextRecognitionSwitchVisible_Z);
            return cb_setTextRecognitionSwitchVisible_Z;
        }

        static void n_SetTextRecognitionSwitchVisible_Z (IntPtr jnienv, IntPtr native__this, bool visible)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calls through the peer lookup, like the other flag setters.
            __this.SetTextRecognitionSwitchVisible (visible);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setTextRecognitionSwitchVisible", "(Z)V", "GetSetTextRecognitionSwitchVisible_ZHandler")]
        public override unsafe void SetTextRecognitionSwitchVisible (bool visible)
        {
            const string __id = "setTextRecognitionSwitchVisible.(Z)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (visible);
            // The visibility flag is passed by value.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setTorchButtonMarginsAndSize, which takes four ints.
        /// </summary>
        static Delegate? cb_setTorchButtonMarginsAndSize_IIII;

        static Delegate GetSetTorchButtonMarginsAndSize_IIIIHandler ()
        {
            if (cb_setTorchButtonMarginsAndSize_IIII is null)
                cb_setTorchButtonMarginsAndSize_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_V)n_SetTorchButtonMarginsAndSize_IIII);
            return cb_setTorchButtonMarginsAndSize_IIII;
        }

        static void n_SetTorchButtonMarginsAndSize_IIII (IntPtr jnienv, IntPtr native__this, int leftMargin, int topMargin, int width, int height)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Unlike the camera switch, which takes a right margin first, this takes a left margin
            // first; the order is kept as Java declares it.
            __this.SetTorchButtonMarginsAndSize (leftMargin, topMargin, width, height);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setTorchButtonMarginsAndSize", "(IIII)V", "GetSetTorchButtonMarginsAndSize_IIIIHandler")]
        public override unsafe void SetTorchButtonMarginsAndSize (int leftMargin, int topMargin, int width, int height)
        {
            const string __id = "setTorchButtonMarginsAndSize.(IIII)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            // Slots 0 to 3 hold left margin, top margin, width and height, in that order.
            __args [0] = new JniArgumentValue (leftMargin);
            __args [1] = new JniArgumentValue (topMargin);
            __args [2] = new JniArgumentValue (width);
            __args [3] = new JniArgumentValue (height);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setTorchEnabled.
        /// </summary>
        static Delegate? cb_setTorchEnabled_Z;

        static Delegate GetSetTorchEnabled_ZHandler ()
        {
            if (cb_setTorchEnabled_Z is null)
                cb_setTorchEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V)n_SetTorchEnabled_Z);
            return cb_setTorchEnabled_Z;
        }

        static void n_SetTorchEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Routes Java's call to the managed override, if any.
            __this.SetTorchEnabled (enabled);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setTorchEnabled", "(Z)V", "GetSetTorchEnabled_ZHandler")]
        public override unsafe void SetTorchEnabled (bool enabled)
        {
            const string __id = "setTorchEnabled.(Z)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (enabled);
            // The flag is passed straight through to Java.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for the torch-off content description, one String argument.
        /// </summary>
        static Delegate? cb_setTorchOffContentDescription_Ljava_lang_String_;

        static Delegate GetSetTorchOffContentDescription_Ljava_lang_String_Handler ()
        {
            if (cb_setTorchOffContentDescription_Ljava_lang_String_ is null)
                cb_setTorchOffContentDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetTorchOffContentDescription_Ljava_lang_String_);
            return cb_setTorchOffContentDescription_Ljava_lang_String_;
        }

        static void n_SetTorchOffContentDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentDescription)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java string into managed memory without taking ownership.
            string? contentDescription = JNIEnv.GetString (native_contentDescription, JniHandleOwnership.DoNotTransfer)!;
            __this.SetTorchOffContentDescription (contentDescription);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setTorchOffContentDescription", "(Ljava/lang/String;)V", "GetSetTorchOffContentDescription_Ljava_lang_String_Handler")]
        public override unsafe void SetTorchOffContentDescription (string? contentDescription)
        {
            const string __id = "setTorchOffContentDescription.(Ljava/lang/String;)V";

            // A local Java string is made for the argument and freed below.
            IntPtr native_contentDescription = JNIEnv.NewString (contentDescription);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_contentDescription);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Freed in finally, so a failing call does not leak the local reference.
                JNIEnv.DeleteLocalRef (native_contentDescription);
            }
        }

        /// <summary>
        /// Cached callback for the one-Bitmap overload of setTorchOffImage; the two-Bitmap overload
        /// has its own field.
        /// </summary>
        static Delegate? cb_setTorchOffImage_Landroid_graphics_Bitmap_;

        static Delegate GetSetTorchOffImage_Landroid_graphics_Bitmap_Handler ()
        {
            if (cb_setTorchOffImage_Landroid_graphics_Bitmap_ is null)
                cb_setTorchOffImage_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetTorchOffImage_Landroid_graphics_Bitmap_);
            return cb_setTorchOffImage_Landroid_graphics_Bitmap_;
        }

        static void n_SetTorchOffImage_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the single Bitmap without taking over Java's reference.
            global::Android.Graphics.Bitmap? image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer)!;
            __this.SetTorchOffImage (image);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setTorchOffImage", "(Landroid/graphics/Bitmap;)V", "GetSetTorchOffImage_Landroid_graphics_Bitmap_Handler")]
        public override unsafe void SetTorchOffImage (global::Android.Graphics.Bitmap? image)
        {
            // The signature in the key tells the two setTorchOffImage overloads apart; with the
            // same name, only "(Landroid/graphics/Bitmap;)V" picks this one.
            const string __id = "setTorchOffImage.(Landroid/graphics/Bitmap;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (image);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Keeps the Bitmap wrapper reachable until Java has used the handle passed in the
            // buffer.
            GC.KeepAlive (image);
        }

        /// <summary>
        /// Cached callback for the two-Bitmap overload of setTorchOffImage, separate from the
        /// one-Bitmap field above.
        /// </summary>
        static Delegate? cb_setTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;

        static Delegate GetSetTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler ()
        {
            if (cb_setTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ is null)
                cb_setTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V)n_SetTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_);
            return cb_setTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
        }

        /// <summary>
        /// Unwraps image and pressedImage in that order before the managed call.
        /// </summary>
        static void n_SetTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image, IntPtr native_pressedImage)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Graphics.Bitmap? image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Graphics.Bitmap? pressedImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_pressedImage, JniHandleOwnership.DoNotTransfer)!;
            __this.SetTorchOffImage (image, pressedImage);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setTorchOffImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "GetSetTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler")]
        public override unsafe void SetTorchOffImage (global::Android.Graphics.Bitmap? image, global::Android.Graphics.Bitmap? pressedImage)
        {
            // The two-Bitmap signature selects this overload in _members.
            const string __id = "setTorchOffImage.(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (image);
            __args [1] = new JniArgumentValue (pressedImage);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Both wrappers stay reachable until the Java call has returned.
            GC.KeepAlive (image);
            GC.KeepAlive (pressedImage);
        }

        /// <summary>
        /// Cached callback for the torch-on content description.
        /// </summary>
        static Delegate? cb_setTorchOnContentDescription_Ljava_lang_String_;

        static Delegate GetSetTorchOnContentDescription_Ljava_lang_String_Handler ()
        {
            if (cb_setTorchOnContentDescription_Ljava_lang_String_ is null)
                cb_setTorchOnContentDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetTorchOnContentDescription_Ljava_lang_String_);
            return cb_setTorchOnContentDescription_Ljava_lang_String_;
        }

        static void n_SetTorchOnContentDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentDescription)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? contentDescription = JNIEnv.GetString (native_contentDescription, JniHandleOwnership.DoNotTransfer)!;
            // Hands the converted string to the managed virtual method.
            __this.SetTorchOnContentDescription (contentDescription);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setTorchOnContentDescription", "(Ljava/lang/String;)V", "GetSetTorchOnContentDescription_Ljava_lang_String_Handler")]
        public override unsafe void SetTorchOnContentDescription (string? contentDescription)
        {
            const string __id = "setTorchOnContentDescription.(Ljava/lang/String;)V";

            // Local Java string for the single argument.
            IntPtr native_contentDescription = JNIEnv.NewString (contentDescription);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_contentDescription);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Released in finally, matching the other String setters.
                JNIEnv.DeleteLocalRef (native_contentDescription);
            }
        }

        /// <summary>
        /// Cached callback for the one-Bitmap overload of setTorchOnImage.
        /// </summary>
        static Delegate? cb_setTorchOnImage_Landroid_graphics_Bitmap_;

        static Delegate GetSetTorchOnImage_Landroid_graphics_Bitmap_Handler ()
        {
            if (cb_setTorchOnImage_Landroid_graphics_Bitmap_ is null)
                cb_setTorchOnImage_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetTorchOnImage_Landroid_graphics_Bitmap_);
            return cb_setTorchOnImage_Landroid_graphics_Bitmap_;
        }

        static void n_SetTorchOnImage_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Graphics.Bitmap? image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer)!;
            // Only one Bitmap is converted, matching the one-argument signature.
            __this.SetTorchOnImage (image);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setTorchOnImage", "(Landroid/graphics/Bitmap;)V", "GetSetTorchOnImage_Landroid_graphics_Bitmap_Handler")]
        public override unsafe void SetTorchOnImage (global::Android.Graphics.Bitmap? image)
        {
            // The key selects the one-Bitmap overload; the two-Bitmap one has a different key.
            const string __id = "setTorchOnImage.(Landroid/graphics/Bitmap;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (image);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Keeps the image wrapper alive until the call is done.
            GC.KeepAlive (image);
        }

        /// <summary>
        /// Cached callback for the two-Bitmap overload of setTorchOnImage.
        /// </summary>
        static Delegate? cb_setTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;

        static Delegate GetSetTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler ()
        {
            if (cb_setTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ is null)
                cb_setTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V)n_SetTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_);
            return cb_setTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
        }

        static void n_SetTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image, IntPtr native_pressedImage)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Graphics.Bitmap? image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Graphics.Bitmap? pressedImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_pressedImage, JniHandleOwnership.DoNotTransfer)!;
            // Passes image then pressedImage, the same order as in the Java signature.
            __this.SetTorchOnImage (image, pressedImage);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setTorchOnImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "GetSetTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler")]
        public override unsafe void SetTorchOnImage (global::Android.Graphics.Bitmap? image, global::Android.Graphics.Bitmap? pressedImage)
        {
            // Key for the two-Bitmap overload; its slot order must match image then pressedImage.
            const string __id = "setTorchOnImage.(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (image);
            __args [1] = new JniArgumentValue (pressedImage);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Keeps both Bitmap wrappers reachable until after the Java call.
            GC.KeepAlive (image);
            GC.KeepAlive (pressedImage);
        }

        /// <summary>
        /// Cached callback for setVibrateEnabled.
        /// </summary>
        static Delegate? cb_setVibrateEnabled_Z;

        static Delegate GetSetVibrateEnabled_ZHandler ()
        {
            if (cb_setVibrateEnabled_Z is null)
                cb_setVibrateEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V)n_SetVibrateEnabled_Z);
            return cb_setVibrateEnabled_Z;
        }

        static void n_SetVibrateEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calls through to the managed override, like the other flag setters.
            __this.SetVibrateEnabled (enabled);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setVibrateEnabled", "(Z)V", "GetSetVibrateEnabled_ZHandler")]
        public override unsafe void SetVibrateEnabled (bool enabled)
        {
            const string __id = "setVibrateEnabled.(Z)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (enabled);
            // The boolean goes to Java as-is.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setViewfinderCenter, which takes a PointF.
        /// </summary>
        static Delegate? cb_setViewfinderCenter_Landroid_graphics_PointF_;

        static Delegate GetSetViewfinderCenter_Landroid_graphics_PointF_Handler ()
        {
            if (cb_setViewfinderCenter_Landroid_graphics_PointF_ is null)
                cb_setViewfinderCenter_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetViewfinderCenter_Landroid_graphics_PointF_);
            return cb_setViewfinderCenter_Landroid_graphics_PointF_;
        }

        static void n_SetViewfinderCenter_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_center)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java PointF without taking ownership; the managed method sees the same
            // Java object, not a copy of its coordinates.
            global::Android.Graphics.PointF? center = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_center, JniHandleOwnership.DoNotTransfer)!;
            __this.SetViewfinderCenter (center);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setViewfinderCenter", "(Landroid/graphics/PointF;)V", "GetSetViewfinderCenter_Landroid_graphics_PointF_Handler")]
        public override unsafe void SetViewfinderCenter (global::Android.Graphics.PointF? center)
        {
            const string __id = "setViewfinderCenter.(Landroid/graphics/PointF;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The PointF is passed by reference to the Java object, so Java sees the same point
            // rather than copied numbers.
            __args [0] = new JniArgumentValue (center);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Keeps the PointF wrapper reachable until Java has finished with it.
            GC.KeepAlive (center);
        }

        /// <summary>
        /// Cached callback for setViewfinderColor, which takes three floats.
        /// </summary>
        static Delegate? cb_setViewfinderColor_FFF;

        static Delegate GetSetViewfinderColor_FFFHandler ()
        {
            if (cb_setViewfinderColor_FFF is null)
                cb_setViewfinderColor_FFF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFFF_V)n_SetViewfinderColor_FFF);
            return cb_setViewfinderColor_FFF;
        }

        static void n_SetViewfinderColor_FFF (IntPtr jnienv, IntPtr native__this, float r, float g, float b)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The three color parts are passed in r, g, b order.
            __this.SetViewfinderColor (r, g, b);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setViewfinderColor", "(FFF)V", "GetSetViewfinderColor_FFFHandler")]
        public override unsafe void SetViewfinderColor (float r, float g, float b)
        {
            const string __id = "setViewfinderColor.(FFF)V";

            // Three slots for "(FFF)V"; SetViewfinderColor(1f, 0.5f, 0f) gives slot 0 = 1, slot 1
            // = 0.5 and slot 2 = 0.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (r);
            __args [1] = new JniArgumentValue (g);
            __args [2] = new JniArgumentValue (b);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setViewfinderCornerRadius with one int.
        /// </summary>
        static Delegate? cb_setViewfinderCornerRadius_I;

        static Delegate GetSetViewfinderCornerRadius_IHandler ()
        {
            if (cb_setViewfinderCornerRadius_I is null)
                cb_setViewfinderCornerRadius_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V)n_SetViewfinderCornerRadius_I);
            return cb_setViewfinderCornerRadius_I;
        }

        static void n_SetViewfinderCornerRadius_I (IntPtr jnienv, IntPtr native__this, int cornerRadius)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Java's call reaches this class's own virtual method.
            __this.SetViewfinderCornerRadius (cornerRadius);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setViewfinderCornerRadius", "(I)V", "GetSetViewfinderCornerRadius_IHandler")]
        public virtual unsafe void SetViewfinderCornerRadius (int cornerRadius)
        {
            // Declared virtual here rather than overriding; the key still ties it to Java's "(I)V"
            // method.
            const string __id = "setViewfinderCornerRadius.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (cornerRadius);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setViewfinderDecodedColor, also three floats.
        /// </summary>
        static Delegate? cb_setViewfinderDecodedColor_FFF;

        static Delegate GetSetViewfinderDecodedColor_FFFHandler ()
        {
            if (cb_setViewfinderDecodedColor_FFF is null)
                cb_setViewfinderDecodedColor_FFF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFFF_V)n_SetViewfinderDecodedColor_FFF);
            return cb_setViewfinderDecodedColor_FFF;
        }

        static void n_SetViewfinderDecodedColor_FFF (IntPtr jnienv, IntPtr native__this, float r, float g, float b)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Components keep their r, g, b order through the managed call.
            __this.SetViewfinderDecodedColor (r, g, b);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setViewfinderDecodedColor", "(FFF)V", "GetSetViewfinderDecodedColor_FFFHandler")]
        public override unsafe void SetViewfinderDecodedColor (float r, float g, float b)
        {
            const string __id = "setViewfinderDecodedColor.(FFF)V";

            // The buffer layout matches SetViewfinderColor; only the Java method key differs.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (r);
            __args [1] = new JniArgumentValue (g);
            __args [2] = new JniArgumentValue (b);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setViewfinderDecodedLineWidth with one int.
        /// </summary>
        static Delegate? cb_setViewfinderDecodedLineWidth_I;

        static Delegate GetSetViewfinderDecodedLineWidth_IHandler ()
        {
            if (cb_setViewfinderDecodedLineWidth_I is null)
                cb_setViewfinderDecodedLineWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V)n_SetViewfinderDecodedLineWidth_I);
            return cb_setViewfinderDecodedLineWidth_I;
        }

        static void n_SetViewfinderDecodedLineWidth_I (IntPtr jnienv, IntPtr native__this, int lineWidth)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Passes the width to the managed virtual method.
            __this.SetViewfinderDecodedLineWidth (lineWidth);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setViewfinderDecodedLineWidth", "(I)V", "GetSetViewfinderDecodedLineWidth_IHandler")]
        public virtual unsafe void SetViewfinderDecodedLineWidth (int lineWidth)
        {
            // The int width is forwarded unchanged to Java.
            const string __id = "setViewfinderDecodedLineWidth.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (lineWidth);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setViewfinderDimension, which takes four floats.
        /// </summary>
        static Delegate? cb_setViewfinderDimension_FFFF;

        static Delegate GetSetViewfinderDimension_FFFFHandler ()
        {
            if (cb_setViewfinderDimension_FFFF is null)
                cb_setViewfinderDimension_FFFF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFFFF_V)n_SetViewfinderDimension_FFFF);
            return cb_setViewfinderDimension_FFFF;
        }

        /// <summary>
        /// Width, height, landscapeWidth and landscapeHeight arrive and are passed on in that
        /// order.
        /// </summary>
        static void n_SetViewfinderDimension_FFFF (IntPtr jnienv, IntPtr native__this, float width, float height, float landscapeWidth, float landscapeHeight)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetViewfinderDimension (width, height, landscapeWidth, landscapeHeight);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setViewfinderDimension", "(FFFF)V", "GetSetViewfinderDimension_FFFFHandler")]
        public override unsafe void SetViewfinderDimension (float width, float height, float landscapeWidth, float landscapeHeight)
        {
            const string __id = "setViewfinderDimension.(FFFF)V";

            // Four slots for "(FFFF)V"; SetViewfinderDimension(0.8f, 0.4f, 0.6f, 0.3f) fills slots
            // 0 to 3 with 0.8, 0.4, 0.6 and 0.3.
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue (width);
            __args [1] = new JniArgumentValue (height);
            __args [2] = new JniArgumentValue (landscapeWidth);
            __args [3] = new JniArgumentValue (landscapeHeight);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setViewfinderLandscapeDimension, which takes two floats.
        /// </summary>
        static Delegate? cb_setViewfinderLandscapeDimension_FF;

        static Delegate GetSetViewfinderLandscapeDimension_FFHandler ()
        {
            if (cb_setViewfinderLandscapeDimension_FF is null)
                cb_setViewfinderLandscapeDimension_FF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFF_V)n_SetViewfinderLandscapeDimension_FF);
            return cb_setViewfinderLandscapeDimension_FF;
        }

        static void n_SetViewfinderLandscapeDimension_FF (IntPtr jnienv, IntPtr native__this, float width, float height)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Passes width then height, as Java declares them.
            __this.SetViewfinderLandscapeDimension (width, height);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setViewfinderLandscapeDimension", "(FF)V", "GetSetViewfinderLandscapeDimension_FFHandler")]
        public override unsafe void SetViewfinderLandscapeDimension (float width, float height)
        {
            const string __id = "setViewfinderLandscapeDimension.(FF)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (width);
            __args [1] = new JniArgumentValue (height);
            // Two float slots in the order of "(FF)V".
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setViewfinderLineWidth with one int.
        /// </summary>
        static Delegate? cb_setViewfinderLineWidth_I;

        static Delegate GetSetViewfinderLineWidth_IHandler ()
        {
            if (cb_setViewfinderLineWidth_I is null)
                cb_setViewfinderLineWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V)n_SetViewfinderLineWidth_I);
            return cb_setViewfinderLineWidth_I;
        }

        static void n_SetViewfinderLineWidth_I (IntPtr jnienv, IntPtr native__this, int lineWidth)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calls this class's virtual line width setter.
            __this.SetViewfinderLineWidth (lineWidth);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setViewfinderLineWidth", "(I)V", "GetSetViewfinderLineWidth_IHandler")]
        public virtual unsafe void SetViewfinderLineWidth (int lineWidth)
        {
            const string __id = "setViewfinderLineWidth.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (lineWidth);
            // The width goes to Java unchanged.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for setViewfinderPortraitDimension, which takes two floats.
        /// </summary>
        static Delegate? cb_setViewfinderPortraitDimension_FF;

        static Delegate GetSetViewfinderPortraitDimension_FFHandler ()
        {
            if (cb_setViewfinderPortraitDimension_FF is null)
                cb_setViewfinderPortraitDimension_FF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFF_V)n_SetViewfinderPortraitDimension_FF);
            return cb_setViewfinderPortraitDimension_FF;
        }

        static void n_SetViewfinderPortraitDimension_FF (IntPtr jnienv, IntPtr native__this, float width, float height)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Width and height are forwarded in order.
            __this.SetViewfinderPortraitDimension (width, height);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("setViewfinderPortraitDimension", "(FF)V", "GetSetViewfinderPortraitDimension_FFHandler")]
        public override unsafe void SetViewfinderPortraitDimension (float width, float height)
        {
            const string __id = "setViewfinderPortraitDimension.(FF)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (width);
            __args [1] = new JniArgumentValue (height);
            // Same buffer layout as the landscape setter; only the method key differs.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for updateScanSettings, whose argument is a ScanSettings object.
        /// </summary>
        static Delegate? cb_updateScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_;

        static Delegate GetUpdateScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Handler ()
        {
            if (cb_updateScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_ is null)
                cb_updateScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_UpdateScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_);
            return cb_updateScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_;
        }

        /// <summary>
        /// Java's updateScanSettings arrives here with a reference to the settings object.
        /// </summary>
        static void n_UpdateScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_settings)
        {
            global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.ScanOverlayImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java ScanSettings handle is wrapped as the managed
            // DraveLix.Android.ScanSettings type, without taking ownership of the
            // caller's reference.
            global::DraveLix.Android.ScanSettings? settings = global::Java.Lang.Object.GetObject<global::DraveLix.Android.ScanSettings> (native_settings, JniHandleOwnership.DoNotTransfer)!;
            // The virtual call lets a managed override receive the settings wrapper.
            __this.UpdateScanSettings (settings);
        }

        /// <summary>
        /// There are no accessible Javadoc for this type. Refer to the official developer guides for more information.
        /// </summary>
        [global::Android.Runtime.Register ("updateScanSettings", "(Lcom/evsanix/barcodepicker/ScanSettings;)V", "GetUpdateScanSettings_Lcom_evsanix_barcodepicker_ScanSettings_Handler")]
        public override unsafe void UpdateScanSettings (global::DraveLix.Android.ScanSettings? settings)
        {
            // The key spells out the Java class of the argument, so the signature must match that
            // class's JNI name exactly.
            const string __id = "updateScanSettings.(Lcom/evsanix/barcodepicker/ScanSettings;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The settings wrapper supplies its existing handle; no local reference is created.
            __args [0] = new JniArgumentValue (settings);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Keeps the settings wrapper reachable until the Java call returns.
            GC.KeepAlive (settings);
        }

        /// <summary>
        /// Shared by every member above: it maps the Java class name to this managed type and
        /// caches the field and method lookups keyed by the __id strings.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/internal/gui/ScanOverlayImpl", typeof (ScanOverlayImpl));
    }
}
