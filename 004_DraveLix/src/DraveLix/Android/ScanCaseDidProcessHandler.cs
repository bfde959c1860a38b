/*
 * A delegate matching IScanCaseListener.DidProcess: a byte array, two ints and a session in, an
 * int out.
 */
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android {
	public delegate int ScanCaseDidProcessHandler (byte [] p0, int p1, int p2, IScanCaseSession p3);
}
