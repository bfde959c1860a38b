/*
 * Binds an abstract Java class whose subclasses set up camera parameters, and its nested Settings
 * class. Apart from the one abstract method, both carry only the JNI peer plumbing.
 * DoNotGenerateAcw means no Android callable wrapper is generated for either class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Base.Camera.Profiles {
	/// <summary>
	/// The camera settings for one device model.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/DeviceProfile", DoNotGenerateAcw=true)]
	public abstract class DeviceProfile : global::Java.Lang.Object {
		/// <summary>
		/// The peer-members table for this class, keyed by its Java name, which ThresholdClass and
		/// ThresholdType read.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/base/camera/profiles/DeviceProfile", typeof (DeviceProfile));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object; transfer tells who
		/// owns the reference.
		/// </summary>
		protected DeviceProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI signature takes an android.hardware.Camera.Parameters and a float and returns
		/// void; each concrete subclass must implement it.
		/// </summary>
		[Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "")]
		public abstract void SetupCameraParameters (global::Android.Hardware.Camera.Parameters p0, float p1);

		/// <summary>
		/// The camera settings a profile hands out (DeviceProfile$Settings).
		/// </summary>
		[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/DeviceProfile$Settings", DoNotGenerateAcw=true)]
		public class Settings : global::Java.Lang.Object {
			/// <summary>
			/// Settings keeps its own table, keyed by the name with $, which is how JNI names a
			/// nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/base/camera/profiles/DeviceProfile$Settings", typeof (Settings));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Settings object for the runtime.
			/// </summary>
			protected Settings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
