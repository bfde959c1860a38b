// Stand-in for Android.App.Activity, the part the binding uses: wrapping an activity that Java made (BarcodePickerActivity).
using System;
using Android.Runtime;

namespace Android.App
{
    public partial class Activity
    {
        public Activity ()
        {
        }

        protected Activity (IntPtr javaReference, JniHandleOwnership transfer)
        {
            SetHandle (javaReference, transfer);
        }
    }
}
