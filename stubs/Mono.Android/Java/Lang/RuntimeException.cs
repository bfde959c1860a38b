// Stand-in for Java.Lang.RuntimeException: an unchecked Java error.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class RuntimeException : Exception
    {
        /// <summary>
        /// Creates no Java object here, unlike Android.
        /// </summary>
        public RuntimeException () { }
        public RuntimeException (string message) : base (message) { }
        public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
