// Stand-in for Android.Runtime.JavaSet<T>: a java.util.Set seen from C#.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public class JavaSet<T>
    {
        /// <summary>The set that a handle names; a Java set that nothing here filled is empty.</summary>
        public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            return JniHandles.Get (handle) as ICollection<T> ?? new HashSet<T> ();
        }

        public static IntPtr ToLocalJniHandle (ICollection<T> items)
        {
            return items == null ? IntPtr.Zero : JniHandles.Add (new HashSet<T> (items));
        }
    }
}
