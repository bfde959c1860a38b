// Stand-in for Xamarin.Forms.Maps.Pin (Xamarin.Forms.Maps): a marked place on a map.
namespace Xamarin.Forms.Maps
{
    public class Pin
    {
        public PinType Type { get; set; }

        public Position Position { get; set; }

        public string Label { get; set; }

        public string Address { get; set; }
    }
}
