// Stand-in for the device's location service (Xam.Plugin.Geolocator): answers with CrossGeolocator.Position, and with no fix ends as the real one does at its timeout.
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public class GeolocatorImplementation : IGeolocator
    {
        public double DesiredAccuracy { get; set; } = 100;

        public bool IsGeolocationAvailable => true;

        public bool IsGeolocationEnabled => true;

        public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            var fix = CrossGeolocator.Position;
            if (fix == null)
                return Task.FromCanceled<Position>(new CancellationToken(true));
            return Task.FromResult(new Position(fix.Latitude, fix.Longitude));
        }
    }
}
