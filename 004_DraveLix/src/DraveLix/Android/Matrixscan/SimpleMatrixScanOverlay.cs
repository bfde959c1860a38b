/*
 * Exposes a Java overlay class to managed code and lets Java calls reach managed overrides in both
 * directions. For each Java method there is a managed wrapper that packs its arguments into a JNI
 * argument array and invokes the Java virtual method. There is also a static n_ callback that
 * finds the managed peer of the Java `this` and calls the managed virtual, so a subclass override
 * runs even when Java makes the call. Handler getters, named in the Register attributes, create
 * and cache these callback delegates on first use. The nested listener types cover callbacks: an
 * invoker wraps a Java listener for managed callers, and an implementor is a Java object that
 * forwards both listener methods to managed delegates.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Matrixscan {
    [Register("com/evsanix/matrixscan/SimpleMatrixScanOverlay", DoNotGenerateAcw = true)]
    public class SimpleMatrixScanOverlay : MatrixScanOverlay {
        /// <summary>
        /// JNI metadata for the Java class, shared by every instance; all method calls and type
        /// lookups in this class go through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/matrixscan/SimpleMatrixScanOverlay", typeof(SimpleMatrixScanOverlay));

        /// <summary>
        /// Each cached delegate stays null until its handler getter first runs and is then reused
        /// for every later registration.
        /// </summary>
        static Delegate cb_add_Lcom_evsanix_recognition_TrackedBarcode_J;
        static Delegate cb_remove_J;
        static Delegate cb_removeAllAugmentations;
        static Delegate cb_setAllAugmentationColors_I;
        static Delegate cb_setColor_IJ;
        static Delegate cb_update_Lcom_evsanix_recognition_TrackedBarcode_J;

        /// <summary>
        /// Handle of the Java class, read from the shared metadata rather than from any instance.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold members report the Java class and managed type this wrapper binds, taken
        /// from the shared metadata.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer tells the base class whether this wrapper takes
        /// over the incoming reference or leaves it with the caller.
        /// </summary>
        protected SimpleMatrixScanOverlay(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        [Register(".ctor", "(Landroid/content/Context;Lcom/evsanix/matrixscan/MatrixScan;Lcom/evsanix/matrixscan/SimpleMatrixScanOverlay$SimpleMatrixScanOverlayListener;)V", "")]
        public unsafe SimpleMatrixScanOverlay(Context context, MatrixScan matrixScan, ISimpleMatrixScanOverlayListener listener) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            const string signature = "(Landroid/content/Context;Lcom/evsanix/matrixscan/MatrixScan;Lcom/evsanix/matrixscan/SimpleMatrixScanOverlay$SimpleMatrixScanOverlayListener;)V";
            // The base call passes no handle, so Handle is normally zero here; a non-zero handle
            // means a Java peer already exists, and creating another would leave two Java objects
            // for one managed object.
            if (Handle != IntPtr.Zero) {
                return;
            }
            // Arguments go into stack memory in the order of the constructor signature; a null
            // managed argument becomes a null JNI reference.
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            args[1] = new JniArgumentValue(matrixScan == null ? IntPtr.Zero : matrixScan.Handle);
            args[2] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
            // GetType() is passed so a managed subclass is created for its own type. SetHandle
            // runs between the two creation steps so this wrapper owns the new reference before
            // creation finishes.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            // Only raw handles were passed to Java, so the managed arguments are kept reachable
            // until the call has returned; otherwise they could be collected and their handles
            // released mid-call.
            GC.KeepAlive(context);
            GC.KeepAlive(matrixScan);
            GC.KeepAlive(listener);
        }

        /// <summary>
        /// The runtime looks this getter up by the name in the Register attribute on Add; the
        /// delegate is built once and then shared.
        /// </summary>
        static Delegate GetAdd_Lcom_evsanix_recognition_TrackedBarcode_JHandler() {
            if (cb_add_Lcom_evsanix_recognition_TrackedBarcode_J == null) {
                cb_add_Lcom_evsanix_recognition_TrackedBarcode_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLJ_V(n_Add_Lcom_evsanix_recognition_TrackedBarcode_J));
            }
            return cb_add_Lcom_evsanix_recognition_TrackedBarcode_J;
        }

        /// <summary>
        /// Entry point for Java calls to add: resolves the managed peer and the barcode wrapper
        /// without taking ownership of either reference, then dispatches through the virtual Add so
        /// an override in a managed subclass runs.
        /// </summary>
        static void n_Add_Lcom_evsanix_recognition_TrackedBarcode_J(IntPtr jnienv, IntPtr native__this, IntPtr native_code, long id) {
            SimpleMatrixScanOverlay overlay = Java.Lang.Object.GetObject<SimpleMatrixScanOverlay>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DraveLix.Android.Recognition.TrackedBarcode code = Java.Lang.Object.GetObject<DraveLix.Android.Recognition.TrackedBarcode>(native_code, JniHandleOwnership.DoNotTransfer);
            overlay.Add(code, id);
        }

        [Register("add", "(Lcom/evsanix/recognition/TrackedBarcode;J)V", "GetAdd_Lcom_evsanix_recognition_TrackedBarcode_JHandler")]
        public override unsafe void Add(DraveLix.Android.Recognition.TrackedBarcode code, long id) {
            // Calls the Java add virtually with the barcode handle and id, in the order the
            // "(…TrackedBarcode;J)V" signature requires, then keeps the barcode reachable past the
            // call.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(code == null ? IntPtr.Zero : code.Handle);
            args[1] = new JniArgumentValue(id);
            _members.InstanceMethods.InvokeVirtualVoidMethod("add.(Lcom/evsanix/recognition/TrackedBarcode;J)V", this, args);
            GC.KeepAlive(code);
        }

        /// <summary>
        /// Builds and caches the callback delegate for remove on first request.
        /// </summary>
        static Delegate GetRemove_JHandler() {
            if (cb_remove_J == null) {
                cb_remove_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_Remove_J));
            }
            return cb_remove_J;
        }

        /// <summary>
        /// Java-to-managed path for remove; only a long crosses, so no argument object has to be
        /// resolved.
        /// </summary>
        static void n_Remove_J(IntPtr jnienv, IntPtr native__this, long id) {
            SimpleMatrixScanOverlay overlay = Java.Lang.Object.GetObject<SimpleMatrixScanOverlay>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            overlay.Remove(id);
        }

        [Register("remove", "(J)V", "GetRemove_JHandler")]
        public override unsafe void Remove(long id) {
            // The id is a primitive, so no object has to be kept alive after the call.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(id);
            _members.InstanceMethods.InvokeVirtualVoidMethod("remove.(J)V", this, args);
        }

        /// <summary>
        /// Builds and caches the callback delegate for removeAllAugmentations on first request.
        /// </summary>
        static Delegate GetRemoveAllAugmentationsHandler() {
            if (cb_removeAllAugmentations == null) {
                cb_removeAllAugmentations = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_RemoveAllAugmentations));
            }
            return cb_removeAllAugmentations;
        }

        /// <summary>
        /// Java-to-managed path for removeAllAugmentations; there are no arguments to convert.
        /// </summary>
        static void n_RemoveAllAugmentations(IntPtr jnienv, IntPtr native__this) {
            SimpleMatrixScanOverlay overlay = Java.Lang.Object.GetObject<SimpleMatrixScanOverlay>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            overlay.RemoveAllAugmentations();
        }

        [Register("removeAllAugmentations", "()V", "GetRemoveAllAugmentationsHandler")]
        public override unsafe void RemoveAllAugmentations() {
            // The method takes no parameters, so null is passed instead of an argument array.
            _members.InstanceMethods.InvokeVirtualVoidMethod("removeAllAugmentations.()V", this, null);
        }

        /// <summary>
        /// Builds and caches the callback delegate for setAllAugmentationColors on first request.
        /// </summary>
        static Delegate GetSetAllAugmentationColors_IHandler() {
            if (cb_setAllAugmentationColors_I == null) {
                cb_setAllAugmentationColors_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetAllAugmentationColors_I));
            }
            return cb_setAllAugmentationColors_I;
        }

        /// <summary>
        /// Routes a Java call with one int through the managed virtual SetAllAugmentationColors.
        /// </summary>
        static void n_SetAllAugmentationColors_I(IntPtr jnienv, IntPtr native__this, int color) {
            SimpleMatrixScanOverlay overlay = Java.Lang.Object.GetObject<SimpleMatrixScanOverlay>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            overlay.SetAllAugmentationColors(color);
        }

        [Register("setAllAugmentationColors", "(I)V", "GetSetAllAugmentationColors_IHandler")]
        public virtual unsafe void SetAllAugmentationColors(int color) {
            // Unlike Add, Remove and Update, this method is declared virtual here rather than
            // overriding the base class, so the base overlay type does not expose it.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(color);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setAllAugmentationColors.(I)V", this, args);
        }

        /// <summary>
        /// Builds and caches the callback delegate for setColor on first request.
        /// </summary>
        static Delegate GetSetColor_IJHandler() {
            if (cb_setColor_IJ == null) {
                cb_setColor_IJ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIJ_V(n_SetColor_IJ));
            }
            return cb_setColor_IJ;
        }

        /// <summary>
        /// The int comes first and the long second, matching the "(IJ)V" signature this callback is
        /// registered for.
        /// </summary>
        static void n_SetColor_IJ(IntPtr jnienv, IntPtr native__this, int color, long barcodeId) {
            SimpleMatrixScanOverlay overlay = Java.Lang.Object.GetObject<SimpleMatrixScanOverlay>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            overlay.SetColor(color, barcodeId);
        }

        [Register("setColor", "(IJ)V", "GetSetColor_IJHandler")]
        public virtual unsafe void SetColor(int color, long barcodeId) {
            // Argument order must stay color then barcodeId; swapping them would no longer match
            // the "(IJ)V" signature.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(color);
            args[1] = new JniArgumentValue(barcodeId);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setColor.(IJ)V", this, args);
        }

        /// <summary>
        /// Shares the delegate shape of the add handler, since both take a barcode and a long and
        /// return nothing.
        /// </summary>
        static Delegate GetUpdate_Lcom_evsanix_recognition_TrackedBarcode_JHandler() {
            if (cb_update_Lcom_evsanix_recognition_TrackedBarcode_J == null) {
                cb_update_Lcom_evsanix_recognition_TrackedBarcode_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLJ_V(n_Update_Lcom_evsanix_recognition_TrackedBarcode_J));
            }
            return cb_update_Lcom_evsanix_recognition_TrackedBarcode_J;
        }

        /// <summary>
        /// Java-to-managed path for update, resolving both references without taking ownership
        /// before calling the virtual Update.
        /// </summary>
        static void n_Update_Lcom_evsanix_recognition_TrackedBarcode_J(IntPtr jnienv, IntPtr native__this, IntPtr native_code, long id) {
            SimpleMatrixScanOverlay overlay = Java.Lang.Object.GetObject<SimpleMatrixScanOverlay>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DraveLix.Android.Recognition.TrackedBarcode code = Java.Lang.Object.GetObject<DraveLix.Android.Recognition.TrackedBarcode>(native_code, JniHandleOwnership.DoNotTransfer);
            overlay.Update(code, id);
        }

        [Register("update", "(Lcom/evsanix/recognition/TrackedBarcode;J)V", "GetUpdate_Lcom_evsanix_recognition_TrackedBarcode_JHandler")]
        public override unsafe void Update(DraveLix.Android.Recognition.TrackedBarcode code, long id) {
            // Same packing as Add: barcode handle (zero for null) then id, with the barcode kept
            // alive until Java returns.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(code == null ? IntPtr.Zero : code.Handle);
            args[1] = new JniArgumentValue(id);
            _members.InstanceMethods.InvokeVirtualVoidMethod("update.(Lcom/evsanix/recognition/TrackedBarcode;J)V", this, args);
            GC.KeepAlive(code);
        }

        /// <summary>
        /// Invoker: wraps a Java object that implements the listener interface, so managed code can
        /// call its two methods through ordinary interface calls.
        /// </summary>
        [Register("com/evsanix/matrixscan/SimpleMatrixScanOverlay$SimpleMatrixScanOverlayListener", DoNotGenerateAcw = true)]
        internal class ISimpleMatrixScanOverlayListenerInvoker : Java.Lang.Object, ISimpleMatrixScanOverlayListener {
            /// <summary>
            /// Metadata for the listener interface itself; Validate checks incoming handles against
            /// this class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/matrixscan/SimpleMatrixScanOverlay$SimpleMatrixScanOverlayListener", typeof(ISimpleMatrixScanOverlayListenerInvoker));

            /// <summary>
            /// Global reference to the runtime class of the wrapped object, not the interface;
            /// method IDs are looked up on it and it is released in Dispose.
            /// </summary>
            IntPtr class_ref;
            static Delegate cb_getColorForCode_Lcom_evsanix_recognition_TrackedBarcode_J;
            /// <summary>
            /// Method IDs are cached per instance because each one is resolved against that
            /// instance's own class_ref.
            /// </summary>
            IntPtr id_getColorForCode_Lcom_evsanix_recognition_TrackedBarcode_J;
            static Delegate cb_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J;
            IntPtr id_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J;

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Returns the per-instance class rather than the interface class held in the shared
            /// metadata.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the managed listener for a Java handle, with transfer passed through
            /// unchanged.
            /// </summary>
            public static ISimpleMatrixScanOverlayListener GetObject(IntPtr handle, JniHandleOwnership transfer) {
                return Java.Lang.Object.GetObject<ISimpleMatrixScanOverlayListener>(handle, transfer);
            }

            /// <summary>
            /// Runs inside the base constructor call, so a handle of the wrong Java type raises
            /// InvalidCastException before any wrapper is built.
            /// </summary>
            static IntPtr Validate(IntPtr handle) {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref)) {
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.evsanix.matrixscan.SimpleMatrixScanOverlay.SimpleMatrixScanOverlayListener"));
                }
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference once, then zeroes it so a second Dispose does not
            /// delete it again.
            /// </summary>
            protected override void Dispose(bool disposing) {
                if (class_ref != IntPtr.Zero) {
                    JNIEnv.DeleteGlobalRef(class_ref);
                }
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// The class comes back as a local reference; it is promoted to a global one so it
            /// stays valid across calls, and the local one is deleted straight away.
            /// </summary>
            public ISimpleMatrixScanOverlayListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer) {
                IntPtr localRef = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(localRef);
                JNIEnv.DeleteLocalRef(localRef);
            }

            /// <summary>
            /// Named in the Register attribute of GetColorForCode on the listener interface, so
            /// Java calls reach a managed implementation through this delegate.
            /// </summary>
            static Delegate GetGetColorForCode_Lcom_evsanix_recognition_TrackedBarcode_JHandler() {
                if (cb_getColorForCode_Lcom_evsanix_recognition_TrackedBarcode_J == null) {
                    cb_getColorForCode_Lcom_evsanix_recognition_TrackedBarcode_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLJ_I(n_GetColorForCode_Lcom_evsanix_recognition_TrackedBarcode_J));
                }
                return cb_getColorForCode_Lcom_evsanix_recognition_TrackedBarcode_J;
            }

            /// <summary>
            /// Java calls getColorForCode on a managed implementation through here; the barcode
            /// wrapper is resolved and the int result goes straight back to Java.
            /// </summary>
            static int n_GetColorForCode_Lcom_evsanix_recognition_TrackedBarcode_J(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1) {
                ISimpleMatrixScanOverlayListener listener = Java.Lang.Object.GetObject<ISimpleMatrixScanOverlayListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                DraveLix.Android.Recognition.TrackedBarcode p0 = Java.Lang.Object.GetObject<DraveLix.Android.Recognition.TrackedBarcode>(native_p0, JniHandleOwnership.DoNotTransfer);
                return listener.GetColorForCode(p0, p1);
            }

            /// <summary>
            /// Looks up the method ID on the first call and reuses it, then calls the Java method
            /// and returns its int result.
            /// </summary>
            public unsafe int GetColorForCode(DraveLix.Android.Recognition.TrackedBarcode p0, long p1) {
                if (id_getColorForCode_Lcom_evsanix_recognition_TrackedBarcode_J == IntPtr.Zero) {
                    id_getColorForCode_Lcom_evsanix_recognition_TrackedBarcode_J = JNIEnv.GetMethodID(class_ref, "getColorForCode", "(Lcom/evsanix/recognition/TrackedBarcode;J)I");
                }
                JValue* args = stackalloc JValue[2];
                args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JValue(p1);
                return JNIEnv.CallIntMethod(Handle, id_getColorForCode_Lcom_evsanix_recognition_TrackedBarcode_J, args);
            }

            /// <summary>
            /// Builds and caches the onCodeTouched callback delegate, reusing the barcode-plus-long
            /// shape with no return value.
            /// </summary>
            static Delegate GetOnCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_JHandler() {
                if (cb_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J == null) {
                    cb_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLJ_V(n_OnCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J));
                }
                return cb_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J;
            }

            /// <summary>
            /// Java-to-managed path for onCodeTouched on a managed listener implementation.
            /// </summary>
            static void n_OnCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1) {
                ISimpleMatrixScanOverlayListener listener = Java.Lang.Object.GetObject<ISimpleMatrixScanOverlayListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                DraveLix.Android.Recognition.TrackedBarcode p0 = Java.Lang.Object.GetObject<DraveLix.Android.Recognition.TrackedBarcode>(native_p0, JniHandleOwnership.DoNotTransfer);
                listener.OnCodeTouched(p0, p1);
            }

            /// <summary>
            /// Resolves the method ID lazily on the first call, as GetColorForCode does, then calls
            /// the Java method for its side effects only.
            /// </summary>
            public unsafe void OnCodeTouched(DraveLix.Android.Recognition.TrackedBarcode p0, long p1) {
                if (id_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J == IntPtr.Zero) {
                    id_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J = JNIEnv.GetMethodID(class_ref, "onCodeTouched", "(Lcom/evsanix/recognition/TrackedBarcode;J)V");
                }
                JValue* args = stackalloc JValue[2];
                args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JValue(p1);
                JNIEnv.CallVoidMethod(Handle, id_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J, args);
            }
        }

        /// <summary>
        /// Carries the two onCodeTouched arguments unchanged to event subscribers: P0 is the
        /// barcode and P1 the long that came with it.
        /// </summary>
        public class CodeTouchedEventArgs : EventArgs {
            DraveLix.Android.Recognition.TrackedBarcode p0;
            long p1;

            public CodeTouchedEventArgs(DraveLix.Android.Recognition.TrackedBarcode p0, long p1) {
                this.p0 = p0;
                this.p1 = p1;
            }

            public DraveLix.Android.Recognition.TrackedBarcode P0 {
                get { return p0; }
            }

            public long P1 {
                get { return p1; }
            }
        }

        /// <summary>
        /// Implementor: a Java-visible object whose listener methods forward to whichever managed
        /// delegates are assigned to its two public fields.
        /// </summary>
        [Register("mono/com/evsanix/matrixscan/SimpleMatrixScanOverlay_SimpleMatrixScanOverlayListenerImplementor")]
        internal sealed class ISimpleMatrixScanOverlayListenerImplementor : Java.Lang.Object, ISimpleMatrixScanOverlayListener {
            /// <summary>
            /// Passed as the sender argument to every OnCodeTouchedHandler invocation.
            /// </summary>
            object sender;

            public SimpleMatrixScanOverlayGetColorForCodeHandler GetColorForCodeHandler;
            public EventHandler<CodeTouchedEventArgs> OnCodeTouchedHandler;

            /// <summary>
            /// Creates the Java object through its no-argument constructor in two steps, taking
            /// over the local reference returned by the first step.
            /// </summary>
            public ISimpleMatrixScanOverlayListenerImplementor(object sender)
                : base(JNIEnv.StartCreateInstance("mono/com/evsanix/matrixscan/SimpleMatrixScanOverlay_SimpleMatrixScanOverlayListenerImplementor", "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef) {
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                this.sender = sender;
            }

            /// <summary>
            /// The handler is copied to a local first, so clearing the field between the null check
            /// and the call cannot lead to invoking null. With no handler set, Java receives 0.
            /// </summary>
            public int GetColorForCode(DraveLix.Android.Recognition.TrackedBarcode p0, long p1) {
                SimpleMatrixScanOverlayGetColorForCodeHandler handler = GetColorForCodeHandler;
                if (handler == null) {
                    return 0;
                }
                return handler(p0, p1);
            }

            /// <summary>
            /// Copied to a local for the same reason; with no subscriber the touch is ignored and
            /// no event args are allocated.
            /// </summary>
            public void OnCodeTouched(DraveLix.Android.Recognition.TrackedBarcode p0, long p1) {
                EventHandler<CodeTouchedEventArgs> handler = OnCodeTouchedHandler;
                if (handler != null) {
                    handler(sender, new CodeTouchedEventArgs(p0, p1));
                }
            }

            /// <summary>
            /// True only when neither delegate is set. A null value throws, because it is
            /// dereferenced without a check.
            /// </summary>
            internal static bool __IsEmpty(ISimpleMatrixScanOverlayListenerImplementor value) {
                return value.GetColorForCodeHandler == null && value.OnCodeTouchedHandler == null;
            }
        }

        /// <summary>
        /// The Register attribute points at the invoker, which is the type used whenever a Java
        /// object of this interface has to be wrapped in managed code.
        /// </summary>
        [Register("com/evsanix/matrixscan/SimpleMatrixScanOverlay$SimpleMatrixScanOverlayListener", "", "DraveLix.Android.Matrixscan.SimpleMatrixScanOverlay/ISimpleMatrixScanOverlayListenerInvoker")]
        public interface ISimpleMatrixScanOverlayListener : IJavaObject, IDisposable, IJavaPeerable {
            /// <summary>
            /// The connector string has the form "handler getter : declaring type, assembly". It
            /// must name the invoker and the TorsaNex assembly, or Java implementations cannot be
            /// hooked.
            /// </summary>
            [Register("getColorForCode", "(Lcom/evsanix/recognition/TrackedBarcode;J)I", "GetGetColorForCode_Lcom_evsanix_recognition_TrackedBarcode_JHandler:DraveLix.Android.Matrixscan.SimpleMatrixScanOverlay/ISimpleMatrixScanOverlayListenerInvoker, TorsaNex")]
            int GetColorForCode(DraveLix.Android.Recognition.TrackedBarcode p0, long p1);

            /// <summary>
            /// As with getColorForCode, Java calls reach a managed implementation through the
            /// invoker callback named in this connector string.
            /// </summary>
            [Register("onCodeTouched", "(Lcom/evsanix/recognition/TrackedBarcode;J)V", "GetOnCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_JHandler:DraveLix.Android.Matrixscan.SimpleMatrixScanOverlay/ISimpleMatrixScanOverlayListenerInvoker, TorsaNex")]
            void OnCodeTouched(DraveLix.Android.Recognition.TrackedBarcode p0, long p1);
        }

        /// <summary>
        /// Has the same parameters and return type as GetColorForCode; the implementor returns
        /// whatever this delegate returns straight to Java.
        /// </summary>
        public delegate int SimpleMatrixScanOverlayGetColorForCodeHandler(DraveLix.Android.Recognition.TrackedBarcode p0, long p1);
    }
}
