// Stand-in for Java.Lang.IRunnable: java.lang.Runnable, a callback that Java runs.
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
    public partial interface IRunnable : IJavaObject
    {
        void Run ();
    }
}
