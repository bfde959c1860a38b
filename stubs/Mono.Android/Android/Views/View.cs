// Stand-in for Android.Views.View: a thing on the screen (android.view.View).
using System;
using Android.Runtime;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        /// <summary>
        /// Ignores the context; on Android this builds the Java view from it.
        /// </summary>
        public View (Android.Content.Context context) { }
        protected View (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        [Register ("android/view/View$OnClickListener", "", "Android.Views.View/IOnClickListenerInvoker")]
        public partial interface IOnClickListener : IJavaObject
        {
            void OnClick (View v);
        }
    }
}
