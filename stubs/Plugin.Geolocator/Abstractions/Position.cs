// Stand-in for Plugin.Geolocator.Abstractions.Position (Xam.Plugin.Geolocator): a fix in degrees.
namespace Plugin.Geolocator.Abstractions
{
    /// <summary>
    /// Keeps only latitude and longitude; the plugin's Position has more.
    /// </summary>
    public class Position
    {
        public Position()
        {
        }

        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
