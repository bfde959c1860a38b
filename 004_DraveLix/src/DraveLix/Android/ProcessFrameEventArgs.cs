using System;

namespace DraveLix.Android {
	/// <summary>
	/// Carries the frame bytes, its width and height, and the session to ProcessFrame event handlers.
	/// </summary>
	public class ProcessFrameEventArgs : global::System.EventArgs {
		public ProcessFrameEventArgs (byte [] p0, int p1, int p2, global::DraveLix.Android.IScanSession p3)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
			this.p3 = p3;
		}

		byte [] p0;
		public byte [] P0 {
			get { return p0; }
		}
		int p1;
		public int P1 {
			get { return p1; }
		}
		int p2;
		public int P2 {
			get { return p2; }
		}
		global::DraveLix.Android.IScanSession p3;
		public global::DraveLix.Android.IScanSession P3 {
			get { return p3; }
		}
	}
}
