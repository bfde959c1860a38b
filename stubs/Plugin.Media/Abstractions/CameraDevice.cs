// Stand-in for Plugin.Media.Abstractions.CameraDevice (Xam.Plugin.Media).
namespace Plugin.Media.Abstractions
{
    public enum CameraDevice
    {
        Rear,
        Front
    }
}
