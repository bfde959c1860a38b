// Stand-in for Android.Graphics.Point: a point in whole pixels (android.graphics.Point).
using System;
using Android.Runtime;

namespace Android.Graphics
{
    public partial class Point : Java.Lang.Object
    {
        public Point () { }
        protected Point (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
