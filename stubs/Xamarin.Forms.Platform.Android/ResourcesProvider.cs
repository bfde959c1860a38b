// Stand-in for Xamarin.Forms.Platform.Android's system resources provider: the platform's styles (none here, the app's own apply).
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class ResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() { return new ResourceDictionary(); }
    }
}
