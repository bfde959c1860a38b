// Stand-in for Android.Runtime.ResourceIdManager: fixes up the resource ids of an app's Resource designer when it loads. Here no resources are packed, so no id moves.
namespace Android.Runtime
{
    public static partial class ResourceIdManager
    {
        public static bool IdValuesUpdated { get; private set; }

        public static void UpdateIdValues()
        {
            IdValuesUpdated = true;
        }
    }
}
