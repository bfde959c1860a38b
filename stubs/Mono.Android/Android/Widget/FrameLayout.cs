// Stand-in for Android.Widget.FrameLayout: a layout view (android.widget.FrameLayout).
using System;
using Android.Runtime;

namespace Android.Widget
{
    public partial class FrameLayout : Android.Views.ViewGroup
    {
        /// <summary>
        /// The context ends in View's constructor, which ignores it.
        /// </summary>
        public FrameLayout (Android.Content.Context context) : base (context) { }
        protected FrameLayout (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
