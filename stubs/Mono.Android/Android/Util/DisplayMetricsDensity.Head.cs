// Stand-in for Android.Util.DisplayMetricsDensity: a screen's dots per inch.
namespace Android.Util
{
    public enum DisplayMetricsDensity
    {
        Medium = 160,
        Xhigh = 320,
        Xxhigh = 480,
    }
}
