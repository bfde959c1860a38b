/*
 * Binds a one-callback Java listener whose onLocationUpdate passes an android.location.Location,
 * mapped to Android.Locations.Location; the named invoker wraps Java implementations, and a C#
 * implementer needs a Java peer.
 */
using Java.Interop;
using Android.Runtime;

namespace Com.Evsanix.Barcodepicker.Internal.Location {
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/internal/location/LocationHubListener", "", "Com.Evsanix.Barcodepicker.Internal.Location.ILocationHubListenerInvoker")]
	public interface ILocationHubListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onLocationUpdate", "(Landroid/location/Location;)V", "GetOnLocationUpdate_Landroid_location_Location_Handler:Com.Evsanix.Barcodepicker.Internal.Location.ILocationHubListenerInvoker, TorsaNex")]
		void OnLocationUpdate (global::Android.Locations.Location p0);

	}
}
