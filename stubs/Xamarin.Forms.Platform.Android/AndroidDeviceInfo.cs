// Stand-in for Xamarin.Forms.Platform.Android's device info: the phone's screen size and scale.
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal class AndroidDeviceInfo : DeviceInfo
    {
        readonly global::Android.Util.DisplayMetrics metrics;

        public AndroidDeviceInfo(global::Android.Content.Context context)
        {
            metrics = context.Resources.DisplayMetrics;
            // Orientation is fixed at Portrait in this stub; the real device info follows
            // rotation.
            CurrentOrientation = DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize => new Size(metrics.WidthPixels, metrics.HeightPixels);
        public override Size ScaledScreenSize => new Size(metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);
        public override double ScalingFactor => metrics.Density;
    }
}
