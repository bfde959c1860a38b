using System;
using Android.Runtime;

namespace DraveLix.Android {
	/// <summary>
	/// The Java listener that a ScanCase reports to. DidScan and DidProcess answer Java with the
	/// int their handler returns; state changes and initialization carry no handler here.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evsanix/barcodepicker/ScanCaseListenerImplementor")]
	internal sealed class IScanCaseListenerImplementor : global::Java.Lang.Object, IScanCaseListener {

		object sender;

		public IScanCaseListenerImplementor (object sender) :
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evsanix/barcodepicker/ScanCaseListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public ScanCaseDidScanHandler DidScanHandler;
		public ScanCaseDidProcessHandler DidProcessHandler;

		public void DidChangeState (global::DraveLix.Android.ScanCase p0, int p1, int p2)
		{
		}

		public void DidInitializeScanCase (global::DraveLix.Android.ScanCase p0)
		{
		}

		public int DidProcess (byte [] p0, int p1, int p2, global::DraveLix.Android.IScanCaseSession p3)
		{
			var __h = DidProcessHandler;
			return __h != null ? __h (p0, p1, p2, p3) : default (int);
		}

		public int DidScan (global::DraveLix.Android.ScanCase p0, global::DraveLix.Android.IScanCaseSession p1)
		{
			var __h = DidScanHandler;
			return __h != null ? __h (p0, p1) : default (int);
		}
	}
}
