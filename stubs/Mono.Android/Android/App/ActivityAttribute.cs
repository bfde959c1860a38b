// Stand-in for Android.App.ActivityAttribute: marks the activity Android starts (MainLauncher).
namespace Android.App
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : System.Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }
}
