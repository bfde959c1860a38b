// Stand-in for Xamarin.Forms.Maps.Distance (Xamarin.Forms.Maps): a length in metres.
namespace Xamarin.Forms.Maps
{
    public struct Distance
    {
        public Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }

        public static Distance FromKilometers(double kilometers)
        {
            return new Distance(kilometers * 1000.0);
        }
    }
}
