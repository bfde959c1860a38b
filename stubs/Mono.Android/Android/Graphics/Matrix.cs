// Stand-in for Android.Graphics.Matrix: a 3x3 transform (android.graphics.Matrix).
using System;
using Android.Runtime;

namespace Android.Graphics
{
    public partial class Matrix : Java.Lang.Object
    {
        public Matrix () { }
        protected Matrix (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
