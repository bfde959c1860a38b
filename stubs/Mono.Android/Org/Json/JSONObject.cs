// Stand-in for Org.Json.JSONObject: org.json.JSONObject, JSON handed to Java (ScanCaseSettings.CreateWithJson).
using System;
using Android.Runtime;

namespace Org.Json
{
    public partial class JSONObject : Java.Lang.Object
    {
        protected JSONObject (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
