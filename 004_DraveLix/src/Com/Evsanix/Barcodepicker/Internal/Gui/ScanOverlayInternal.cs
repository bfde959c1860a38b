/*
 * Managed binding of an abstract Java overlay class that extends DraveLix.Android.ScanOverlay. It
 * adds no members of its own, only the JNI peer plumbing that maps it to its Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Barcodepicker.Internal.Gui {
	/// <summary>
	/// The picker's own overlay, as ScanOverlayImpl extends it.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/internal/gui/ScanOverlayInternal", DoNotGenerateAcw=true)]
	public abstract class ScanOverlayInternal : global::DraveLix.Android.ScanOverlay {
		/// <summary>
		/// One peer-members table for this class, keyed by its Java name, so calls and type checks
		/// resolve against this class and not against the base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/internal/gui/ScanOverlayInternal", typeof (ScanOverlayInternal));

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
		protected ScanOverlayInternal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
