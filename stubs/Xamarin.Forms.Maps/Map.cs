// Stand-in for Xamarin.Forms.Maps.Map (Xamarin.Forms.Maps): a map view that keeps its pins, its map type and the region it was moved to; it draws no tiles.
using System.Collections.Generic;

namespace Xamarin.Forms.Maps
{
    public class Map : View
    {
        public IList<Pin> Pins { get; } = new List<Pin>();

        public bool IsShowingUser { get; set; }

        public MapType MapType { get; set; }

        /// <summary>The region on screen: the one given to MoveToRegion last.</summary>
        public MapSpan VisibleRegion { get; private set; }

        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan;
        }
    }
}
