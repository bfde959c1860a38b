// Stand-in for Android.Locations.Location: a position fix (android.location.Location).
using System;
using Android.Runtime;

namespace Android.Locations
{
    public partial class Location : Java.Lang.Object
    {
        protected Location (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
