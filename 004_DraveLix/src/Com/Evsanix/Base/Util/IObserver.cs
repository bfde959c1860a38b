/*
 * Binds a generic Java observer whose type parameter T is recorded only in JavaTypeParameters;
 * because of erasure OnChange takes two Java.Lang.Object values, so implementers must cast them to
 * T themselves.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Evsanix.Base.Util {
	[global::Android.Runtime.Register ("com/evsanix/base/util/Observer", "", "Com.Evsanix.Base.Util.IObserverInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IObserver : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onChange", "(Ljava/lang/Object;Ljava/lang/Object;)V", "GetOnChange_Ljava_lang_Object_Ljava_lang_Object_Handler:Com.Evsanix.Base.Util.IObserverInvoker, TorsaNex")]
		void OnChange (global::Java.Lang.Object p0, global::Java.Lang.Object p1);

	}
}
