/*
 * Shows the addresses of the main page's current account inside a view that has a header label.
 * The constructor builds the fixed layout once through InitView. EkranGuncelle then refills the
 * shared al_butun container each time it runs. It therefore relies on InitView having run first,
 * which the constructor guarantees.
 */
using System.Linq;
using Xamarin.Forms;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.CariHesaplar.CariAdresleri;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public class CariDetayiAdresler : ContentView
    {


        /// <summary>
        /// Owning page; EkranGuncelle reads its _caridetaybilgileri.cari to choose whose addresses
        /// are listed.
        /// </summary>
        CariDetayi _mainpage;
        AbsoluteLayout _anayapi;
        /// <summary>
        /// Container that EkranGuncelle refills; it is created in InitView, so calling
        /// EkranGuncelle before InitView would hit a null field.
        /// </summary>
        AbsoluteLayout al_butun;
        public CariDetayiAdresler(CariDetayi mainpage, AbsoluteLayout anayapi)
        {
            _mainpage = mainpage;
            _anayapi = anayapi;
            InitView();
        }
        public void InitView()
        {

            al_butun = new AbsoluteLayout
            {
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, false),
                VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                BackgroundColor = Color.Transparent,
                Padding = new Thickness(0),
                Margin = new Thickness(0)
            };

            // Proportional bounds (0,0,1,1) together with the All flag mean the full width and
            // height of an AbsoluteLayout parent.
            AbsoluteLayout.SetLayoutBounds(al_butun, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(al_butun, AbsoluteLayoutFlags.All);

            var butunanayapi = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Spacing = 0,
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    new Label
                    {
                        // Fill with expansion stretches the header band across the whole width.
                        HorizontalOptions =new LayoutOptions(LayoutAlignment.Fill, true),
                        HorizontalTextAlignment=TextAlignment.Center,
                        FontSize=20,
                        BackgroundColor=Color.FromRgb(180,135,90),
                        TextColor=Color.FromRgb(240,230,220),
                        FontAttributes=FontAttributes.Bold,
                        Text=AppResource.caridetay_adresler
                    },
                    al_butun
                }
            };

            this.Content = butunanayapi;


        }

        public void EkranGuncelle()
        {
            // Clearing first makes repeated calls replace the earlier header and address view
            // instead of stacking new ones under them.
            al_butun.Children.Clear();

            var lblCariBilgiAdres = new Label
            {
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 20,
                BackgroundColor = Color.FromRgb(180, 135, 90),
                TextColor = Color.FromRgb(240, 230, 220),
                FontAttributes = FontAttributes.Bold,
                Text = AppResource.caridetay_adresler
            };

            al_butun.Children.Add(lblCariBilgiAdres);



            // Selection is single-item, and both percentage settings are 100.
            CariAdresSecimiSettings caradressettings = new CariAdresSecimiSettings() { MultiSelect = false, GenislikYuzdesi = 100, YukseklikYuzdesi = 100 };
            // The view receives al_butun as its container and the current account; Show is called
            // only after construction.
            CariAdresSecimi carikart = new CariAdresSecimi(_mainpage, al_butun, false, caradressettings, _mainpage._caridetaybilgileri.cari);
            carikart.Show();

        }
    }
}
