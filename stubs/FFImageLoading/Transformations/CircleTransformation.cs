// Stand-in for FFImageLoading.Transformations.CircleTransformation (Xamarin.FFImageLoading.Transformations): the pages import this namespace and use none of it.
namespace FFImageLoading.Transformations
{
    public class CircleTransformation
    {
    }
}
