using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// An ObservableCollection that can also tell its list view that one item changed in place
    /// (a selection tick, a quantity), so the row is drawn again without rebuilding the list.
    /// </summary>
    public class CustomObservableCollection<T> : ObservableCollection<T>
    {
        public void ReportItemChange(T item)
        {
            int index = IndexOf(item);
            if (index < 0)
                return;
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, item, index));
        }
    }
}
