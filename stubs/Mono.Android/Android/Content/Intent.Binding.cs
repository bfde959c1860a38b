// Stand-in for Android.Content.Intent, the part the binding uses: a request to start an activity, handed to Java.
namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
    }
}
