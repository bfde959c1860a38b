// Stand-in for Xamarin.Essentials.DeviceDisplay (Android): the phone's screen, from its display metrics.
namespace Xamarin.Essentials
{
    public static partial class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo
        {
            get
            {
                var metrics = Platform.AppContext.Resources.DisplayMetrics;
                return new DisplayInfo(metrics.WidthPixels, metrics.HeightPixels, metrics.Density);
            }
        }
    }
}
