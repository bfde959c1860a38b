// Stand-in for CarouselView.FormsPlugin.Abstractions.CarouselViewOrientation (CarouselView.FormsPlugin).
namespace CarouselView.FormsPlugin.Abstractions
{
    public enum CarouselViewOrientation
    {
        Horizontal,
        Vertical
    }
}
