// Stand-in for Android.Graphics.PointF: a point in float pixels (android.graphics.PointF).
using System;
using Android.Runtime;

namespace Android.Graphics
{
    public partial class PointF : Java.Lang.Object
    {
        public PointF () { }
        protected PointF (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
