/*
 * Event arguments that expose, through `P0`, the scan session passed to the constructor.
 */
using System;
using Android.Runtime;

namespace DraveLix.Android {
	public class ScanEventArgs : global::System.EventArgs {

		public ScanEventArgs (global::DraveLix.Android.IScanSession p0)
		{
			this.p0 = p0;
		}
		global::DraveLix.Android.IScanSession p0;
		public global::DraveLix.Android.IScanSession P0 {
			get { return p0; }
		}
	}
}
