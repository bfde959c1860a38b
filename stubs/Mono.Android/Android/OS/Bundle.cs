// Stand-in for Android.OS.Bundle: the saved state handed to OnCreate.
namespace Android.OS
{
    public sealed partial class Bundle : Java.Lang.Object
    {
    }
}
