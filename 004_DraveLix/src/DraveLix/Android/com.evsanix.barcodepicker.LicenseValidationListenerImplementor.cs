/*
 * Bridges the Java license-validation listener callback to a C# event.
 * `ILicenseValidationListenerImplementor` is a Java-visible object that Java calls. Each failure
 * message it receives is wrapped in `LicenseValidationEventArgs` and passed to every handler in
 * its multicast `Handler`, with the stored sender.
 */
using System;
using Android.Runtime;

namespace DraveLix.Android {
	public class LicenseValidationEventArgs : global::System.EventArgs {
		public LicenseValidationEventArgs (string p0)
		{
			this.p0 = p0;
		}
		string p0;
		public string P0 {
			get { return p0; }
		}
	}
	
	[global::Android.Runtime.Register ("mono/com/evsanix/barcodepicker/LicenseValidationListenerImplementor")]
	internal sealed class ILicenseValidationListenerImplementor : global::Java.Lang.Object, global::DraveLix.Android.ILicenseValidationListener {
		
		object sender;
		
		/// <summary>
		/// `StartCreateInstance` allocates the Java object of the registered class.
		/// `FinishCreateInstance` then runs its no-argument Java constructor, after the managed
		/// base has taken ownership of the local reference.
		/// </summary>
		public ILicenseValidationListenerImplementor (object sender) : 
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evsanix/barcodepicker/LicenseValidationListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}
		
		public global::System.EventHandler<DraveLix.Android.LicenseValidationEventArgs> Handler;
		public void FailedToValidateLicense (string p0)
		{
			// Copies the delegate into a local variable first, so a handler removed between the
			// null check and the invocation cannot make the call fail.
			global::System.EventHandler<DraveLix.Android.LicenseValidationEventArgs> __h = Handler;
			if (__h != null)
				__h (sender, new DraveLix.Android.LicenseValidationEventArgs (p0));
		}
		
		/// <summary>
		/// The event remove path calls this to detect that the last handler is gone and that the
		/// Java listener can be unregistered.
		/// </summary>
		internal static bool __IsEmpty (ILicenseValidationListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
	
}
