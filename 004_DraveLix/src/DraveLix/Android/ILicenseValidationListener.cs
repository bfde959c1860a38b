/*
 * Binds a one-callback Java listener: failedToValidateLicense passes a java.lang.String, which
 * appears as a C# string, and the method returns nothing.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android {
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/LicenseValidationListener", "", "DraveLix.Android.ILicenseValidationListenerInvoker")]
	public interface ILicenseValidationListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("failedToValidateLicense", "(Ljava/lang/String;)V", "GetFailedToValidateLicense_Ljava_lang_String_Handler:DraveLix.Android.ILicenseValidationListenerInvoker, TorsaNex")]
		void FailedToValidateLicense (string p0);
	}
}
