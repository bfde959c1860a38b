// Stand-in for Android.Content.ActivityFlags: how an intent's screen is opened.
namespace Android.Content
{
    [System.Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1,
        NewTask = 268435456,
    }
}
