// Stand-in for Xamarin.Forms.Maps.MapType (Xamarin.Forms.Maps).
namespace Xamarin.Forms.Maps
{
    public enum MapType
    {
        Street,
        Satellite,
        Hybrid
    }
}
