// Stand-in for CarouselView.FormsPlugin.Abstractions.CarouselViewControl (CarouselView.FormsPlugin): a view over an ItemsSource that shows the item (a view) at Position and tells when Position changes.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public class CarouselViewControl : ContentView
    {
        IEnumerable _itemsSource;
        int _position;

        public event EventHandler<PositionSelectedEventArgs> PositionSelected;

        public bool ShowArrows { get; set; }

        public bool ShowIndicators { get; set; }

        public CarouselViewOrientation Orientation { get; set; }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                if (_itemsSource is INotifyCollectionChanged old)
                    old.CollectionChanged -= ItemsChanged;
                _itemsSource = value;
                if (_itemsSource is INotifyCollectionChanged now)
                    now.CollectionChanged += ItemsChanged;
                ShowCurrent();
            }
        }

        /// <summary>The index of the item on screen; a swipe sets it, and PositionSelected tells the new value.</summary>
        public int Position
        {
            get { return _position; }
            set
            {
                if (_position == value)
                    return;
                _position = value;
                ShowCurrent();
                PositionSelected?.Invoke(this, new PositionSelectedEventArgs { NewValue = value });
            }
        }

        void ItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ShowCurrent();
        }

        void ShowCurrent()
        {
            var items = _itemsSource?.Cast<object>().ToList();
            Content = items != null && _position >= 0 && _position < items.Count ? items[_position] as View : null;
        }
    }
}
