// Stand-in for Java.Lang.Long: a boxed Java long (ids of tracked barcodes come as these).
using System;
using Android.Runtime;

namespace Java.Lang
{
    public sealed partial class Long : Number
    {
        public Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
