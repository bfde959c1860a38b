// Stand-in for Java.Interop's JniArgumentValue: one argument of a JNI call (a jvalue), kept with its JNI type.
using System;

namespace Java.Interop
{
    public struct JniArgumentValue
    {
        readonly long bits;
        readonly char type;   // the JNI type letter: Z I J F, or L for a reference

        JniArgumentValue (long bits, char type)
        {
            this.bits = bits;
            this.type = type;
        }

        public JniArgumentValue (bool value) : this (value ? 1 : 0, 'Z') { }
        public JniArgumentValue (int value) : this (value, 'I') { }
        public JniArgumentValue (long value) : this (value, 'J') { }
        public JniArgumentValue (float value) : this (BitConverter.SingleToInt32Bits (value), 'F') { }
        public JniArgumentValue (IntPtr value) : this ((long) value, 'L') { }
        public JniArgumentValue (JniObjectReference value) : this ((long) value.Handle, 'L') { }
        public JniArgumentValue (IJavaPeerable value) : this (value == null ? 0 : (long) value.PeerReference.Handle, 'L') { }

        /// <summary>The value as the Java side sees it: a number, a bool, or the object that a reference names.</summary>
        public object ToObject ()
        {
            switch (type) {
            case 'Z': return bits != 0;
            case 'I': return (int) bits;
            case 'J': return bits;
            case 'F': return BitConverter.Int32BitsToSingle ((int) bits);
            case 'L': return JniHandles.Get ((IntPtr) bits);
            default: return null;
            }
        }
    }
}
