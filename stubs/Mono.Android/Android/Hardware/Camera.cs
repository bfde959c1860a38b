// Stand-in for Android.Hardware.Camera: the old camera API (android.hardware.Camera) and its Parameters,
// which the SDK's device profiles adjust.
using System;
using Android.Runtime;

namespace Android.Hardware
{
    public partial class Camera : Java.Lang.Object
    {
        protected Camera (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public partial class Parameters : Java.Lang.Object
        {
            protected Parameters (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
        }
    }
}
