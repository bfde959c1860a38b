/*
 * Wraps a Java barcode object and exposes one static int constant, read from Java, of the kind
 * ScanSettings.SetSymbologyEnabled takes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition {
	/// <summary>
	/// A recognized barcode, as the Java side reports it.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/recognition/Barcode", DoNotGenerateAcw=true)]
	public class Barcode : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/recognition/Barcode", typeof (Barcode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Barcode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("SYMBOLOGY_EAN13")]
		public static int SymbologyEan13 {
			// The key joins the field name with its JNI type "I" (int); every read crosses JNI,
			// since nothing caches the value here.
			get { return _members.StaticFields.GetInt32Value ("SYMBOLOGY_EAN13.I"); }
		}
	}
}
