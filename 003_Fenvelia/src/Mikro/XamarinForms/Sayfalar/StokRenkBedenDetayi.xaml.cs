/*
 * Builds a page that shows the quantities of one stock item in one warehouse, broken down by color
 * and size, as a two-column list of labels. The constructor loads the item's size and color
 * definitions and all of its color/size records for the warehouse from StokSqlite. For each record
 * that passes the color and size filter it adds one row, alternating between two background
 * shades, then wraps the grid in a ScrollView and appends it to s_ana. The toolbar back and the
 * hardware back both leave through Kapat, but the hardware back first closes an open Popup
 * instead.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Acr.UserDialogs;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class StokRenkBedenDetayi : ContentPage
    {
        /// <summary>
        /// While this is non-null, the hardware back button hides the popup instead of leaving the
        /// page. Popup_OnCancel disposes it and clears it.
        /// </summary>
        public PopupGorunumBase Popup;
        /// <summary>
        /// Holds the last width passed to OnSizeAllocated; together with height it is only written
        /// there.
        /// </summary>
        private double width = 0;
        private double height = 0;


        /// <summary>
        /// A renk_pntr or beden_pntr of 0 turns off filtering on that value. Any other value keeps
        /// only records whose color or size number matches it.
        /// </summary>
        public StokRenkBedenDetayi(Stok stok, int depo_no, int renk_pntr, int beden_pntr)
        {
            InitializeComponent();

            v_navigasyon.GuncellemeGoster = false;
            v_navigasyon.BaslikText = "Renk/Beden detayı";
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;

            //HEADER
            ScrollView grid_kapsayici = new ScrollView();

            Grid grid = new Grid()
            {
                ColumnSpacing = 0,
                RowSpacing = 1,
                Margin = new Thickness(0, 0, 0, 0),
                RowDefinitions = new RowDefinitionCollection(),
                ColumnDefinitions = new ColumnDefinitionCollection{
                                     new ColumnDefinition{Width = new GridLength(120, GridUnitType.Absolute)},
                                     new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star) },
                                    }
            };

            // grid_index is the next free row and moves only when a record is shown, so rows stay
            // contiguous even when records are skipped. c_2 picks the shade for the current row.
            int grid_index = 0;
            bool c_2 = false;

            //@Başlık
            GridLength header_height = new GridLength(50, GridUnitType.Absolute);
            TextAlignment header_h = TextAlignment.End; TextAlignment header_v = TextAlignment.Center;
            double header_f = 14;
            Thickness marginStackHeader = new Thickness(0, 0, 0, 0);
            FontAttributes header_t = FontAttributes.Italic;

            Color header_c = Color.FromHex("#101010");
            Color header_b = Color.FromHex("#F0F0F0");

            Color header_c2 = Color.FromHex("#101010");
            Color header_b2 = Color.FromHex("#E9E9E9");

            //@Value
            TextAlignment h3_h1 = TextAlignment.Start; TextAlignment h3_v1 = TextAlignment.Center;

            double h3_f = 14;
            Thickness marginStackValue = new Thickness(0, 0, 0, 0);
            FontAttributes h3_t = FontAttributes.Bold;

            Color h3_c = Color.FromHex("#005d8d");
            Color h3_b = Color.FromHex("#F0F0F0");

            Color h3_c2 = Color.FromHex("#005d8d");
            Color h3_b2 = Color.FromHex("#E9E9E9");


            // Color and size names for the rows are resolved against these definitions, which are
            // looked up from the item's own size and color codes.
            Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI bedenTanimlari = StokSqlite.GetStokBedenTanimi(stok.sto_beden_kodu);
            Stoklar.StokRenkleri.STOK_RENK_TANIMLARI renkTanimlari = StokSqlite.GetStokRenkTanimi(stok.sto_renk_kodu);
            foreach (var hareket in StokSqlite.GetStokRenkBedenDepoDurumuHepsi(stok.sto_kod, depo_no))
            {
                // Example: renk_pntr=3 and beden_pntr=0 lists every size of color 3, while 0 and 0
                // lists every record in the warehouse.
                if ((renk_pntr == hareket.GetRenkNo() || renk_pntr == 0) && (beden_pntr == hareket.GetBedenNo() || beden_pntr == 0))
                {
                    // Each shown record adds one 50-unit row before its two labels are placed at
                    // grid_index.
                    grid.RowDefinitions.Add(new RowDefinition() { Height = header_height });

                    string beden_adi = hareket.GetBedenAdi(bedenTanimlari);
                    string renk_adi = hareket.GetRenkAdi(renkTanimlari);

                    // The label reads "color name, space, size name, colon" and is right-aligned
                    // against the value column. InputTransparent lets touches pass through it.
                    Label header = new Label() { InputTransparent = true, Margin = marginStackHeader, Text = renk_adi + " " + beden_adi + " : ", HorizontalTextAlignment = header_h, VerticalTextAlignment = header_v, FontSize = header_f, FontAttributes = header_t };
                    if (c_2)
                    {
                        header.TextColor = header_c2;
                        header.BackgroundColor = header_b2;
                    }
                    else
                    {
                        header.TextColor = header_c;
                        header.BackgroundColor = header_b;
                    }

                    Grid.SetRow(header, grid_index);
                    Grid.SetColumn(header, 0);

                    grid.Children.Add(header);

                    Label value_1 = new Label()
                    {
                        Margin = marginStackValue,
                        HorizontalTextAlignment = h3_h1,
                        VerticalTextAlignment = h3_v1,
                        FontSize = h3_f,
                        FontAttributes = h3_t,
                        Text = Math.Round(hareket.BdnHar_HarGor, 2).ToString()
                    };
                    if (c_2)
                    {
                        value_1.TextColor = h3_c2;
                        value_1.BackgroundColor = h3_b2;
                    }
                    else
                    {
                        value_1.TextColor = h3_c;
                        value_1.BackgroundColor = h3_b;
                    }

                    Grid.SetRow(value_1, grid_index);
                    Grid.SetColumn(value_1, 1);

                    grid.Children.Add(value_1);

                    // Toggling after each shown row gives the first row #F0F0F0, the second
                    // #E9E9E9, and so on.
                    if (c_2) { c_2 = false; } else { c_2 = true; }
                    grid_index++;
                }
            }

            // The ScrollView lets a long list scroll inside s_ana, which is declared in the XAML.
            grid_kapsayici.Content = grid;
            s_ana.Children.Add(grid_kapsayici);
        }

        #region Navigasyon ve Event Yönetimi...

        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        /// <summary>
        /// Always returns true, so the platform's own back handling never runs. If _Hide returns
        /// false, Popup is kept and the page stays open.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (Popup == null)
                Kapat();
            else
                //Eğer popup açıksa onu kapatsın
                if (Popup._Hide())
                    Popup = null;
            return true;
        }

        private void Kapat()
        {
            CikisYap();
        }

        private void CikisYap()
        {
            // PopAsync is not awaited, so GC.Collect runs while the pop animation may still be in
            // progress.
            Navigation.PopAsync();
            GC.Collect();
        }

        /// <summary>
        /// Safe to call when no popup is open; Popup is cleared either way.
        /// </summary>
        public void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();
            Popup = null;
            GC.Collect();
        }

        public void HataGoster(string baslik, string text)
        {
            // Hides any loading indicator first so the alert is not covered by it. The button text
            // comes from AppResource.
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
        #endregion

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);  //Must be called

            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            GC.Collect();
        }
    }
}
