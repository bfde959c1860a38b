// Stand-in for CarouselView.FormsPlugin.Abstractions.PositionSelectedEventArgs (CarouselView.FormsPlugin): the position the carousel moved to.
using System;

namespace CarouselView.FormsPlugin.Abstractions
{
    public class PositionSelectedEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }
}
