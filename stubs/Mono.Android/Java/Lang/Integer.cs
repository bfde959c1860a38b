// Stand-in for Java.Lang.Integer: a boxed Java int (warning codes come as these).
using System;
using Android.Runtime;

namespace Java.Lang
{
    public sealed partial class Integer : Number
    {
        public Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
