// Stand-in for Android.App.Application: Application.Context is the running app's context.
namespace Android.App
{
    public partial class Application : Android.Content.ContextWrapper
    {
        public static Android.Content.Context Context { get; set; }
    }
}
