/*
 * Binds a Java listener whose onPropertyChange takes two raw ints (descriptor (II)V); nothing in
 * this binding restricts their values or names what they stand for.
 */
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android {
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/PropertyChangeListener", "", "DraveLix.Android.IPropertyChangeListenerInvoker")]
	public interface IPropertyChangeListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("onPropertyChange", "(II)V", "GetOnPropertyChange_IIHandler:DraveLix.Android.IPropertyChangeListenerInvoker, TorsaNex")]
		void OnPropertyChange (int p0, int p1);
	}
}
