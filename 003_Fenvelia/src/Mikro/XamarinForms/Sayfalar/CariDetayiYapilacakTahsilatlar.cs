/*
 * Shows the account's pending collection documents as a tappable list under a summary grid, so the
 * user can pick documents and see figures for the picked ones. Tapping a row, select-all and
 * clear-selection all write SeciliMi on the items of
 * _mainpage._caridetaybilgileri.yapilacak_tahsilatlar, and then each calls EkranGuncelle. That
 * list is shared with the owning page. EkranGuncelle rebinds the list and recomputes three labels
 * from the selected items: the summed amount, an amount-weighted average due date and an
 * amount-weighted average document date. The constructor builds the view and computes the labels
 * at once, so the owning page's list must already exist when this view is created.
 */
using System;
using Xamarin.Forms;

using Newtonsoft.Json;

using Fenvelia.Mikro;

using Fenvelia.Mikro.XamarinForms.Gorunumler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar;
using Acr.UserDialogs;
using FFImageLoading.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public class CariDetayiYapilacakTahsilatlar : ContentView  
    {      
        /// <summary>
        /// Owning page. Its _caridetaybilgileri.yapilacak_tahsilatlar list is both the ListView
        /// source and the store of each item's selection flag.
        /// </summary>
        CariDetayi _mainpage;
        
        AbsoluteLayout _anayapi;

        /// <summary>
        /// Value labels in column 1 of the summary grid. InitView creates them and EkranGuncelle
        /// rewrites their text on every refresh.
        /// </summary>
        Label l_toplam_meblag;
        Label l_ortalama_vade;
        Label l_ortalama_evrak_tarihi;

        Button b_tumunu_sec;
        Button b_secimi_kaldir;

        /// <summary>
        /// Bound to the owning page's list, so a tapped row's ItemIndex is also an index into that
        /// list.
        /// </summary>
        ListView lv_yapilacak_tahsilatlar;
        
        /// <summary>
        /// Stores the references before InitView runs, because InitView ends in EkranGuncelle,
        /// which reads _mainpage's detail data and calls Count on the pending list, so that list
        /// must not be null here.
        /// </summary>
        public CariDetayiYapilacakTahsilatlar(CariDetayi mainpage, AbsoluteLayout anayapi)
        {
            _mainpage = mainpage;

            _anayapi = anayapi;

            InitView();
        }
      
        public void InitView()
        {
            // Outer vertical stack that holds, top to bottom, the header, the summary grid and the
            // list, which fills the remaining height.
            StackLayout l1 = new StackLayout 
            { 
                VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true), 
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true), 
                Orientation = StackOrientation.Vertical 
            };

            // Uneven rows let each cell size itself to its own content instead of a fixed row
            // height.
            lv_yapilacak_tahsilatlar = new ListView
            {
                HasUnevenRows = true,
                VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true)
            };

            lv_yapilacak_tahsilatlar.ItemTapped += Lv_yapilacak_tahsilatlar_ItemTapped;

            // The template factory creates a new CariDetayiYapilacakTahsilatlarCell for each row
            // the ListView asks for.
            lv_yapilacak_tahsilatlar.ItemTemplate = new DataTemplate(() => { return new CariDetayiYapilacakTahsilatlarCell(); });
     
                Label l_yeni_evraklar = new Label
                {
                    HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 20,
                    BackgroundColor = Color.FromRgb(180, 135, 90),
                    TextColor = Color.FromRgb(240, 230, 220),
                    FontAttributes = FontAttributes.Bold,
                    Text = AppResource.caridetay_yapilacak_tahsilatlar
                };

                // Summary grid with a fixed 180-unit caption column on the left and a star column
                // that takes the remaining width for the values.
                Grid grid_evrak_bilgi = new Grid
                {
                    ColumnSpacing = 0,
                    RowSpacing = 1,
                    Margin = new Thickness(0, 0, 0, 0),
                    RowDefinitions = new RowDefinitionCollection(),
                    ColumnDefinitions = new ColumnDefinitionCollection()
                };

                double fontsize_cell = 14;

                grid_evrak_bilgi.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(180, GridUnitType.Absolute) });
                grid_evrak_bilgi.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                int row_sayaci = 0;
                // Flips after every row so captions and values alternate between the plain and the
                // _row colour sets. It starts false, so rows 0 and 2 use the plain sets and row 1
                // uses the _row sets.
                bool row_color = false;

                // Same 25-unit height as _row_height. Row 0 uses that one, rows 1 and 2 use this
                // one, and the button row doubles it.
                GridLength row_height = new GridLength(25, GridUnitType.Absolute);

                LayoutOptions _layout_option_expand = new LayoutOptions(LayoutAlignment.Fill, true);
                GridLength _row_height = new GridLength(25, GridUnitType.Absolute);

                TextAlignment _valignment = TextAlignment.Center;
                TextAlignment _halignment_start = TextAlignment.Start;
                TextAlignment _halignment_end = TextAlignment.End;

                Thickness _controlMargin = new Thickness(0, 0, 0, 0);

                Color _color_cell_header = Color.FromHex("#101010");
                Color _background_cell_header = Color.FromHex("#F0F0F0");
                Color _color_cell_header_row = Color.FromHex("#101010");
                Color _background_cell_row = Color.FromHex("#E9E9E9");

                Thickness _notes_marging = new Thickness(0, 0, 0, 0);

                Color _rowcolor2_notes_text = Color.FromHex("#005d8d");
                Color _rowcolor2_notes_background = Color.FromHex("#F0F0F0");
                Color _rowcolor2_notes_text_row = Color.FromHex("#005d8d");
                Color _rowcolor2_notes_background_row = Color.FromHex("#E9E9E9");

                grid_evrak_bilgi.RowDefinitions.Add(new RowDefinition { Height = _row_height });

                    // Captions ignore input and are right-aligned so they sit against their values
                    // in column 1. The same caption/value/colour pattern repeats for each summary
                    // row below.
                    Label l_genel_toplam_meblag_text = new Label
                {
                    InputTransparent = true, 
                    Margin = _controlMargin, 
                    Text = AppResource.genel_toplam_meblag + " : ", 
                    HorizontalTextAlignment = _halignment_end, 
                    VerticalTextAlignment = _valignment, 
                    FontSize = fontsize_cell, 
                    FontAttributes = FontAttributes.Italic
                };

                if (row_color) { l_genel_toplam_meblag_text.TextColor = _color_cell_header_row; l_genel_toplam_meblag_text.BackgroundColor = _background_cell_row; }
                else { l_genel_toplam_meblag_text.TextColor = _color_cell_header; l_genel_toplam_meblag_text.BackgroundColor = _background_cell_header; }

                Grid.SetRow(l_genel_toplam_meblag_text, row_sayaci); Grid.SetColumn(l_genel_toplam_meblag_text, 0); grid_evrak_bilgi.Children.Add(l_genel_toplam_meblag_text); 

                l_toplam_meblag = new Label
                {
                    Margin = _notes_marging,
                    HorizontalTextAlignment = _halignment_start,
                    VerticalTextAlignment = _valignment,
                    FontSize = fontsize_cell,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = _layout_option_expand,
                    VerticalOptions = _layout_option_expand
                };

                if (row_color) { l_toplam_meblag.TextColor = _rowcolor2_notes_text_row; l_toplam_meblag.BackgroundColor = _rowcolor2_notes_background_row; }
                else { l_toplam_meblag.TextColor = _rowcolor2_notes_text; l_toplam_meblag.BackgroundColor = _rowcolor2_notes_background; }

                Grid.SetRow(l_toplam_meblag, row_sayaci); Grid.SetColumn(l_toplam_meblag, 1); grid_evrak_bilgi.Children.Add(l_toplam_meblag); 
                
                // Advances the stripe colour and the row counter; the next row's definitions and
                // SetRow calls rely on both.
                if (row_color) { row_color = false; } else { row_color = true; }
            row_sayaci += 1;

            grid_evrak_bilgi.RowDefinitions.Add(new RowDefinition { Height = row_height });

                    Label l_genel_ortalama_vade_text = new Label
                {
                    InputTransparent = true,
                    Margin = _controlMargin,
                    Text = AppResource.genel_ortalama_vade + " : ",
                    HorizontalTextAlignment = _halignment_end,  
                     VerticalTextAlignment = _valignment, 
                     FontSize = fontsize_cell,
                    FontAttributes = FontAttributes.Italic
                };

                if (row_color) { l_genel_ortalama_vade_text.TextColor = _color_cell_header_row; l_genel_ortalama_vade_text.BackgroundColor = _background_cell_row; }
                else { l_genel_ortalama_vade_text.TextColor = _color_cell_header; l_genel_ortalama_vade_text.BackgroundColor = _background_cell_header; }

                Grid.SetRow(l_genel_ortalama_vade_text, row_sayaci); Grid.SetColumn(l_genel_ortalama_vade_text, 0); grid_evrak_bilgi.Children.Add(l_genel_ortalama_vade_text);

                l_ortalama_vade = new Label
                {
                    Margin = _notes_marging,
                    HorizontalTextAlignment = _halignment_start,
                    VerticalTextAlignment = _valignment,
                    FontSize = fontsize_cell,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = _layout_option_expand,
                    VerticalOptions = _layout_option_expand
                };

                if (row_color) { l_ortalama_vade.TextColor = _rowcolor2_notes_text_row; l_ortalama_vade.BackgroundColor = _rowcolor2_notes_background_row; }
                else { l_ortalama_vade.TextColor = _rowcolor2_notes_text; l_ortalama_vade.BackgroundColor = _rowcolor2_notes_background; }

                Grid.SetRow(l_ortalama_vade, row_sayaci); Grid.SetColumn(l_ortalama_vade, 1); grid_evrak_bilgi.Children.Add(l_ortalama_vade);
                
                if (row_color) { row_color = false; } else { row_color = true; }
            row_sayaci += 1;

            grid_evrak_bilgi.RowDefinitions.Add(new RowDefinition { Height = row_height });

                    Label l_genel_ortalama_evrak_tarihi_text = new Label
                {
                    InputTransparent = true,
                    Margin = _controlMargin,
                    Text = AppResource.genel_ortalama_evrak_tarihi + " : ",
                    HorizontalTextAlignment = _halignment_end,
                    VerticalTextAlignment = _valignment, 
                    FontSize = fontsize_cell,
                    FontAttributes = FontAttributes.Italic
                };

                if (row_color) { l_genel_ortalama_evrak_tarihi_text.TextColor = _color_cell_header_row; l_genel_ortalama_evrak_tarihi_text.BackgroundColor = _background_cell_row; }
                else { l_genel_ortalama_evrak_tarihi_text.TextColor = _color_cell_header; l_genel_ortalama_evrak_tarihi_text.BackgroundColor = _background_cell_header; }

                Grid.SetRow(l_genel_ortalama_evrak_tarihi_text, row_sayaci); Grid.SetColumn(l_genel_ortalama_evrak_tarihi_text, 0); grid_evrak_bilgi.Children.Add(l_genel_ortalama_evrak_tarihi_text);

                l_ortalama_evrak_tarihi = new Label
                {
                    Margin = _notes_marging,
                    HorizontalTextAlignment = _halignment_start,
                    VerticalTextAlignment = _valignment,
                    FontSize = fontsize_cell,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = _layout_option_expand,
                    VerticalOptions = _layout_option_expand
                };

                if (row_color) { l_ortalama_evrak_tarihi.TextColor = _rowcolor2_notes_text_row; l_ortalama_evrak_tarihi.BackgroundColor = _rowcolor2_notes_background_row; }
                else { l_ortalama_evrak_tarihi.TextColor = _rowcolor2_notes_text; l_ortalama_evrak_tarihi.BackgroundColor = _rowcolor2_notes_background; }

                Grid.SetRow(l_ortalama_evrak_tarihi, row_sayaci); Grid.SetColumn(l_ortalama_evrak_tarihi, 1); grid_evrak_bilgi.Children.Add(l_ortalama_evrak_tarihi); 
                
                if (row_color) { row_color = false; } else { row_color = true; }
            row_sayaci += 1;

            // The last row is twice the 25-unit height (50 units) to fit the two buttons.
            grid_evrak_bilgi.RowDefinitions.Add(new RowDefinition { Height = new GridLength((row_height.Value * 2), GridUnitType.Absolute) });
                
            StackLayout l4 = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(3, 1),
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Start, true)
            };

            b_tumunu_sec = new Button
            {
                Text = AppResource.genel_tumunu_sec,
                Margin = new Thickness(5, 0, 5, 0)
            };
            b_tumunu_sec.Clicked += B_tumunu_sec_Clicked;
            // Looks up the shared button style by key in the application resources. The resource
            // dictionary indexer throws if that key is absent.
            b_tumunu_sec.Style = Application.Current.Resources["buttonStyle"] as Style;
            l4.Children.Add(b_tumunu_sec);

            b_secimi_kaldir = new Button
            {
                Text = AppResource.genel_secimi_kaldir,
                Margin = new Thickness(5, 0, 5, 0)
            };
            b_secimi_kaldir.Clicked += B_secimi_kaldir_Clicked;
            b_secimi_kaldir.Style = Application.Current.Resources["buttonStyle"] as Style;
            l4.Children.Add(b_secimi_kaldir);

            // The button strip spans both columns of the final row.
            Grid.SetRow(l4, row_sayaci); Grid.SetColumn(l4, 0); Grid.SetColumnSpan(l4, 2); grid_evrak_bilgi.Children.Add(l4);

            if (row_color) { row_color = false; } else { row_color = true; }
            row_sayaci += 1;
            
            l1.Children.Add(l_yeni_evraklar);
            l1.Children.Add(grid_evrak_bilgi);
            l1.Children.Add(lv_yapilacak_tahsilatlar);

            this.Content = l1;

            // First computation of the labels, using whatever selection flags the items already
            // carry.
            EkranGuncelle();
        }

        #region Evraklar        
        /// <summary>
        /// Toggles the tapped item's SeciliMi by its index and recomputes. The index is valid only
        /// because ItemsSource is this same list.
        /// </summary>
        private void Lv_yapilacak_tahsilatlar_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (_mainpage._caridetaybilgileri.yapilacak_tahsilatlar[e.ItemIndex].SeciliMi)
            { _mainpage._caridetaybilgileri.yapilacak_tahsilatlar[e.ItemIndex].SeciliMi = false; }
            else
            { _mainpage._caridetaybilgileri.yapilacak_tahsilatlar[e.ItemIndex].SeciliMi = true; }

            EkranGuncelle();
        }

        /// <summary>
        /// Clears every item's flag. With nothing selected the total shows "-", and so do the
        /// averages as long as the list has items.
        /// </summary>
        private void B_secimi_kaldir_Clicked(object sender, EventArgs e)
        {
            foreach (CariHesaplar.CariEkstresi.CariEkstre _cariekstreler in _mainpage._caridetaybilgileri.yapilacak_tahsilatlar)
            {
                _cariekstreler.SeciliMi = false;
            }
           

            EkranGuncelle();
        }

        /// <summary>
        /// Marks every item selected, so the summary then covers the whole list.
        /// </summary>
        private void B_tumunu_sec_Clicked(object sender, EventArgs e)
        {
            foreach (CariHesaplar.CariEkstresi.CariEkstre _cariekstreler in _mainpage._caridetaybilgileri.yapilacak_tahsilatlar)
            {
               _cariekstreler.SeciliMi = true;
            }

            EkranGuncelle();
        }

        #endregion Evraklar

        /// <summary>
        /// Rebinds the list and recomputes the three summary labels from the items whose SeciliMi
        /// is true; it does not change any flags itself.
        /// </summary>
        public void EkranGuncelle()
        {
            // Clearing ItemsSource before reassigning the same list instance forces the ListView
            // to rebuild its cells. Assigning the identical instance alone would not register as a
            // change, so toggled flags would not be redrawn.
            lv_yapilacak_tahsilatlar.ItemsSource = null;
            lv_yapilacak_tahsilatlar.ItemsSource = _mainpage._caridetaybilgileri.yapilacak_tahsilatlar;

            double genel_toplam_meblag = 0;

            if (_mainpage._caridetaybilgileri.yapilacak_tahsilatlar.Count > 0)
            {
                foreach (CariHesaplar.CariEkstresi.CariEkstre _cariekstreler in _mainpage._caridetaybilgileri.yapilacak_tahsilatlar)
                {
                    if (_cariekstreler.SeciliMi == true)
                    {
                        genel_toplam_meblag += _cariekstreler.cha_meblag;
                    }
                }
            }

            // Only a positive total is shown; nothing selected, or selected amounts that sum to
            // zero or less, show "-". For example 1234.5 formats with "N" in tr-TR as "1.234,50",
            // followed by the main currency's symbol.
            if (genel_toplam_meblag > 0)
            {
                l_toplam_meblag.Text = genel_toplam_meblag.ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
            }
            else
            {
                l_toplam_meblag.Text = "-";
            }

            if (_mainpage._caridetaybilgileri.yapilacak_tahsilatlar.Count > 0)
            {
                // Today at midnight, so day differences are measured from the start of today
                // whatever the current time is.
                DateTime now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                double tutar_x_gun_sayisi = 0;
                double tutar = 0;

                foreach (CariHesaplar.CariEkstresi.CariEkstre _cariekstreler in _mainpage._caridetaybilgileri.yapilacak_tahsilatlar)
                {
                    if (_cariekstreler.SeciliMi == true)
                    {
                        TimeSpan fark = _cariekstreler.VadeTarihi - now;
                        // The cast truncates toward zero: a due date 1.5 days ahead counts as 1
                        // day, and one 1.5 days past counts as -1.
                        Int32 totaldays = (Int32)fark.TotalDays;

                        // Accumulates amount × days so the average is weighted by amount. For
                        // example, 1000 due in 10 days and 3000 due in 30 days give (10000 +
                        // 90000) / 4000 = 25 days.
                        tutar_x_gun_sayisi += _cariekstreler.cha_meblag * totaldays;
                        tutar += _cariekstreler.cha_meblag;
                    }
                }

                // Guards the division. With nothing selected the label shows "-". When the list is
                // empty this whole block is skipped and the label keeps its previous text.
                if (tutar > 0)
                {
                    // Math.Round with default midpoint handling rounds halves to the even integer,
                    // so 2.5 becomes 2 and 3.5 becomes 4.
                    int date_satir = Convert.ToInt32(Math.Round(tutar_x_gun_sayisi / tutar, 0));

                    DateTime date_vade = now.AddDays(date_satir);

                    // Shows today plus the rounded offset as dd.MM.yyyy, followed by the offset in
                    // days; a negative offset means the weighted average date is already past.
                    l_ortalama_vade.Text = date_vade.ToString("dd.MM.yyyy") + " (" + date_satir.ToString() + " " + AppResource.genel_gun + ")";
                }
                else
                {
                    l_ortalama_vade.Text = "-";
                }
            }

            // Same weighted average as the due-date block, but over cha_tarihi. Document dates
            // before today give negative offsets, so this result is usually a past date.
            if (_mainpage._caridetaybilgileri.yapilacak_tahsilatlar.Count > 0)
            {
                DateTime now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                double tutar_x_gun_sayisi = 0;
                double tutar = 0;

                foreach (CariHesaplar.CariEkstresi.CariEkstre _cariekstreler in _mainpage._caridetaybilgileri.yapilacak_tahsilatlar)
                {
                    if (_cariekstreler.SeciliMi == true)
                    {
                        TimeSpan fark = _cariekstreler.cha_tarihi - now;
                        Int32 totaldays = (Int32)fark.TotalDays;

                        tutar_x_gun_sayisi += _cariekstreler.cha_meblag * totaldays;
                        tutar += _cariekstreler.cha_meblag;
                    }
                }

                if (tutar > 0)
                {
                    int date_satir = Convert.ToInt32(Math.Round(tutar_x_gun_sayisi / tutar, 0));

                    DateTime date_vade = now.AddDays(date_satir);

                    l_ortalama_evrak_tarihi.Text = date_vade.ToString("dd.MM.yyyy") + " (" + date_satir.ToString() + " " + AppResource.genel_gun + ")";
                }
                else
                {
                    l_ortalama_evrak_tarihi.Text = "-";
                }
            }
        }
        
    }
}
