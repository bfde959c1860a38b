/*
 * Computes the haversine great-circle distance between two points given in degrees. Differences
 * and latitudes are converted to radians, and atan2 turns the haversine value a into the central
 * angle.
 */
using System;

namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// Straight-line (great-circle, haversine) distance between two points.
    /// </summary>
    public static class CoordinatesDistanceExtensions
    {
        public static double DistanceTo(this Coordinates baseCoordinates, Coordinates targetCoordinates, UnitOfLength unitOfLength)
        {
            double dLat = (targetCoordinates.Latitude - baseCoordinates.Latitude) * Math.PI / 180;
            double dLon = (targetCoordinates.Longitude - baseCoordinates.Longitude) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(baseCoordinates.Latitude * Math.PI / 180) * Math.Cos(targetCoordinates.Latitude * Math.PI / 180)
                * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // Multiplying by 6371 gives kilometres. For example, one degree of latitude gives
            // about 111.2.
            return 6371.0 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
