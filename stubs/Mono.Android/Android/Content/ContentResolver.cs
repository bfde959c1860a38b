// Stand-in for Android.Content.ContentResolver: the app's way into the phone's settings provider.
namespace Android.Content
{
    public partial class ContentResolver : Java.Lang.Object
    {
    }
}
