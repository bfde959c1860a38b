/*
 * Shows the account's authorised contacts in a list under a header, and each row is drawn by a
 * CariYetkililerCell that is given the owning page. InitView only builds the layout and binds
 * nothing. Rows appear when EkranGuncelle runs, and only if the user parameter
 * "HakGormeCariYetkililer" is true. Selecting a row clears the selection at once, so rows never
 * stay highlighted.
 */
using Xamarin.Forms;

using Newtonsoft.Json;

using Fenvelia.Mikro;

using Fenvelia.Mikro.XamarinForms.Gorunumler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Acr.UserDialogs;
using FFImageLoading.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public class CariDetayiYetkililer : ContentView  
    {      
        /// <summary>
        /// Owning page. It supplies the contact list and is passed to every row cell.
        /// </summary>
        CariDetayi _mainpage;
        
        AbsoluteLayout _anayapi;

        ListView list_view;
        
        public CariDetayiYetkililer(CariDetayi mainpage, AbsoluteLayout anayapi)
        {
            _mainpage = mainpage;

            _anayapi = anayapi;

            InitView();
        }
      
        public void InitView()
        {
            ScrollView kategori_scroll = new ScrollView();

            Grid kategori_grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 1,
                Margin = new Thickness(0, 0, 0, 0),
                RowDefinitions = new RowDefinitionCollection(),
                ColumnDefinitions = new ColumnDefinitionCollection()
            };

            kategori_grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });
            kategori_grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            StackLayout l1 = new StackLayout 
            { 
                Padding = new Thickness(0), 
                Margin = new Thickness(0), 
                Spacing = 0, 
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true), 
                VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true), 
                Orientation = StackOrientation.Vertical 
            };

            Label l_vuade_cek_evraklari = new Label
            {
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 20,
                BackgroundColor = Color.FromRgb(180, 135, 90),
                TextColor = Color.FromRgb(240, 230, 220),
                FontAttributes = FontAttributes.Bold,
                Text = AppResource.caridetay_yetkililer
            };
            
            // Row elements are recycled as the list scrolls. A recycled cell is rebound to another
            // contact rather than recreated.
            list_view = new ListView(ListViewCachingStrategy.RecycleElementAndDataTemplate)
            {
                HasUnevenRows = true,
                VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),              
            };

            list_view.ItemSelected += List_view_ItemSelected;

            list_view.ItemTemplate = new DataTemplate(() => { return new CariYetkililerCell(_mainpage); });

            l1.Children.Add(l_vuade_cek_evraklari);
            l1.Children.Add(list_view); 
            l1.Children.Add(kategori_scroll);

            kategori_scroll.Content = kategori_grid;

            this.Content = l1;
        }

        /// <summary>
        /// Setting SelectedItem to null raises ItemSelected again with a null item. That second
        /// call only sets null again, so it does not loop.
        /// </summary>
        private void List_view_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var _list_view = (ListView)sender;

            _list_view.SelectedItem = null;
        }

        /// <summary>
        /// Binds the contacts only when the permission parameter is true. Otherwise ItemsSource is
        /// left as it was: empty unless an earlier call bound it.
        /// </summary>
        public void EkranGuncelle()
        {
            if (AppBase.KullaniciParametreleri._GetParametre("HakGormeCariYetkililer")._GetBoolean)
            {
                list_view.ItemsSource = _mainpage._caridetaybilgileri.cari.CariYetkilileri;
            }
        }
    }
}
