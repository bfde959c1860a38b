using System;

namespace DraveLix.Android {
	/// <summary>
	/// Carries the property and its new value to PropertyChange event handlers.
	/// </summary>
	public class PropertyChangeEventArgs : global::System.EventArgs {
		public PropertyChangeEventArgs (int p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}
		int p1;
		public int P1 {
			get { return p1; }
		}
	}
}
