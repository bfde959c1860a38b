// Stand-in for Xamarin.CommunityToolkit.ObjectModel.ObservableRangeCollection (Xamarin.CommunityToolkit): the pages import this namespace and use none of it.
using System.Collections.ObjectModel;

namespace Xamarin.CommunityToolkit.ObjectModel
{
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
    }
}
