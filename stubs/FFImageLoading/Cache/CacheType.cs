// Stand-in for FFImageLoading.Cache.CacheType (Xamarin.FFImageLoading): the pages import this namespace and use none of it.
namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All,
        None
    }
}
