/*
 * Binding of a Java view class that derives from Android.Views.View, with only the JNI peer
 * plumbing and no members of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Base.View {
	/// <summary>
	/// An image button that turns with the device.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/base/view/SbRotatableImageButton", DoNotGenerateAcw=true)]
	public class SbRotatableImageButton : global::Android.Views.View {
		/// <summary>
		/// The peer-members table keyed by the Java class name, so lookups resolve to this view
		/// class rather than to View.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/base/view/SbRotatableImageButton", typeof (SbRotatableImageButton));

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
		/// The runtime uses this constructor to wrap an existing Java view.
		/// </summary>
		protected SbRotatableImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
