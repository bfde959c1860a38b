// Stand-in for Android.Runtime.JNINativeWrapper: wraps a managed callback before Java is given it.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate (Delegate dlg)
        {
            if (dlg == null)
                throw new ArgumentNullException (nameof (dlg));
            return dlg;
        }
    }
}
