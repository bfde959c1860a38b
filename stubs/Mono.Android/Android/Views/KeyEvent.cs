// Stand-in for Android.Views.KeyEvent: a key press (android.view.KeyEvent), as the volume keys send to the picker.
using System;
using Android.Runtime;

namespace Android.Views
{
    public partial class KeyEvent : Java.Lang.Object
    {
        protected KeyEvent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
