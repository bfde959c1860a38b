// Stand-in for Xamarin.Forms.Maps.Position (Xamarin.Forms.Maps): a point in degrees, latitude held within -90..90 and longitude within -180..180.
using System;

namespace Xamarin.Forms.Maps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = Math.Min(Math.Max(latitude, -90.0), 90.0);
            Longitude = Math.Min(Math.Max(longitude, -180.0), 180.0);
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }
}
