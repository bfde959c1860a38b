// Stand-in for Java.Nio.ByteBuffer: java.nio.ByteBuffer, a block of bytes handed to Java.
using System;
using Android.Runtime;

namespace Java.Nio
{
    public abstract partial class ByteBuffer : Java.Lang.Object
    {
        protected ByteBuffer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
