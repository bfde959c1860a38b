/*
 * A delegate matching IScanCaseListener.DidScan: a ScanCase and a session in, an int out.
 */
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android {
	public delegate int ScanCaseDidScanHandler (ScanCase p0, IScanCaseSession p1);
}
