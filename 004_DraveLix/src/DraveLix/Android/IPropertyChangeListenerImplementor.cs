/*
 * Turns Java property-change callbacks into a .NET event. Each OnPropertyChange passes its two
 * ints through PropertyChangeEventArgs to Handler, with the sender stored when the listener was
 * built.
 */
using System;
using Android.Runtime;

namespace DraveLix.Android {
	/// <summary>
	/// The Java listener behind the PropertyChange event: one instance serves every managed handler.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evsanix/barcodepicker/PropertyChangeListenerImplementor")]
	internal sealed class IPropertyChangeListenerImplementor : global::Java.Lang.Object, IPropertyChangeListener {

		/// <summary>
		/// The object passed as sender to every handler.
		/// </summary>
		object sender;

		public IPropertyChangeListenerImplementor (object sender) :
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evsanix/barcodepicker/PropertyChangeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			// The Java object is created through its no-argument constructor before the sender is
			// stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<PropertyChangeEventArgs> Handler;

		public void OnPropertyChange (int p0, int p1)
		{
			// The delegate is copied first, so a handler removed between the check and the call
			// cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PropertyChangeEventArgs (p0, p1));
		}

		/// <summary>
		/// True when no handler is left on this listener.
		/// </summary>
		internal static bool __IsEmpty (IPropertyChangeListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
