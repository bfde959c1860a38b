/*
 * Binds the Java warnings listener whose onWarnings receives a java.util.Set of boxed Java Integer
 * values, exposed as an ICollection; IScanStateUpdateCallback.OnWarnings uses the same descriptor.
 */
using System.Collections.Generic;
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android {
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/WarningsListener", "", "DraveLix.Android.IWarningsListenerInvoker")]
	public interface IWarningsListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("onWarnings", "(Ljava/util/Set;)V", "GetOnWarnings_Ljava_util_Set_Handler:DraveLix.Android.IWarningsListenerInvoker, TorsaNex")]
		void OnWarnings (global::System.Collections.Generic.ICollection<global::Java.Lang.Integer> p0);
	}
}
