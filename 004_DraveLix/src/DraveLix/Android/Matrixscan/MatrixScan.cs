/*
 * Lets managed code drive a Java MatrixScan object and lets Java call back into managed overrides
 * of its members. Calls from C# go through the shared _members table. Each property or method
 * builds a name-plus-signature key, packs its arguments into a stack-allocated JniArgumentValue
 * array, and invokes the Java method. Calls from Java arrive in the static n_ methods. The
 * Get...Handler methods named in each Register attribute create those callbacks' delegates lazily.
 * Each callback turns the raw handle back into its managed peer and forwards to the virtual
 * member. A constructor must set Handle before any other member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;
using DraveLix.Android.Recognition;

namespace DraveLix.Android.Matrixscan {
    [global::Android.Runtime.Register ("com/evsanix/matrixscan/MatrixScan", DoNotGenerateAcw=true)]
    public class MatrixScan : global::Java.Lang.Object, global::DraveLix.Android.IProcessFrameListener {
        /// <summary>
        /// Cached callback delegate for the isBeepOnNewCode getter. It stays null until
        /// GetIsBeepOnNewCodeHandler first runs, and every later lookup reuses it. Each cb_ field
        /// below follows the same lazy pattern.
        /// </summary>
        static Delegate cb_isBeepOnNewCode;
#pragma warning disable 0169
        /// <summary>
        /// The BeepOnNewCode getter's Register attribute names this method as a string, and that is
        /// how it is found. No C# call reaches it directly, which is why warning 0169 is silenced
        /// around it.
        /// </summary>
        static Delegate GetIsBeepOnNewCodeHandler ()
        {
            if (cb_isBeepOnNewCode == null)
                cb_isBeepOnNewCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBeepOnNewCode);
            return cb_isBeepOnNewCode;
        }

        /// <summary>
        /// Entry point when Java calls isBeepOnNewCode on an object whose peer is a managed
        /// subclass. It reads the virtual property, so any override runs.
        /// </summary>
        static bool n_IsBeepOnNewCode (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the incoming reference belongs to the caller's JNI
            // frame and must not be released by the wrapper.
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.BeepOnNewCode;
        }
#pragma warning restore 0169

        static Delegate cb_setBeepOnNewCode_Z;
#pragma warning disable 0169
        /// <summary>
        /// Resolved through the setter's Register attribute, in the same lazy way as the getter
        /// handler above.
        /// </summary>
        static Delegate GetSetBeepOnNewCode_ZHandler ()
        {
            if (cb_setBeepOnNewCode_Z == null)
                cb_setBeepOnNewCode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBeepOnNewCode_Z);
            return cb_setBeepOnNewCode_Z;
        }

        /// <summary>
        /// Forwards a Java setBeepOnNewCode call to the managed setter, so an overriding setter
        /// sees the value Java passed.
        /// </summary>
        static void n_SetBeepOnNewCode_Z (IntPtr jnienv, IntPtr native__this, bool beepOnNewCode)
        {
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BeepOnNewCode = beepOnNewCode;
        }
#pragma warning restore 0169

        static Delegate cb_isEnabled;
#pragma warning disable 0169
        /// <summary>
        /// Supplies the callback for isEnabled. It is created on first request and cached in
        /// cb_isEnabled.
        /// </summary>
        static Delegate GetIsEnabledHandler ()
        {
            if (cb_isEnabled == null)
                cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
            return cb_isEnabled;
        }

        /// <summary>
        /// Java-to-managed bridge for isEnabled. It looks up the peer and returns the virtual
        /// Enabled getter's result.
        /// </summary>
        static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
        {
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Enabled;
        }
#pragma warning restore 0169

        static Delegate cb_setEnabled_Z;
#pragma warning disable 0169
        static Delegate GetSetEnabled_ZHandler ()
        {
            if (cb_setEnabled_Z == null)
                cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabled_Z);
            return cb_setEnabled_Z;
        }

        /// <summary>
        /// Java-to-managed bridge for setEnabled. The boolean arrives already converted from the
        /// JNI jboolean.
        /// </summary>
        static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
        {
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Enabled = enabled;
        }
#pragma warning restore 0169

        static Delegate cb_isRecognizedOnly;
#pragma warning disable 0169
        /// <summary>
        /// Supplies the callback for isRecognizedOnly, cached after first creation.
        /// </summary>
        static Delegate GetIsRecognizedOnlyHandler ()
        {
            if (cb_isRecognizedOnly == null)
                cb_isRecognizedOnly = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRecognizedOnly);
            return cb_isRecognizedOnly;
        }

        /// <summary>
        /// Java-to-managed bridge for isRecognizedOnly.
        /// </summary>
        static bool n_IsRecognizedOnly (IntPtr jnienv, IntPtr native__this)
        {
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RecognizedOnly;
        }
#pragma warning restore 0169

        static Delegate cb_setRecognizedOnly_Z;
#pragma warning disable 0169
        static Delegate GetSetRecognizedOnly_ZHandler ()
        {
            if (cb_setRecognizedOnly_Z == null)
                cb_setRecognizedOnly_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRecognizedOnly_Z);
            return cb_setRecognizedOnly_Z;
        }

        /// <summary>
        /// Java-to-managed bridge for setRecognizedOnly. It assigns through the virtual property so
        /// overrides take part.
        /// </summary>
        static void n_SetRecognizedOnly_Z (IntPtr jnienv, IntPtr native__this, bool recognizedOnly)
        {
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RecognizedOnly = recognizedOnly;
        }
#pragma warning restore 0169

        // Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']"
        internal static new IntPtr class_ref {
            // Hides the base class_ref with this type's JNI class reference, which _members
            // resolved from the Java class name.
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Exposes this type's member table, so inherited machinery resolves methods against the
        /// Java MatrixScan class instead of a base class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this lets the base class tell whether an instance is
        /// exactly this bound type or a managed subclass. That choice decides how calls are
        /// dispatched.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. It adopts javaReference
        /// under the given ownership rule and creates nothing new on the Java side.
        /// </summary>
        protected MatrixScan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/constructor[@name='MatrixScan' and count(parameter)=2 and parameter[1][@type='com.evsanix.barcodepicker.BarcodePicker'] and parameter[2][@type='com.evsanix.matrixscan.MatrixScanListener']]"
        [global::Android.Runtime.Register (".ctor", "(Lcom/evsanix/barcodepicker/BarcodePicker;Lcom/evsanix/matrixscan/MatrixScanListener;)V", "")]
        public unsafe MatrixScan (global::DraveLix.Android.BarcodePicker picker, global::DraveLix.Android.Matrixscan.IMatrixScanListener listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java instance is already attached, for example when Java
            // created the object and the runtime is activating its peer. In that case this
            // constructor returns without creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            // This signature selects the two-argument Java constructor and must match the one in
            // the Register attribute above.
            const string __id = "(Lcom/evsanix/barcodepicker/BarcodePicker;Lcom/evsanix/matrixscan/MatrixScanListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // A null picker or listener becomes a null JNI reference, so any argument checking
            // happens on the Java side.
            __args [0] = new JniArgumentValue ((picker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) picker).Handle);
            __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            // Passing the runtime type lets a managed subclass get an instance of its own
            // registered Java class rather than the base MatrixScan class.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
            // Takes ownership of the new local reference. This has to happen before
            // FinishCreateInstance, which completes construction against this peer's handle.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            // Keeps the wrappers reachable until the Java constructor has returned, since only
            // their raw handles were copied into __args.
            global::System.GC.KeepAlive (picker);
            global::System.GC.KeepAlive (listener);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/constructor[@name='MatrixScan' and count(parameter)=3 and parameter[1][@type='com.evsanix.barcodepicker.BarcodePicker'] and parameter[2][@type='com.evsanix.matrixscan.MatrixScanListener'] and parameter[3][@type='java.util.Set&lt;com.evsanix.matrixscan.MatrixScanOverlay&gt;']]"
        [global::Android.Runtime.Register (".ctor", "(Lcom/evsanix/barcodepicker/BarcodePicker;Lcom/evsanix/matrixscan/MatrixScanListener;Ljava/util/Set;)V", "")]
        public unsafe MatrixScan (global::DraveLix.Android.BarcodePicker picker, global::DraveLix.Android.Matrixscan.IMatrixScanListener listener, global::System.Collections.Generic.ICollection<global::DraveLix.Android.Matrixscan.MatrixScanOverlay> overlays) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early return as the two-argument constructor: an already attached Java object
            // is left as it is.
            if (Handle != IntPtr.Zero)
                return;

            // Builds a Java Set holding the overlays' Java objects and returns a local reference
            // to it. This method owns that reference and must release it itself.
            IntPtr native_overlays = global::Android.Runtime.JavaSet<global::DraveLix.Android.Matrixscan.MatrixScanOverlay>.ToLocalJniHandle (overlays);
            try {
                const string __id = "(Lcom/evsanix/barcodepicker/BarcodePicker;Lcom/evsanix/matrixscan/MatrixScanListener;Ljava/util/Set;)V";
                // The inner try keeps the KeepAlive calls, and the outer finally frees the Set
                // reference. Both run even if construction throws.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    __args [0] = new JniArgumentValue ((picker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) picker).Handle);
                    __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                    // Only the Set's handle crosses to Java, not the managed collection itself.
                    __args [2] = new JniArgumentValue (native_overlays);
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (picker);
                    global::System.GC.KeepAlive (listener);
                    global::System.GC.KeepAlive (overlays);
                }
            } finally {
                // Releases this method's local reference to the Set after the Java constructor
                // returns or throws.
                JNIEnv.DeleteLocalRef (native_overlays);
            }
        }

        /// <summary>
        /// Each accessor calls the matching Java getter or setter. Because the property is virtual
        /// and registered, Java code calling those methods on a managed subclass reaches the
        /// override through the n_ callbacks.
        /// </summary>
        public virtual unsafe bool BeepOnNewCode {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='isBeepOnNewCode' and count(parameter)=0]"
            [Register ("isBeepOnNewCode", "()Z", "GetIsBeepOnNewCodeHandler")]
            get {
                // The key joins the Java method name with its JNI signature; _members uses it to
                // find the method to invoke.
                const string __id = "isBeepOnNewCode.()Z";
                
                try {
                    // For the exact bound type the call is virtual. For a managed subclass it goes
                    // non-virtually to the Java implementation, so an override calling base does
                    // not loop back into itself through Java.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='setBeepOnNewCode' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setBeepOnNewCode", "(Z)V", "GetSetBeepOnNewCode_ZHandler")]
            set {
                const string __id = "setBeepOnNewCode.(Z)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The bool is packed as a JNI boolean argument.
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Same getter/setter pattern as BeepOnNewCode, mapped to isEnabled and setEnabled.
        /// </summary>
        public virtual unsafe bool Enabled {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='isEnabled' and count(parameter)=0]"
            [Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
            get {
                const string __id = "isEnabled.()Z";
                
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
            set {
                const string __id = "setEnabled.(Z)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Same getter/setter pattern, mapped to isRecognizedOnly and setRecognizedOnly.
        /// </summary>
        public virtual unsafe bool RecognizedOnly {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='isRecognizedOnly' and count(parameter)=0]"
            [Register ("isRecognizedOnly", "()Z", "GetIsRecognizedOnlyHandler")]
            get {
                const string __id = "isRecognizedOnly.()Z";
                
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='setRecognizedOnly' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setRecognizedOnly", "(Z)V", "GetSetRecognizedOnly_ZHandler")]
            set {
                const string __id = "setRecognizedOnly.(Z)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        static Delegate cb_addOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_;
#pragma warning disable 0169
        /// <summary>
        /// Named in AddOverlay's Register attribute. It is looked up only when Java reaches an
        /// overriding managed AddOverlay.
        /// </summary>
        static Delegate GetAddOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_Handler ()
        {
            if (cb_addOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_ == null)
                cb_addOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_);
            return cb_addOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_;
        }

        static void n_AddOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_overlay)
        {
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps or reuses the managed peer for the overlay handle without taking ownership of
            // Java's reference.
            global::DraveLix.Android.Matrixscan.MatrixScanOverlay overlay = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScanOverlay> (native_overlay, JniHandleOwnership.DoNotTransfer);
            __this.AddOverlay (overlay);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='addOverlay' and count(parameter)=1 and parameter[1][@type='com.evsanix.matrixscan.MatrixScanOverlay']]"
        [Register ("addOverlay", "(Lcom/evsanix/matrixscan/MatrixScanOverlay;)V", "GetAddOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_Handler")]
        public virtual unsafe void AddOverlay (global::DraveLix.Android.Matrixscan.MatrixScanOverlay overlay)
        {
            const string __id = "addOverlay.(Lcom/evsanix/matrixscan/MatrixScanOverlay;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((overlay == null) ? IntPtr.Zero : ((global::Java.Lang.Object) overlay).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the overlay wrapper alive until the Java call has finished using its
                // handle.
                global::System.GC.KeepAlive (overlay);
            }
        }

        static Delegate cb_beep;
#pragma warning disable 0169
        static Delegate GetBeepHandler ()
        {
            if (cb_beep == null)
                cb_beep = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Beep);
            return cb_beep;
        }

        /// <summary>
        /// Java-to-managed bridge for beep; there are no arguments to convert.
        /// </summary>
        static void n_Beep (IntPtr jnienv, IntPtr native__this)
        {
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Beep ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='beep' and count(parameter)=0]"
        [Register ("beep", "()V", "GetBeepHandler")]
        public virtual unsafe void Beep ()
        {
            // Calls Java beep with no arguments, hence the null argument pointer.
            const string __id = "beep.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static Delegate cb_convertQuadrilateral_Lcom_evsanix_recognition_Quadrilateral_;
#pragma warning disable 0169
        static Delegate GetConvertQuadrilateral_Lcom_evsanix_recognition_Quadrilateral_Handler ()
        {
            if (cb_convertQuadrilateral_Lcom_evsanix_recognition_Quadrilateral_ == null)
                cb_convertQuadrilateral_Lcom_evsanix_recognition_Quadrilateral_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ConvertQuadrilateral_Lcom_evsanix_recognition_Quadrilateral_);
            return cb_convertQuadrilateral_Lcom_evsanix_recognition_Quadrilateral_;
        }

        /// <summary>
        /// Bridge for an overriding ConvertQuadrilateral. The managed result is turned into a new
        /// local reference that becomes the Java caller's return value.
        /// </summary>
        static IntPtr n_ConvertQuadrilateral_Lcom_evsanix_recognition_Quadrilateral_ (IntPtr jnienv, IntPtr native__this, IntPtr native_quadrilateral)
        {
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::DraveLix.Android.Recognition.Quadrilateral quadrilateral = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.Quadrilateral> (native_quadrilateral, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ConvertQuadrilateral (quadrilateral));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='convertQuadrilateral' and count(parameter)=1 and parameter[1][@type='com.evsanix.recognition.Quadrilateral']]"
        [Register ("convertQuadrilateral", "(Lcom/evsanix/recognition/Quadrilateral;)Lcom/evsanix/recognition/Quadrilateral;", "GetConvertQuadrilateral_Lcom_evsanix_recognition_Quadrilateral_Handler")]
        protected virtual unsafe global::DraveLix.Android.Recognition.Quadrilateral ConvertQuadrilateral (global::DraveLix.Android.Recognition.Quadrilateral quadrilateral)
        {
            const string __id = "convertQuadrilateral.(Lcom/evsanix/recognition/Quadrilateral;)Lcom/evsanix/recognition/Quadrilateral;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((quadrilateral == null) ? IntPtr.Zero : quadrilateral.Handle);
                // The Java method returns an object as a fresh local reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef hands that reference to the returned wrapper, so this method
                // does not delete it.
                return global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.Quadrilateral> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (quadrilateral);
            }
        }

        static Delegate cb_didProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_;
#pragma warning disable 0169
        static Delegate GetDidProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_Handler ()
        {
            if (cb_didProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_ == null)
                cb_didProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIL_V) n_DidProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_);
            return cb_didProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_;
        }

        static void n_DidProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageBuffer, int width, int height, IntPtr native_session)
        {
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java byte array into a new managed array. The override therefore
            // works on a copy, not on Java's memory.
            byte[] imageBuffer = (byte[]) JNIEnv.GetArray (native_imageBuffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
            global::DraveLix.Android.IScanSession session = global::Java.Lang.Object.GetObject<global::DraveLix.Android.IScanSession> (native_session, JniHandleOwnership.DoNotTransfer);
            // width and height pass through unchanged, and session is wrapped without taking
            // ownership.
            __this.DidProcess (imageBuffer, width, height, session);
            // Copies the managed array back into the Java array so edits made by the override
            // reach the Java caller. For example, an override that sets imageBuffer[0] = 0 leaves
            // byte 0 of Java's array at 0 after the call.
            if (imageBuffer != null)
                JNIEnv.CopyArray (imageBuffer, native_imageBuffer);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='didProcess' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.evsanix.barcodepicker.ScanSession']]"
        [Register ("didProcess", "([BIILcom/evsanix/barcodepicker/ScanSession;)V", "GetDidProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_Handler")]
        public virtual unsafe void DidProcess (byte[] imageBuffer, int width, int height, global::DraveLix.Android.IScanSession session)
        {
            const string __id = "didProcess.([BIILcom/evsanix/barcodepicker/ScanSession;)V";
            // Copies imageBuffer into a new Java byte array and keeps a local reference to it for
            // the call.
            IntPtr native_imageBuffer = JNIEnv.NewArray (imageBuffer);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                // The Java method receives that copy, not the managed array.
                __args [0] = new JniArgumentValue (native_imageBuffer);
                __args [1] = new JniArgumentValue (width);
                __args [2] = new JniArgumentValue (height);
                __args [3] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // When a buffer was given, changes Java made to the array are copied back into
                // imageBuffer. The local reference is then freed, so the caller sees Java's edits.
                if (imageBuffer != null) {
                    JNIEnv.CopyArray (native_imageBuffer, imageBuffer);
                    JNIEnv.DeleteLocalRef (native_imageBuffer);
                }
                // Keeps the managed buffer and session alive until the Java call and the copy-back
                // are done.
                global::System.GC.KeepAlive (imageBuffer);
                global::System.GC.KeepAlive (session);
            }
        }

        static Delegate cb_removeAllAugmentations;
#pragma warning disable 0169
        static Delegate GetRemoveAllAugmentationsHandler ()
        {
            if (cb_removeAllAugmentations == null)
                cb_removeAllAugmentations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAllAugmentations);
            return cb_removeAllAugmentations;
        }

        /// <summary>
        /// Java-to-managed bridge for removeAllAugmentations.
        /// </summary>
        static void n_RemoveAllAugmentations (IntPtr jnienv, IntPtr native__this)
        {
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RemoveAllAugmentations ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='removeAllAugmentations' and count(parameter)=0]"
        [Register ("removeAllAugmentations", "()V", "GetRemoveAllAugmentationsHandler")]
        public virtual unsafe void RemoveAllAugmentations ()
        {
            // Calls Java removeAllAugmentations with no arguments.
            const string __id = "removeAllAugmentations.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static Delegate cb_removeOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_;
#pragma warning disable 0169
        static Delegate GetRemoveOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_Handler ()
        {
            if (cb_removeOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_ == null)
                cb_removeOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_);
            return cb_removeOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_;
        }

        /// <summary>
        /// Bridge for an overriding RemoveOverlay. The overlay handle is wrapped the same way as in
        /// AddOverlay's callback.
        /// </summary>
        static void n_RemoveOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_overlay)
        {
            global::DraveLix.Android.Matrixscan.MatrixScan __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::DraveLix.Android.Matrixscan.MatrixScanOverlay overlay = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScanOverlay> (native_overlay, JniHandleOwnership.DoNotTransfer);
            __this.RemoveOverlay (overlay);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScan']/method[@name='removeOverlay' and count(parameter)=1 and parameter[1][@type='com.evsanix.matrixscan.MatrixScanOverlay']]"
        [Register ("removeOverlay", "(Lcom/evsanix/matrixscan/MatrixScanOverlay;)V", "GetRemoveOverlay_Lcom_evsanix_matrixscan_MatrixScanOverlay_Handler")]
        public virtual unsafe void RemoveOverlay (global::DraveLix.Android.Matrixscan.MatrixScanOverlay overlay)
        {
            const string __id = "removeOverlay.(Lcom/evsanix/matrixscan/MatrixScanOverlay;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((overlay == null) ? IntPtr.Zero : ((global::Java.Lang.Object) overlay).Handle);
                // Passes the overlay's handle, or a null reference when overlay is null, to Java
                // removeOverlay.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (overlay);
            }
        }

        /// <summary>
        /// The one member table for this type, built from the Java class name and the managed type.
        /// class_ref, the thresholds, the constructors and every call depend on it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/matrixscan/MatrixScan", typeof (MatrixScan));
    }
}
