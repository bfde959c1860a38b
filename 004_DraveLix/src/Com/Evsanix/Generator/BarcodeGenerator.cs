/*
 * Binding of a Java barcode generator class, carrying only the JNI peer plumbing. No drawing
 * members are exposed here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Generator {
	/// <summary>
	/// Draws a barcode of one symbology.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/generator/BarcodeGenerator", DoNotGenerateAcw=true)]
	public class BarcodeGenerator : global::Java.Lang.Object {
		/// <summary>
		/// The peer-members table keyed by the Java class name, read by the Threshold properties.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/generator/BarcodeGenerator", typeof (BarcodeGenerator));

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
		/// The runtime uses this constructor to wrap an existing Java generator.
		/// </summary>
		protected BarcodeGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
