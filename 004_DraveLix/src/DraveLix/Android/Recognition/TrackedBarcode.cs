/*
 * Wraps a Java tracked-barcode object so it can be passed through managed code; it adds no members
 * beyond the JNI lookups and the wrapping constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition {
	/// <summary>
	/// A barcode that MatrixScan follows from frame to frame.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/recognition/TrackedBarcode", DoNotGenerateAcw=true)]
	public class TrackedBarcode : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/recognition/TrackedBarcode", typeof (TrackedBarcode));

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
		/// Only this protected constructor is declared, and it takes an existing Java reference.
		/// </summary>
		protected TrackedBarcode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
