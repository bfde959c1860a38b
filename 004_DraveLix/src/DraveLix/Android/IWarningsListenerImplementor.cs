/*
 * Turns Java warning callbacks into a .NET event. Each OnWarnings passes the collection of warning
 * codes through WarningsEventArgs to Handler, with the sender stored when the listener was built.
 */
using System;
using Android.Runtime;

namespace DraveLix.Android {
	/// <summary>
	/// The Java listener behind the Warnings event: one instance serves every managed handler.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evsanix/barcodepicker/WarningsListenerImplementor")]
	internal sealed class IWarningsListenerImplementor : global::Java.Lang.Object, IWarningsListener {

		/// <summary>
		/// The object passed as sender to every handler.
		/// </summary>
		object sender;

		public IWarningsListenerImplementor (object sender) :
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evsanix/barcodepicker/WarningsListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			// The Java object is created through its no-argument constructor before the sender is
			// stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<WarningsEventArgs> Handler;

		public void OnWarnings (global::System.Collections.Generic.ICollection<global::Java.Lang.Integer> p0)
		{
			// The delegate is copied first, so a handler removed between the check and the call
			// cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new WarningsEventArgs (p0));
		}

		/// <summary>
		/// True when no handler is left on this listener.
		/// </summary>
		internal static bool __IsEmpty (IWarningsListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
