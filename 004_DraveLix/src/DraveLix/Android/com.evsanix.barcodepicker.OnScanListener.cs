/*
 * Lets managed code call `didScan` on a Java object that implements the scan listener interface.
 * It follows the same pattern as the license listener invoker. The constructor checks the handle's
 * type through `Validate` and holds a global reference to the object's concrete class until
 * `Dispose`. The method id is resolved lazily on that class and cached per instance. The static
 * `n_DidScan` callback carries Java calls into managed implementations of `IOnScanListener`,
 * wrapping the session as an `IScanSession` before calling it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.barcodepicker']/interface[@name='OnScanListener']"
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/OnScanListener", DoNotGenerateAcw=true)]
	internal class IOnScanListenerInvoker : global::Java.Lang.Object, global::DraveLix.Android.IOnScanListener {
		
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/OnScanListener", typeof (IOnScanListenerInvoker));
		
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Holds a global reference to the wrapped object's real class. Method ids are resolved
		/// against it, and `ThresholdClass` reports it.
		/// </summary>
		IntPtr class_ref;
		
		public static new global::DraveLix.Android.IOnScanListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::DraveLix.Android.IOnScanListener> (handle, transfer);
		}
		
		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any handle whose Java class does not implement the scan listener interface,
			// throwing `InvalidCastException` before the base constructor stores the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evsanix.barcodepicker.OnScanListener"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference only once, and zeroes it so a second `Dispose`
			// is harmless.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public unsafe IOnScanListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the object's class from a local to a global reference, because the local
			// one becomes invalid after the current native call.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		static Delegate GetDidScan_Lcom_evsanix_barcodepicker_ScanSession_Handler ()
		{
			if (cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_ == null)
				cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DidScan_Lcom_evsanix_barcodepicker_ScanSession_);
			return cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_;
		}

		static void n_DidScan_Lcom_evsanix_barcodepicker_ScanSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles are borrowed from the Java caller, so the wrappers are made with
			// `DoNotTransfer` and do not release them.
			global::DraveLix.Android.IOnScanListener __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.IOnScanListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DraveLix.Android.IScanSession p0 = global::Java.Lang.Object.GetObject<global::DraveLix.Android.IScanSession> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DidScan (p0);
		}

		static Delegate cb_didScan_Lcom_evsanix_barcodepicker_ScanSession_;
#pragma warning restore 0169

		IntPtr id_didScan_Lcom_evsanix_barcodepicker_ScanSession_;
		public unsafe void DidScan (global::DraveLix.Android.IScanSession p0)
		{
			// Looks up the method id on the first call only. Later calls reuse the cached id for
			// this instance.
			if (id_didScan_Lcom_evsanix_barcodepicker_ScanSession_ == IntPtr.Zero)
				id_didScan_Lcom_evsanix_barcodepicker_ScanSession_ = JNIEnv.GetMethodID (class_ref, "didScan", "(Lcom/evsanix/barcodepicker/ScanSession;)V");
			JValue* __args = stackalloc JValue [1];
			// Uses the session's existing handle directly, so no temporary local reference is
			// created and none needs deleting.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_didScan_Lcom_evsanix_barcodepicker_ScanSession_, __args);
		}
		
	}
}
