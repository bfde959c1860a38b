/*
 * Sets up a page titled "Map" that hosts a horizontal CarouselViewControl with indicators and no
 * arrows. The carousel is created in code and holds a single TestViewGridsiz view, then is added
 * to the XAML layout anayapi. The back button pops the page.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.Stoklar;
using Acr.UserDialogs;
using Xamarin.CommunityToolkit.UI.Views;
using CarouselView.FormsPlugin.Abstractions;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class Test : ContentPage
    {
        CarouselViewControl _cv_controler;
        ObservableCollection<View> MyItemsSource;

        public Test()
        {
            InitializeComponent();

            v_navigasyon.GuncellemeGoster = false;
            v_navigasyon.BaslikText = "Map";
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;

            _cv_controler = new CarouselViewControl();

            _cv_controler.ShowArrows = false;
            _cv_controler.ShowIndicators = true;

            _cv_controler.HorizontalOptions = LayoutOptions.FillAndExpand;
            _cv_controler.VerticalOptions = LayoutOptions.FillAndExpand;

            _cv_controler.Orientation = CarouselViewOrientation.Horizontal;

            // Combined with the full-size bounds below, the carousel fills the layout except for a
            // 60-unit strip at the top.
            _cv_controler.Margin = new Thickness(0, 60, 0, 0);

            // Bounds (0,0,1,1) with AbsoluteLayoutFlags.All are proportional, so the carousel
            // spans the whole AbsoluteLayout.
            AbsoluteLayout.SetLayoutBounds(_cv_controler, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(_cv_controler, AbsoluteLayoutFlags.All);

            // Because this is an ObservableCollection, views added after ItemsSource is set are
            // also shown by the carousel.
            MyItemsSource = new ObservableCollection<View>();

            TestViewGridsiz view_grid_siz = new TestViewGridsiz()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            MyItemsSource.Add(view_grid_siz);

            _cv_controler.ItemsSource = MyItemsSource;

            anayapi.Children.Add(_cv_controler);
        }

        private void Navigasyon_OnGeriClicked()
        {
            Navigation.PopAsync();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Forces a collection after the page leaves the screen, as the other pages here do.
            GC.Collect();
        }
    }
}
