/*
 * Lets managed code call a Java object that is known only to implement the license validation
 * listener interface. The constructor first checks, through `Validate`, that the handle really is
 * such an instance. It then keeps a global reference to the object's concrete class for its whole
 * lifetime. `FailedToValidateLicense` looks up the Java method id on that class the first time it
 * is needed, and calls it through JNI. `Dispose` releases the class reference. The static callback
 * serves the reverse direction, from Java into a managed implementation of the interface.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.barcodepicker']/interface[@name='LicenseValidationListener']"
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/LicenseValidationListener", DoNotGenerateAcw=true)]
	internal class ILicenseValidationListenerInvoker : global::Java.Lang.Object, global::DraveLix.Android.ILicenseValidationListener {
		
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/LicenseValidationListener", typeof (ILicenseValidationListenerInvoker));
		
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
		/// Holds the actual runtime class of the wrapped object, not the interface class.
		/// `ThresholdClass` returns it, and the method id is resolved against it. It remains valid
		/// until `Dispose` releases it.
		/// </summary>
		IntPtr class_ref;
		
		public static new global::DraveLix.Android.ILicenseValidationListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::DraveLix.Android.ILicenseValidationListener> (handle, transfer);
		}
		
		/// <summary>
		/// Runs inside the base-constructor argument, so a wrong handle throws
		/// `InvalidCastException` before any wrapper state exists. The message names both the
		/// object's real Java class and the expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evsanix.barcodepicker.LicenseValidationListener"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference exactly once. The reset to zero keeps a repeated
			// `Dispose` from deleting it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public unsafe ILicenseValidationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// `GetObjectClass` returns a local reference, which stops being valid once the current
			// native frame ends. The constructor promotes it to a global reference for storage and
			// frees the local one immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		static Delegate GetFailedToValidateLicense_Ljava_lang_String_Handler ()
		{
			if (cb_failedToValidateLicense_Ljava_lang_String_ == null)
				cb_failedToValidateLicense_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FailedToValidateLicense_Ljava_lang_String_);
			return cb_failedToValidateLicense_Ljava_lang_String_;
		}

		/// <summary>
		/// Used when Java calls a listener that is implemented in managed code. The Java string is
		/// copied into a managed string with `DoNotTransfer`, because the caller still owns that
		/// local reference.
		/// </summary>
		static void n_FailedToValidateLicense_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::DraveLix.Android.ILicenseValidationListener __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.ILicenseValidationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FailedToValidateLicense (p0);
		}

		static Delegate cb_failedToValidateLicense_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// The id is cached per instance because it is looked up on this instance's own
		/// `class_ref`. The first call pays for the lookup, and later calls reuse it.
		/// </summary>
		IntPtr id_failedToValidateLicense_Ljava_lang_String_;
		public unsafe void FailedToValidateLicense (string p0)
		{
			if (id_failedToValidateLicense_Ljava_lang_String_ == IntPtr.Zero)
				id_failedToValidateLicense_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "failedToValidateLicense", "(Ljava/lang/String;)V");
			// Creates a local Java string for the argument and deletes it after the call, so
			// repeated calls do not accumulate local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_failedToValidateLicense_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
	}
}
