// Stand-in for Android.Runtime.JValue: one argument of a JNIEnv call (the older form of JniArgumentValue).
using System;
using Java.Interop;

namespace Android.Runtime
{
    public struct JValue
    {
        internal readonly JniArgumentValue Value;

        JValue (JniArgumentValue value) { Value = value; }

        public JValue (int value) : this (new JniArgumentValue (value)) { }
        public JValue (long value) : this (new JniArgumentValue (value)) { }
        public JValue (float value) : this (new JniArgumentValue (value)) { }
        public JValue (IntPtr value) : this (new JniArgumentValue (value)) { }
        public JValue (IJavaObject value) : this (new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle)) { }
    }
}
