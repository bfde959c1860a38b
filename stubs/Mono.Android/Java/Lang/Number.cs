// Stand-in for Java.Lang.Number: the base of Java's boxed numbers.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public abstract partial class Number : Object
    {
        protected Number () { }
        protected Number (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
