// Stand-in for Android.Runtime.JavaList<T>: a java.util.List seen from C#.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public class JavaList<T>
    {
        /// <summary>The list that a handle names; a Java list that nothing here filled is empty.</summary>
        public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            return JniHandles.Get (handle) as IList<T> ?? new List<T> ();
        }

        public static IntPtr ToLocalJniHandle (IList<T> items)
        {
            return items == null ? IntPtr.Zero : JniHandles.Add (new List<T> (items));
        }
    }
}
