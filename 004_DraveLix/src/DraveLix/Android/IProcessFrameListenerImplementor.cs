/*
 * Turns Java frame callbacks into a .NET event. Each DidProcess passes the frame bytes, the two
 * ints and the session through ProcessFrameEventArgs to Handler, with the sender stored when the
 * listener was built.
 */
using System;
using Android.Runtime;

namespace DraveLix.Android {
	/// <summary>
	/// The Java listener behind the ProcessFrame event: one instance serves every managed handler.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evsanix/barcodepicker/ProcessFrameListenerImplementor")]
	internal sealed class IProcessFrameListenerImplementor : global::Java.Lang.Object, IProcessFrameListener {

		/// <summary>
		/// The object passed as sender to every handler.
		/// </summary>
		object sender;

		public IProcessFrameListenerImplementor (object sender) :
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evsanix/barcodepicker/ProcessFrameListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			// The Java object is created through its no-argument constructor before the sender is
			// stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<ProcessFrameEventArgs> Handler;

		public void DidProcess (byte [] p0, int p1, int p2, global::DraveLix.Android.IScanSession p3)
		{
			// The delegate is copied first, so a handler removed between the check and the call
			// cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ProcessFrameEventArgs (p0, p1, p2, p3));
		}

		/// <summary>
		/// True when no handler is left on this listener.
		/// </summary>
		internal static bool __IsEmpty (IProcessFrameListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
