// Stand-in for Android.Graphics.Bitmap: an image in memory (android.graphics.Bitmap).
using System;
using Android.Runtime;

namespace Android.Graphics
{
    public sealed partial class Bitmap : Java.Lang.Object
    {
        public Bitmap () { }
        internal Bitmap (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
