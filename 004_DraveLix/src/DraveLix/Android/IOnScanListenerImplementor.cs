/*
 * Turns Java scan callbacks into a .NET event. The constructor creates the Java peer, and each
 * DidScan wraps the session in ScanEventArgs and invokes Handler with the stored sender.
 */
using System;
using Android.Runtime;

namespace DraveLix.Android {
	/// <summary>
	/// The Java listener behind the OnScan event: one instance serves every managed handler.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evsanix/barcodepicker/OnScanListenerImplementor")]
	internal sealed class IOnScanListenerImplementor : global::Java.Lang.Object, IOnScanListener {

		/// <summary>
		/// The object passed as sender to every handler.
		/// </summary>
		object sender;

		public IOnScanListenerImplementor (object sender) :
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evsanix/barcodepicker/OnScanListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			// The Java object is created through its no-argument constructor before the sender is
			// stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<ScanEventArgs> Handler;

		public void DidScan (global::DraveLix.Android.IScanSession p0)
		{
			// The delegate is copied first, so a handler removed between the check and the call
			// cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ScanEventArgs (p0));
		}

		/// <summary>
		/// True when no handler is left on this listener.
		/// </summary>
		internal static bool __IsEmpty (IOnScanListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
