// Part of the Mono.Android stand-in: the table of JNI handles (peers, strings, arrays, lists) that the JVM keeps on a phone.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Java.Interop
{
    static class JniHandles
    {
        static long last;
        static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object> ();

        /// <summary>A fresh handle, bound to nothing yet.</summary>
        public static IntPtr New () => (IntPtr) Interlocked.Increment (ref last);

        /// <summary>A fresh handle bound to a Java value (string, array, collection, class).</summary>
        public static IntPtr Add (object value)
        {
            if (value == null)
                return IntPtr.Zero;
            var h = New ();
            lock (values)
                values [h] = value;
            return h;
        }

        /// <summary>Binds a handle to its managed peer (kept weakly, as the JVM does not keep managed peers alive).</summary>
        public static void Bind (IntPtr handle, object peer)
        {
            if (handle == IntPtr.Zero)
                return;
            lock (values)
                values [handle] = new WeakReference (peer);
        }

        public static object Get (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (values) {
                if (!values.TryGetValue (handle, out var v))
                    return null;
                return v is WeakReference w ? w.Target : v;
            }
        }

        public static void Remove (IntPtr handle)
        {
            lock (values)
                values.Remove (handle);
        }
    }
}
