using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android {
	/// <summary>
	/// The settings a BarcodePicker scans with: symbologies, camera, scanning area.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/ScanSettings", DoNotGenerateAcw=true)]
	public class ScanSettings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/ScanSettings", typeof (ScanSettings));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ScanSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// New settings with the SDK's defaults, made on the Java side.
		/// </summary>
		[Register ("create", "()Lcom/evsanix/barcodepicker/ScanSettings;", "")]
		public static unsafe ScanSettings Create ()
		{
			var __rm = _members.StaticMethods.InvokeObjectMethod ("create.()Lcom/evsanix/barcodepicker/ScanSettings;", null);
			return global::Java.Lang.Object.GetObject<ScanSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Turns one symbology (a Barcode.Symbology* value) on or off.
		/// </summary>
		[Register ("setSymbologyEnabled", "(IZ)V", "")]
		public virtual unsafe void SetSymbologyEnabled (int symbology, bool enabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (symbology);
			__args [1] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setSymbologyEnabled.(IZ)V", this, __args);
		}
	}
}
