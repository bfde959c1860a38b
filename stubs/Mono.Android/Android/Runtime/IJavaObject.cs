// Stand-in for Android.Runtime.IJavaObject: anything that has a Java peer, reached by its handle.
using System;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
