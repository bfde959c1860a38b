/*
 * Binding of the Java rectangle class, with only the JNI peer plumbing. No members beyond that are
 * exposed here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Base.Geometry {
	/// <summary>
	/// A rectangle in relative coordinates.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/base/geometry/SbRectangle", DoNotGenerateAcw=true)]
	public class SbRectangle : global::Java.Lang.Object {
		/// <summary>
		/// The peer-members table keyed by the Java class name, read by the two Threshold
		/// properties.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/base/geometry/SbRectangle", typeof (SbRectangle));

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
		/// The runtime uses this constructor to wrap an existing Java rectangle.
		/// </summary>
		protected SbRectangle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
