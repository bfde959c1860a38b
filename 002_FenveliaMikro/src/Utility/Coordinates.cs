namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// A point on the earth in degrees, as the customer addresses (adr_gps_enlem, adr_gps_boylam) and
    /// the visits store it.
    /// </summary>
    public class Coordinates
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public Coordinates(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }
    }
}
