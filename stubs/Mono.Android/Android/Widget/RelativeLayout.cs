// Stand-in for Android.Widget.RelativeLayout: a layout view (android.widget.RelativeLayout).
using System;
using Android.Runtime;

namespace Android.Widget
{
    public partial class RelativeLayout : Android.Views.ViewGroup
    {
        /// <summary>
        /// The context ends in View's constructor, which ignores it.
        /// </summary>
        public RelativeLayout (Android.Content.Context context) : base (context) { }
        protected RelativeLayout (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
