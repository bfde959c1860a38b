// Stand-in for Xamarin.Forms.Maps.MapSpan (Xamarin.Forms.Maps): a region of the map, a centre and a radius around it.
namespace Xamarin.Forms.Maps
{
    public sealed class MapSpan
    {
        MapSpan(Position center, Distance radius)
        {
            Center = center;
            Radius = radius;
        }

        public Position Center { get; }

        public Distance Radius { get; }

        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            return new MapSpan(center, radius);
        }
    }
}
