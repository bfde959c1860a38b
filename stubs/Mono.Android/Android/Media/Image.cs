// Stand-in for Android.Media.Image: one camera frame (android.media.Image).
using System;
using Android.Runtime;

namespace Android.Media
{
    public abstract partial class Image : Java.Lang.Object
    {
        protected Image (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
