// Stand-in for Android.Content.Intent: a request to Android to open a screen (view a file, turn on Bluetooth ...).
namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent() { }
        public Intent(string action) { Action = action; }

        public string Action { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }

        /// <summary>
        /// Joins action, data and type with spaces in this stub, while Android's Intent prints as
        /// "Intent { act=… dat=… typ=… }".
        /// </summary>
        public override string ToString() { return Action + (Data != null ? " " + Data : "") + (Type != null ? " " + Type : ""); }
    }
}
