/*
 * Wraps a Java subclass of the picker activity and adds one extra Intent key constant. All the
 * behaviour shown comes from `BarcodePickerActivity`. This class supplies its own `_members` table
 * and constructors, so creating it, and resolving its members, uses the subclass's Java class
 * rather than the base one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerExternalActivity']"
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/BarcodePickerExternalActivity", DoNotGenerateAcw=true)]
	public class BarcodePickerExternalActivity : global::DraveLix.Android.BarcodePickerActivity {
		
		// The following are fields from: global::DraveLix.Android.BarcodePickerExternalActivity
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerExternalActivity']/field[@name='EXTRA_SECONDARY_APP_KEY']"
		[Register ("EXTRA_SECONDARY_APP_KEY")]
		public const string ExtraSecondaryAppKey = (string) "secondaryAppKey";

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/BarcodePickerExternalActivity", typeof (BarcodePickerExternalActivity));

		/// <summary>
		/// `new` hides the base class's `class_ref`, so code inside this type gets the handle of
		/// the subclass's Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BarcodePickerExternalActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='BarcodePickerExternalActivity']/constructor[@name='BarcodePickerExternalActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BarcodePickerExternalActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Returns early when a Java-created object is being attached to this peer, so no
			// second Java instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Uses the runtime type, so a further managed subclass creates its own Java class
			// instance. The handle is bound before the Java constructor runs in
			// `FinishCreateInstance`.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}

}
