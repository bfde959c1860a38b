/*
 * List cell that shows a table name with two record counts separated by " - ", tinted by whether
 * the counts match. The layout is built once in the constructor. `OnBindingContextChanged` fills
 * it from a `Tablo` or a `TabloV16` item, chosen by `AppBase.MikroVersiyonu`.
 */
using Xamarin.Forms;
using Fenvelia.Mikro.Tablolar;
using Fenvelia.Mikro.TablolarV16;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public class VeritabaniKontroluCell : ViewCell
    {
        StackLayout s_butun;
        StackLayout s_govde;
        StackLayout s_sayilar;
        Label l_tabloadi;
        Label l_merkez_kayit_sayisi;
        Label l_orta;
        Label l_offline_kayit_sayisi;
        /// <summary>
        /// Builds a vertical body holding the name label above a horizontal row of the green count,
        /// the separator and the orange count.
        /// </summary>
        public VeritabaniKontroluCell()
        {
            s_butun = new StackLayout() { Spacing = 3, Orientation = StackOrientation.Horizontal, Padding = new Thickness(0), HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true), VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true) };
            s_govde = new StackLayout() { Spacing = 3, Orientation = StackOrientation.Vertical, Padding = new Thickness(5,2), HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true), VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true) };
            s_sayilar = new StackLayout() { Spacing = 0, Orientation = StackOrientation.Horizontal, Padding = new Thickness(0), HorizontalOptions = new LayoutOptions(LayoutAlignment.Start, true), VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true) };
            l_tabloadi = new Label() { TextColor = Color.FromHex("#111111"), FontSize = 16, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Start, Text = "" };
            s_govde.Children.Add(l_tabloadi);


            l_merkez_kayit_sayisi = new Label() { HorizontalOptions = new LayoutOptions(LayoutAlignment.End, false), TextColor = Color.FromHex("#438f00"), FontSize = 12, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center, Text = "" };
            s_sayilar.Children.Add(l_merkez_kayit_sayisi);

            l_orta = new Label() { HorizontalOptions = new LayoutOptions(LayoutAlignment.End, false), TextColor = Color.FromHex("#111111"), FontSize = 12, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center, Text = " - " };
            s_sayilar.Children.Add(l_orta);

            l_offline_kayit_sayisi = new Label() { HorizontalOptions = new LayoutOptions(LayoutAlignment.End, false), TextColor = Color.FromHex("#ff7800"), FontSize = 12, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center, Text = "" };
            s_sayilar.Children.Add(l_offline_kayit_sayisi);

            s_govde.Children.Add(s_sayilar);
            s_butun.Children.Add(s_govde);

            View = s_butun;
        }



        /// <summary>
        /// Both casts are tried, but only the one matching the version branch is used. If the
        /// context is null or of the other type, the method returns early and the labels and colour
        /// keep whatever they held before.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            Tablo item1 = BindingContext as Tablo;
            TabloV16 item16 = BindingContext as TabloV16;

            // A version value above 15, such as 16, reads `TabloV16`. A value of 15 or lower reads
            // `Tablo`.
            if (AppBase.MikroVersiyonu > 15)
            {
                #region Mikro V16
                if (item16 == null)
                    return;

                l_tabloadi.Text = item16.TabloAdi;
                // "N0" prints whole numbers with group separators from the current culture, e.g.
                // 12345 becomes "12,345" under a comma-grouping culture.
                l_merkez_kayit_sayisi.Text = item16.OnlineKayitSayisi.ToString("N0");
                l_offline_kayit_sayisi.Text = item16.OfflineKayitSayisi.ToString("N0");

                // Green when the online and offline counts are equal, red otherwise. With 100 and
                // 98 the body turns red.
                if (item16.OnlineKayitSayisi == item16.OfflineKayitSayisi)
                    s_govde.BackgroundColor = Color.FromRgb(159, 255, 154);    // yeşil
                else
                    s_govde.BackgroundColor = Color.FromRgb(255, 154, 154);

                // Checked after the count test, so a table not marked for update is grey even when
                // its counts match.
                if (!item16.Guncellenecek)
                    s_govde.BackgroundColor = Color.FromRgb(190, 190, 190);    // gri
                #endregion
            }
            else
            {
                #region Mikro V15
                if (item1 == null)
                    return;

                l_tabloadi.Text = item1.TabloAdi;
                l_merkez_kayit_sayisi.Text = item1.OnlineKayitSayisi.ToString("N0");
                l_offline_kayit_sayisi.Text = item1.OfflineKayitSayisi.ToString("N0");

                // Same colour rules as the V16 branch, applied to the older table type.
                if (item1.OnlineKayitSayisi == item1.OfflineKayitSayisi)
                    s_govde.BackgroundColor = Color.FromRgb(159, 255, 154);    // yeşil
                else
                    s_govde.BackgroundColor = Color.FromRgb(255, 154, 154);

                if (!item1.Guncellenecek)
                    s_govde.BackgroundColor = Color.FromRgb(190, 190, 190);    // gri
                #endregion
            }
        }
    }
}
