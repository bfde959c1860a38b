// Stand-in for Android.App.Activity: Android creates it and calls OnCreate; here the host does.
namespace Android.App
{
    public partial class Activity : Android.Content.ContextWrapper
    {
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }
    }
}
