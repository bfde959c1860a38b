/*
 * Provides an abstract managed base for a Java overlay view that extends FrameLayout. A managed
 * subclass supplies Add, Update, Remove and RemoveAllAugmentations. Java invokes them through the
 * static n_ callbacks, which resolve the managed peer, wrap any TrackedBarcode handle and pass the
 * long argument through unchanged. Only the constructors touch Java directly; the abstract members
 * carry no Java call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Matrixscan {
    /// <summary>
    /// DoNotGenerateAcw marks that this type maps onto an existing Java class rather than
    /// requesting a new Java wrapper class for it.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/matrixscan/MatrixScanOverlay", DoNotGenerateAcw=true)]
    public abstract class MatrixScanOverlay : global::Android.Widget.FrameLayout {
        // Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScanOverlay']"
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Supplies this type's member table so constructor lookups resolve against the overlay
        /// Java class.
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
        /// Used when wrapping an existing Java overlay. It adopts javaReference under the given
        /// ownership and creates nothing new.
        /// </summary>
        protected MatrixScanOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScanOverlay']/constructor[@name='MatrixScanOverlay' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe MatrixScanOverlay (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A Handle that is already set means Java created the object, so no second Java
            // instance is made.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Landroid/content/Context;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Passing the runtime type makes a concrete managed subclass get its own
                // registered Java class.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // The handle must be set before FinishCreateInstance completes construction on
                // this peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
            }
        }

        static Delegate cb_add_Lcom_evsanix_recognition_TrackedBarcode_J;
#pragma warning disable 0169
        /// <summary>
        /// Named in Add's Register attribute. It yields the callback that routes Java add calls to
        /// the subclass's Add.
        /// </summary>
        static Delegate GetAdd_Lcom_evsanix_recognition_TrackedBarcode_JHandler ()
        {
            if (cb_add_Lcom_evsanix_recognition_TrackedBarcode_J == null)
                cb_add_Lcom_evsanix_recognition_TrackedBarcode_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_Add_Lcom_evsanix_recognition_TrackedBarcode_J);
            return cb_add_Lcom_evsanix_recognition_TrackedBarcode_J;
        }

        /// <summary>
        /// Wraps the TrackedBarcode handle without taking ownership, then passes p1 unchanged to
        /// the abstract Add.
        /// </summary>
        static void n_Add_Lcom_evsanix_recognition_TrackedBarcode_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
        {
            global::DraveLix.Android.Matrixscan.MatrixScanOverlay __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScanOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::DraveLix.Android.Recognition.TrackedBarcode p0 = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.TrackedBarcode> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Add (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScanOverlay']/method[@name='add' and count(parameter)=2 and parameter[1][@type='com.evsanix.recognition.TrackedBarcode'] and parameter[2][@type='long']]"
        [Register ("add", "(Lcom/evsanix/recognition/TrackedBarcode;J)V", "GetAdd_Lcom_evsanix_recognition_TrackedBarcode_JHandler")]
        public abstract void Add (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1);

        static Delegate cb_remove_J;
#pragma warning disable 0169
        static Delegate GetRemove_JHandler ()
        {
            // _JniMarshal_PPJ_V carries just the long argument of remove.
            if (cb_remove_J == null)
                cb_remove_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Remove_J);
            return cb_remove_J;
        }

        /// <summary>
        /// Forwards Java remove to the subclass's Remove with the same long value.
        /// </summary>
        static void n_Remove_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::DraveLix.Android.Matrixscan.MatrixScanOverlay __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScanOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Remove (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScanOverlay']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("remove", "(J)V", "GetRemove_JHandler")]
        public abstract void Remove (long p0);

        static Delegate cb_removeAllAugmentations;
#pragma warning disable 0169
        static Delegate GetRemoveAllAugmentationsHandler ()
        {
            if (cb_removeAllAugmentations == null)
                cb_removeAllAugmentations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAllAugmentations);
            return cb_removeAllAugmentations;
        }

        /// <summary>
        /// Forwards Java removeAllAugmentations to the subclass's implementation.
        /// </summary>
        static void n_RemoveAllAugmentations (IntPtr jnienv, IntPtr native__this)
        {
            global::DraveLix.Android.Matrixscan.MatrixScanOverlay __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScanOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RemoveAllAugmentations ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScanOverlay']/method[@name='removeAllAugmentations' and count(parameter)=0]"
        [Register ("removeAllAugmentations", "()V", "GetRemoveAllAugmentationsHandler")]
        public abstract void RemoveAllAugmentations ();

        static Delegate cb_update_Lcom_evsanix_recognition_TrackedBarcode_J;
#pragma warning disable 0169
        static Delegate GetUpdate_Lcom_evsanix_recognition_TrackedBarcode_JHandler ()
        {
            if (cb_update_Lcom_evsanix_recognition_TrackedBarcode_J == null)
                cb_update_Lcom_evsanix_recognition_TrackedBarcode_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_Update_Lcom_evsanix_recognition_TrackedBarcode_J);
            return cb_update_Lcom_evsanix_recognition_TrackedBarcode_J;
        }

        /// <summary>
        /// Same conversion as the add callback, but forwarding to Update.
        /// </summary>
        static void n_Update_Lcom_evsanix_recognition_TrackedBarcode_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
        {
            global::DraveLix.Android.Matrixscan.MatrixScanOverlay __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.MatrixScanOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::DraveLix.Android.Recognition.TrackedBarcode p0 = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.TrackedBarcode> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Update (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='MatrixScanOverlay']/method[@name='update' and count(parameter)=2 and parameter[1][@type='com.evsanix.recognition.TrackedBarcode'] and parameter[2][@type='long']]"
        [Register ("update", "(Lcom/evsanix/recognition/TrackedBarcode;J)V", "GetUpdate_Lcom_evsanix_recognition_TrackedBarcode_JHandler")]
        public abstract void Update (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1);

        /// <summary>
        /// Member table for the overlay Java class. class_ref, the threshold members and the
        /// constructor all rely on it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/matrixscan/MatrixScanOverlay", typeof (MatrixScanOverlay));
    }
}
