// Stand-in for Plugin.Geolocator.CrossGeolocator (Xam.Plugin.Geolocator): the device's location; its fix is the position that the host or a test sets in Position.
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new GeolocatorImplementation();

        /// <summary>Where the device is; null means it gets no fix.</summary>
        public static Position Position { get; set; }
    }
}
