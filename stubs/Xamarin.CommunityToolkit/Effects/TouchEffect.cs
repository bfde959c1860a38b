// Stand-in for Xamarin.CommunityToolkit.Effects.TouchEffect (Xamarin.CommunityToolkit): the pages import this namespace and use none of it.
namespace Xamarin.CommunityToolkit.Effects
{
    public static class TouchEffect
    {
    }
}
