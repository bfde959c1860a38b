// Stand-in for Android.Runtime.ResourceIdManager: on a phone it copies the app's resource ids into the
// Resource classes of its libraries. Here no library brings resources, so there are no ids to copy.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues ()
        {
        }
    }
}
