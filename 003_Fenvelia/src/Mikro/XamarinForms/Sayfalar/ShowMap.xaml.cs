/*
 * Shows a list of pins on a full-page map, with a row of three buttons underneath that switch
 * between street, hybrid and satellite views. The constructor builds the map, adds every pin,
 * centres the view on the first pin with a 2 km radius, and stacks the map and the buttons inside
 * the XAML container s_ana. One shared click handler reads each button's CommandParameter to pick
 * the map type. The navigation bar's back action pops the page.
 */
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class ShowMap : ContentPage
    {
        /// <summary>
        /// Created in the constructor and kept in a field so HandleClicked can change its MapType
        /// later.
        /// </summary>
        Map map;
        List<Pin> _pinler;

        /// <summary>
        /// The list needs at least one pin, because the view is centred on pinler[0]; an empty list
        /// throws at that point.
        /// </summary>
        public ShowMap(List<Pin> pinler)
        {
            _pinler = pinler;
            InitializeComponent();

            v_navigasyon.GuncellemeGoster = false;
            v_navigasyon.BaslikText = "Map";
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;

            map = new Map
            {
                IsShowingUser = true,
                MapType = MapType.Hybrid,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            foreach (Pin pin in _pinler)
            {
                map.Pins.Add(pin);
            }

            // Centres on the first pin only, with a 2 km radius; pins outside that circle are not
            // in the initial view.
            map.MoveToRegion(MapSpan.FromCenterAndRadius(_pinler[0].Position, Distance.FromKilometers(2.0)));


            // Create the buttons
            var streetButton = new Button
            {
                Text = "Harita",
                CommandParameter = "1"
            };
            var hybridButton = new Button
            {
                Text = "Karışık",
                CommandParameter = "2"
            };
            var satelliteButton = new Button
            {
                Text = "Uydu",
                CommandParameter = "3"
            };

            // Attach the event handler so we know when one has been clicked
            streetButton.Clicked += HandleClicked;
            hybridButton.Clicked += HandleClicked;
            satelliteButton.Clicked += HandleClicked;

            // Create a stack layout for our buttons
            var stack = new StackLayout
            {
                Spacing = 30,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Fill,
                Orientation = StackOrientation.Horizontal
            };
            stack.Children.Add(streetButton);
            stack.Children.Add(hybridButton);
            stack.Children.Add(satelliteButton);

            var layout = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            layout.Children.Add(map);
            layout.Children.Add(stack);

            s_ana.Children.Add(layout);
        }

        /// <summary>
        /// The buttons carry "1", "2" or "3" as CommandParameter, which map to Street, Hybrid and
        /// Satellite. Any other value falls through the switch and leaves the map type unchanged.
        /// The map starts in Hybrid, which matches the "2" button.
        /// </summary>
        void HandleClicked(object sender, EventArgs e)
        {
            var b = sender as Button;

            string Value = (string)b.CommandParameter;

            switch (Value)
            {
                case "1":
                    this.map.MapType = MapType.Street;
                    break;

                case "2":
                    this.map.MapType = MapType.Hybrid;
                    break;

                case "3":
                    this.map.MapType = MapType.Satellite;
                    break;
            }
        }
        private void Navigasyon_OnGeriClicked()
        {
            this.Navigation.PopAsync();
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Forces a garbage collection whenever the page leaves the screen.
            GC.Collect();
        }
    }
}
