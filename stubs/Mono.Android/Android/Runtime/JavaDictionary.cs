// Stand-in for Android.Runtime.JavaDictionary<K, V>: a java.util.Map seen from C#.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public class JavaDictionary<K, V>
    {
        /// <summary>The map that a handle names; a Java map that nothing here filled is empty.</summary>
        public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            return JniHandles.Get (handle) as IDictionary<K, V> ?? new Dictionary<K, V> ();
        }

        public static IntPtr ToLocalJniHandle (IDictionary<K, V> items)
        {
            return items == null ? IntPtr.Zero : JniHandles.Add (new Dictionary<K, V> (items));
        }
    }
}
