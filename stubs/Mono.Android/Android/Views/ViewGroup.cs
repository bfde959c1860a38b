// Stand-in for Android.Views.ViewGroup: a view that holds other views (android.view.ViewGroup).
using System;
using Android.Runtime;

namespace Android.Views
{
    public abstract partial class ViewGroup : View
    {
        protected ViewGroup (Android.Content.Context context) : base (context) { }
        protected ViewGroup (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
