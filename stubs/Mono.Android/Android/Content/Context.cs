// Stand-in for Android.Content.Context: the app's environment on a phone.
namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
    }

    public partial class ContextWrapper : Context
    {
    }
}
