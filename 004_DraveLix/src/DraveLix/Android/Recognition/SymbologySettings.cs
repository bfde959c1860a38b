/*
 * Wraps a Java per-symbology settings object, adding no members of its own beyond the lookups and
 * the wrapping constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition {
	/// <summary>
	/// The settings of one symbology (checksums, active symbol counts, extensions).
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/recognition/SymbologySettings", DoNotGenerateAcw=true)]
	public class SymbologySettings : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance; resolves the Java class once and caches member lookups by JNI
		/// name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/recognition/SymbologySettings", typeof (SymbologySettings));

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
		/// Wraps a reference Java already holds.
		/// </summary>
		protected SymbologySettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
