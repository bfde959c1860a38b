/*
 * Wraps a Java barcode-scanner settings object; only the plumbing every wrapper needs is here,
 * with class and member lookups cached in the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition {
	/// <summary>
	/// The settings of the recognition engine's barcode scanner.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/recognition/BarcodeScannerSettings", DoNotGenerateAcw=true)]
	public class BarcodeScannerSettings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/recognition/BarcodeScannerSettings", typeof (BarcodeScannerSettings));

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
		/// Used when Java hands over an existing object: javaReference is its handle and transfer
		/// says whether this wrapper takes ownership of it.
		/// </summary>
		protected BarcodeScannerSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
