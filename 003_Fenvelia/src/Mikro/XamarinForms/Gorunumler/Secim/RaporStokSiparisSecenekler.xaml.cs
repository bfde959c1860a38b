/*
 * Builds and shows a full-screen panel where the user reviews and changes the settings of a stock
 * order report: the date range, grouping, delivery status, three amount columns, three quantity
 * columns and sort order, all held in one RaporStokSiparisSecenekleri object. Show inflates the
 * XAML and adds one striped two-column grid row for each option whose degistirebilir flag is set.
 * Tapping a value opens either a single-choice GenelListSecimi list or a hidden DatePicker. The
 * chosen position is mapped back to an enum, written into the shared options object, and shown
 * again through the matching Get…String method. The host must handle OnOpenPopup and OnClosePopup,
 * and it receives the edited object on continue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Essentials;
using FFImageLoading.Forms;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.Rapor.StokSiparis;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.Utility;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class RaporStokSiparisSecenekler : PopupGorunumBase
    {
        /// <summary>
        /// Raised with each child list popup just before that popup is shown, so the host can keep
        /// track of it. Every *_Tapped handler invokes it without a null check, so a subscriber
        /// must be attached before the user taps any value.
        /// </summary>
        public delegate void SetPopupHandler(PopupGorunumBase view);
        public event SetPopupHandler OnOpenPopup;

        /// <summary>
        /// Raised when a child list popup ends. A selection handler raises it after removing the
        /// popup, and Secimview_OnCancel raises it on cancel. Like OnOpenPopup, it is called
        /// directly and needs a subscriber.
        /// </summary>
        public delegate void ClosePopupHandler();
        public event ClosePopupHandler OnClosePopup;

        /// <summary>
        /// Raised only from the continue button. It hands back the same options object this panel
        /// has been editing in place, not a separate copy.
        /// </summary>
        public delegate void RaporStokSiparisSecenekHandler(RaporStokSiparisSecenekler sender, RaporStokSiparisSecenekleri raporstoksiparissecenekleri);
        public event RaporStokSiparisSecenekHandler OnRaporStokSiparisSecenekSelected;

        /// <summary>
        /// The options object passed to the constructor. Every handler writes into it directly, so
        /// the caller's reference reflects each change at once, even if the panel is dismissed
        /// without pressing continue.
        /// </summary>
        RaporStokSiparisSecenekleri _rapor_secenekleri;

        /// <summary>
        /// Hidden pickers that Show adds to anayapi. The start and end date labels call Focus on
        /// them to open the platform date dialog without showing a picker control in the grid.
        /// </summary>
        DatePicker dp_baslangis_tarihi;
        DatePicker dp_bitis_tarihi;
        /// <summary>
        /// Value labels for the option rows. Each one stays null when its row's degistirebilir flag
        /// is off, because Show creates it only inside that row's branch. The handlers that write
        /// to these labels can only be reached by tapping rows gated by the same flag, so they
        /// never run against a label that was not created.
        /// </summary>
        Label l_tarih_cinsi;
        Label l_baslangic_tarihi;
        Label l_bitis_tarihi;
        Label l_gruplama;
        Label l_siralama;
        Label l_teslim_durumu;
        Label l_tutar1;
        Label l_tutar2;
        Label l_tutar3;
        Label l_miktar1;
        Label l_miktar2;
        Label l_miktar3;

        /// <summary>
        /// Only stores the host page, the layout the panel will be added to, and the options
        /// object. No UI exists yet: the XAML-named elements such as v_navigasyon, anayapi and
        /// scroll_view are usable only after Show runs InitializeComponent. _parent_page and
        /// _parent_view are not declared here and belong to PopupGorunumBase.
        /// </summary>
        public RaporStokSiparisSecenekler(ContentPage parent_page, AbsoluteLayout parent_view, RaporStokSiparisSecenekleri rapor_secenekleri)
        {
            this._parent_page = parent_page;
            this._parent_view = parent_view;

            this._rapor_secenekleri = rapor_secenekleri;
        }
        /// <summary>
        /// Builds and displays the panel. The order matters: InitializeComponent runs first because
        /// every later step uses XAML elements, and TarihAyarla runs before the date rows are
        /// built. That way their labels show the range derived from the current tarih_cinsi, not
        /// whatever dates the caller stored.
        /// </summary>
        public void Show()
        {
            InitializeComponent();

            // Sets up the shared navigation bar as a plain title bar: single selection, with the
            // filter and search controls turned off. Its cancel action is wired to close this
            // panel.
            this.v_navigasyon._BaslikText = AppResource.genel_rapor_secimi;
            this.v_navigasyon._MultiSelect = false;
            this.v_navigasyon._FilitrelemeGoster = false;
            this.v_navigasyon._AramaGoster = false;

            // The title-click handler has an empty body, so only the cancel subscription changes
            // behaviour.
            this.v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            this.v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;

            // Caption of the continue button. Its Clicked handler is attached near the end of
            // Show, after the grid is in place.
            b_rapor_olustur.Text = AppResource.genel_devam;

            // Two columns: a fixed 120-unit column for the end-aligned captions, and a star column
            // that takes the remaining width for the tappable values. A RowSpacing of 1 leaves a
            // thin gap between rows. RowDefinitions starts empty and grows one entry per enabled
            // option.
            Grid grid_secenekler = new Grid()
            {
                ColumnSpacing = 0,
                RowSpacing = 1,
                Margin = new Thickness(0, 0, 0, 0),
                RowDefinitions = new RowDefinitionCollection(),
                ColumnDefinitions = new ColumnDefinitionCollection()
                {
                     new ColumnDefinition{ Width = new GridLength(120, GridUnitType.Absolute)},
                     new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Star)}
                }
            };

            // row_index is the next free grid row and grows only when a row is actually added, so
            // disabled options leave no empty rows. For example, with the three date rows and
            // grouping hidden, the delivery status row lands in row 0. tek_cift flips after every
            // added row to alternate the backgrounds.
            int row_index = 0;
            bool tek_cift = false;

            // Every option row gets this same fixed height. The value is passed to each
            // RowDefinition through the implicit conversion to GridLength.
            double row_height = 50;

            // Recomputes baslangic_tarihi and bitis_tarihi from tarih_cinsi before any label reads
            // them. For OzelTarih it keeps the caller's dates.
            TarihAyarla();

            // Styling for the caption column: text pushed to the end of the cell, vertically
            // centered, 14-point and italic. The _gri variants use the same text colour as the
            // plain ones and differ only in background, which produces the striped look.
            TextAlignment ana_sutun_align_h = TextAlignment.End;
            TextAlignment ana_sutun_align_w = TextAlignment.Center;
            double ana_sutun_font_size = 14;
            Thickness ana_sutun_margin = new Thickness(0, 0, 0, 0);
            FontAttributes ana_sutun_attributes = FontAttributes.Italic;
            Color ana_sutun_font_color = Color.FromHex("#101010");
            Color ana_sutun_bg_color = Color.FromHex("#F0F0F0");
            Color ana_sutun_font_color_gri = Color.FromHex("#101010");
            Color ana_sutun_bg_color_gri = Color.FromHex("#E9E9E9");

            // Styling for the value column: text at the start of the cell, vertically centered,
            // 14-point and bold, with its own text colour. Again, only the background differs
            // between the plain and _gri variants.
            TextAlignment diger_sutun_align_h = TextAlignment.Start;
            TextAlignment diger_sutun_align_w = TextAlignment.Center;
            double diger_sutun_font_size = 14;
            Thickness diger_sutun_margin = new Thickness(0, 0, 0, 0);
            FontAttributes diger_sutun_attributes = FontAttributes.Bold;
            Color diger_sutun_font_color = Color.FromHex("#005d8d");
            Color diger_sutun_bg_color = Color.FromHex("#F0F0F0");
            Color diger_sutun_font_color_gri = Color.FromHex("#005d8d");
            Color diger_sutun_bg_color_gri = Color.FromHex("#E9E9E9");



            // Both pickers start hidden and get their DateSelected handlers here. The tap handlers
            // later detach and reattach these same handlers around programmatic Date changes.
            dp_baslangis_tarihi = new DatePicker() { IsVisible = false };
            dp_bitis_tarihi = new DatePicker() { IsVisible = false };
            dp_baslangis_tarihi.DateSelected += baslangis_tarihi_DateSelected;
            dp_bitis_tarihi.DateSelected += bitis_tarihi_DateSelected;

            // The pickers must be in the visual tree for Focus to open their dialogs, so they are
            // added to the XAML root anayapi rather than to the grid, where they would take up a
            // cell.
            anayapi.Children.Add(dp_baslangis_tarihi);
            anayapi.Children.Add(dp_bitis_tarihi);

            // Date type row, shown only when degistirebilir_tarih_cinsi is set. The start and end
            // date rows below test the same flag, so the three date rows always appear or
            // disappear together and, when shown, are the first three rows.
            if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
            {
                // Each enabled option appends its own RowDefinition before placing its children at
                // row_index. This keeps the definition count one ahead of row_index while the row
                // is being filled.
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                // Caption cell. InputTransparent lets taps pass through it, since only the value
                // label carries a gesture recognizer.
                Label l_row_tarih_cinsi_secimi = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_tarih + " : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                // tek_cift is false for the first row that is added, so row 0 gets the plain
                // colours, row 1 the _gri colours, and so on down the grid.
                if (tek_cift)
                {
                    l_row_tarih_cinsi_secimi.TextColor = ana_sutun_font_color_gri;
                    l_row_tarih_cinsi_secimi.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_tarih_cinsi_secimi.TextColor = ana_sutun_font_color;
                    l_row_tarih_cinsi_secimi.BackgroundColor = ana_sutun_bg_color;
                }



                // The caption goes in column 0 of the current row.
                Grid.SetRow(l_row_tarih_cinsi_secimi, row_index);
                Grid.SetColumn(l_row_tarih_cinsi_secimi, 0);
                grid_secenekler.Children.Add(l_row_tarih_cinsi_secimi);

                // Value label for the date type. It is kept in a field because
                // TarihCinsi_OnItemSelected and both DateSelected handlers rewrite its text later.
                l_tarih_cinsi = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_tarih_cinsi.TextColor = diger_sutun_font_color_gri;
                    l_tarih_cinsi.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_tarih_cinsi.TextColor = diger_sutun_font_color;
                    l_tarih_cinsi.BackgroundColor = diger_sutun_bg_color;
                }
                // This test repeats the outer condition, so inside this block the recognizer is
                // always attached. A tap opens the date type list through Tarih_Cinsi_Tapped.
                if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
                {
                    TapGestureRecognizer tarih_cinsi_gr = new TapGestureRecognizer();
                    tarih_cinsi_gr.Tapped += Tarih_Cinsi_Tapped;
                    l_tarih_cinsi.GestureRecognizers.Add(tarih_cinsi_gr);
                }
                // Shows the text for the current tarih_cinsi, or an empty string if that value has
                // no case in GetTarihCinsiString.
                l_tarih_cinsi.Text = GetTarihCinsiString();

                // The value goes in column 1 of the same row as its caption.
                Grid.SetRow(l_tarih_cinsi, row_index);
                Grid.SetColumn(l_tarih_cinsi, 1);
                grid_secenekler.Children.Add(l_tarih_cinsi);

                // Flips the stripe flag so the next added row uses the other background.
                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                // Moves to the next free row only after both cells have been placed.
                row_index++;
            }

            // Start date row, gated by the same flag as the date type row, so it always directly
            // follows it.
            if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                // Caption taken from the start date resource plus a separator; it is styled like
                // every other caption.
                Label l_row_baslangic_tarihi = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_baslangic_tarihi + " : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                // Colours depend on tek_cift as left by the previous row, so this row's stripe
                // depends on how many rows came before it.
                if (tek_cift)
                {
                    l_row_baslangic_tarihi.TextColor = ana_sutun_font_color_gri;
                    l_row_baslangic_tarihi.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_baslangic_tarihi.TextColor = ana_sutun_font_color;
                    l_row_baslangic_tarihi.BackgroundColor = ana_sutun_bg_color;
                }



                Grid.SetRow(l_row_baslangic_tarihi, row_index);
                Grid.SetColumn(l_row_baslangic_tarihi, 0);
                grid_secenekler.Children.Add(l_row_baslangic_tarihi);

                // Value label for the start date. TarihCinsi_OnItemSelected and
                // baslangis_tarihi_DateSelected both rewrite it through the field.
                l_baslangic_tarihi = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_baslangic_tarihi.TextColor = diger_sutun_font_color_gri;
                    l_baslangic_tarihi.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_baslangic_tarihi.TextColor = diger_sutun_font_color;
                    l_baslangic_tarihi.BackgroundColor = diger_sutun_bg_color;
                }

                // A tap opens the hidden start picker, preset to the stored start date, through
                // Baslangic_Tarihi_Tapped.
                if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
                {
                    TapGestureRecognizer baslangic_tarihi_gr = new TapGestureRecognizer();
                    baslangic_tarihi_gr.Tapped += Baslangic_Tarihi_Tapped;
                    l_baslangic_tarihi.GestureRecognizers.Add(baslangic_tarihi_gr);
                }
                // Shows the value that TarihAyarla just computed, formatted as a two-digit day, a
                // two-digit month and a four-digit year, separated by dots. Any time part is not
                // shown.
                l_baslangic_tarihi.Text = _rapor_secenekleri.baslangic_tarihi.ToString("dd.MM.yyyy");
                Grid.SetRow(l_baslangic_tarihi, row_index);
                Grid.SetColumn(l_baslangic_tarihi, 1);
                grid_secenekler.Children.Add(l_baslangic_tarihi);

                // Flips the stripe flag for the end date row that follows.
                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                row_index++;
            }

            // End date row, the third of the three rows gated by degistirebilir_tarih_cinsi.
            if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                Label l_row_bitis_tarihi = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_bitis_tarihi + " : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                if (tek_cift)
                {
                    l_row_bitis_tarihi.TextColor = ana_sutun_font_color_gri;
                    l_row_bitis_tarihi.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_bitis_tarihi.TextColor = ana_sutun_font_color;
                    l_row_bitis_tarihi.BackgroundColor = ana_sutun_bg_color;
                }



                Grid.SetRow(l_row_bitis_tarihi, row_index);
                Grid.SetColumn(l_row_bitis_tarihi, 0);
                grid_secenekler.Children.Add(l_row_bitis_tarihi);

                // Value label for the end date, rewritten by TarihCinsi_OnItemSelected and
                // bitis_tarihi_DateSelected.
                l_bitis_tarihi = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_bitis_tarihi.TextColor = diger_sutun_font_color_gri;
                    l_bitis_tarihi.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_bitis_tarihi.TextColor = diger_sutun_font_color;
                    l_bitis_tarihi.BackgroundColor = diger_sutun_bg_color;
                }

                // A tap opens the hidden end picker through Bitis_Tarihi_Tapped.
                if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
                {
                    TapGestureRecognizer bitis_tarihi_gr = new TapGestureRecognizer();
                    bitis_tarihi_gr.Tapped += Bitis_Tarihi_Tapped;
                    l_bitis_tarihi.GestureRecognizers.Add(bitis_tarihi_gr);
                }
                // Shows the end of the computed range. For Bugun and BuHafta, which end at the
                // current time, only the day is visible in this format.
                l_bitis_tarihi.Text = _rapor_secenekleri.bitis_tarihi.ToString("dd.MM.yyyy");

                Grid.SetRow(l_bitis_tarihi, row_index);
                Grid.SetColumn(l_bitis_tarihi, 1);
                grid_secenekler.Children.Add(l_bitis_tarihi);

                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                row_index++;
            }



            // Grouping row, independent of the date flag. Its value label opens the grouping list
            // through Gruplama_Tapped.
            if(_rapor_secenekleri.degistirebilir_gruplandirma_secenegi)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                Label l_row_gruplama_secimi = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_gruplama + " : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                if (tek_cift)
                {
                    l_row_gruplama_secimi.TextColor = ana_sutun_font_color_gri;
                    l_row_gruplama_secimi.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_gruplama_secimi.TextColor = ana_sutun_font_color;
                    l_row_gruplama_secimi.BackgroundColor = ana_sutun_bg_color;
                }



                Grid.SetRow(l_row_gruplama_secimi, row_index);
                Grid.SetColumn(l_row_gruplama_secimi, 0);
                grid_secenekler.Children.Add(l_row_gruplama_secimi);

                // Value label for grouping. After the first build, only Gruplama_OnItemSelected
                // changes it.
                l_gruplama = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_gruplama.TextColor = diger_sutun_font_color_gri;
                    l_gruplama.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_gruplama.TextColor = diger_sutun_font_color;
                    l_gruplama.BackgroundColor = diger_sutun_bg_color;
                }
                // Same flag as the outer branch, so the grouping recognizer is always attached
                // when this row exists.
                if (_rapor_secenekleri.degistirebilir_gruplandirma_secenegi)
                {
                    TapGestureRecognizer gruplama_secenegi_gr = new TapGestureRecognizer();
                    gruplama_secenegi_gr.Tapped += Gruplama_Tapped;
                    l_gruplama.GestureRecognizers.Add(gruplama_secenegi_gr);
                }
                // The text comes from GetGruplamaString, which covers the fifteen grouping values
                // that Gruplama_OnItemSelected can assign.
                l_gruplama.Text = GetGruplamaString();

                Grid.SetRow(l_gruplama, row_index);
                Grid.SetColumn(l_gruplama, 1);
                grid_secenekler.Children.Add(l_gruplama);

                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                row_index++;
            }

            // Delivery status row, gated by degistirebilir_teslim_durumu. It comes after grouping
            // and before the amount rows.
            if (_rapor_secenekleri.degistirebilir_teslim_durumu)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                Label l_row_teslim_durumu = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_teslim_durumu + " : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                if (tek_cift)
                {
                    l_row_teslim_durumu.TextColor = ana_sutun_font_color_gri;
                    l_row_teslim_durumu.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_teslim_durumu.TextColor = ana_sutun_font_color;
                    l_row_teslim_durumu.BackgroundColor = ana_sutun_bg_color;
                }



                Grid.SetRow(l_row_teslim_durumu, row_index);
                Grid.SetColumn(l_row_teslim_durumu, 0);
                grid_secenekler.Children.Add(l_row_teslim_durumu);

                // Value label for delivery status, refreshed by Teslim_Durumu_OnItemSelected.
                l_teslim_durumu = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_teslim_durumu.TextColor = diger_sutun_font_color_gri;
                    l_teslim_durumu.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_teslim_durumu.TextColor = diger_sutun_font_color;
                    l_teslim_durumu.BackgroundColor = diger_sutun_bg_color;
                }

                // A tap opens the status list through Teslim_Durumu_Tapped.
                if (_rapor_secenekleri.degistirebilir_teslim_durumu)
                {
                    TapGestureRecognizer teslim_durumu_secenegi_gr = new TapGestureRecognizer();
                    teslim_durumu_secenegi_gr.Tapped += Teslim_Durumu_Tapped;
                    l_teslim_durumu.GestureRecognizers.Add(teslim_durumu_secenegi_gr);
                }
                // GetTeslimDurumuString picks the text for one of the four status values.
                l_teslim_durumu.Text = GetTeslimDurumuString();

                Grid.SetRow(l_teslim_durumu, row_index);
                Grid.SetColumn(l_teslim_durumu, 1);
                grid_secenekler.Children.Add(l_teslim_durumu);

                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                row_index++;
            }



            // First of three amount rows. Each has its own flag, options field, label and
            // handlers, but all three offer the same list from GetSiparisTutarSecenekleriList.
            if (_rapor_secenekleri.degistirebilir_tutar1_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                Label l_row_tutar1_secimi = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_tutar + " 1 : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                if (tek_cift)
                {
                    l_row_tutar1_secimi.TextColor = ana_sutun_font_color_gri;
                    l_row_tutar1_secimi.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_tutar1_secimi.TextColor = ana_sutun_font_color;
                    l_row_tutar1_secimi.BackgroundColor = ana_sutun_bg_color;
                }



                Grid.SetRow(l_row_tutar1_secimi, row_index);
                Grid.SetColumn(l_row_tutar1_secimi, 0);
                grid_secenekler.Children.Add(l_row_tutar1_secimi);

                // Value label for amount slot 1, which only Tutar1_OnItemSelected rewrites.
                l_tutar1 = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_tutar1.TextColor = diger_sutun_font_color_gri;
                    l_tutar1.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_tutar1.TextColor = diger_sutun_font_color;
                    l_tutar1.BackgroundColor = diger_sutun_bg_color;
                }
                // A tap opens the amount list titled for slot 1 through Tutar1_Tapped.
                if (_rapor_secenekleri.degistirebilir_tutar1_secenek)
                {
                    TapGestureRecognizer tutar1_secimi_gr = new TapGestureRecognizer();
                    tutar1_secimi_gr.Tapped += Tutar1_Tapped;
                    l_tutar1.GestureRecognizers.Add(tutar1_secimi_gr);
                }
                // Shows the current tutar1_secenek through GetTutar1String.
                l_tutar1.Text = GetTutar1String();

                Grid.SetRow(l_tutar1, row_index);
                Grid.SetColumn(l_tutar1, 1);
                grid_secenekler.Children.Add(l_tutar1);

                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                row_index++;
            }
            // Second amount row, gated by degistirebilir_tutar2_secenek. Its caption adds " 2" to
            // the shared amount resource.
            if (_rapor_secenekleri.degistirebilir_tutar2_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                Label l_row_tutar2_secimi = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_tutar + " 2 : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                if (tek_cift)
                {
                    l_row_tutar2_secimi.TextColor = ana_sutun_font_color_gri;
                    l_row_tutar2_secimi.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_tutar2_secimi.TextColor = ana_sutun_font_color;
                    l_row_tutar2_secimi.BackgroundColor = ana_sutun_bg_color;
                }



                Grid.SetRow(l_row_tutar2_secimi, row_index);
                Grid.SetColumn(l_row_tutar2_secimi, 0);
                grid_secenekler.Children.Add(l_row_tutar2_secimi);

                // Value label for amount slot 2, refreshed by Tutar2_OnItemSelected.
                l_tutar2 = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_tutar2.TextColor = diger_sutun_font_color_gri;
                    l_tutar2.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_tutar2.TextColor = diger_sutun_font_color;
                    l_tutar2.BackgroundColor = diger_sutun_bg_color;
                }
                if (_rapor_secenekleri.degistirebilir_tutar2_secenek)
                {
                    TapGestureRecognizer tutar2_secimi_gr = new TapGestureRecognizer();
                    tutar2_secimi_gr.Tapped += Tutar2_Tapped;
                    l_tutar2.GestureRecognizers.Add(tutar2_secimi_gr);
                }
                // Shows tutar2_secenek, so the same enum value can appear in several amount slots
                // at once.
                l_tutar2.Text = GetTutar2String();

                Grid.SetRow(l_tutar2, row_index);
                Grid.SetColumn(l_tutar2, 1);
                grid_secenekler.Children.Add(l_tutar2);

                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                row_index++;
            }
            // Third amount row, built the same way as the first two but bound to tutar3_secenek.
            if (_rapor_secenekleri.degistirebilir_tutar3_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                Label l_row_tutar3_secimi = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_tutar + " 3 : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                if (tek_cift)
                {
                    l_row_tutar3_secimi.TextColor = ana_sutun_font_color_gri;
                    l_row_tutar3_secimi.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_tutar3_secimi.TextColor = ana_sutun_font_color;
                    l_row_tutar3_secimi.BackgroundColor = ana_sutun_bg_color;
                }



                Grid.SetRow(l_row_tutar3_secimi, row_index);
                Grid.SetColumn(l_row_tutar3_secimi, 0);
                grid_secenekler.Children.Add(l_row_tutar3_secimi);

                // Value label for amount slot 3, refreshed by Tutar3_OnItemSelected.
                l_tutar3 = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_tutar3.TextColor = diger_sutun_font_color_gri;
                    l_tutar3.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_tutar3.TextColor = diger_sutun_font_color;
                    l_tutar3.BackgroundColor = diger_sutun_bg_color;
                }
                if (_rapor_secenekleri.degistirebilir_tutar3_secenek)
                {
                    TapGestureRecognizer tutar3_secimi_gr = new TapGestureRecognizer();
                    tutar3_secimi_gr.Tapped += Tutar3_Tapped;
                    l_tutar3.GestureRecognizers.Add(tutar3_secimi_gr);
                }
                // Shows tutar3_secenek through GetTutar3String.
                l_tutar3.Text = GetTutar3String();

                Grid.SetRow(l_tutar3, row_index);
                Grid.SetColumn(l_tutar3, 1);
                grid_secenekler.Children.Add(l_tutar3);

                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                row_index++;
            }

            // First of three quantity rows. Each offers the five-entry list from
            // GetSatisMiktarSecenekleriList and writes to its own miktar field.
            if (_rapor_secenekleri.degistirebilir_miktar1_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                Label l_row_miktar1_secimi = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_miktar + " 1 : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                if (tek_cift)
                {
                    l_row_miktar1_secimi.TextColor = ana_sutun_font_color_gri;
                    l_row_miktar1_secimi.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_miktar1_secimi.TextColor = ana_sutun_font_color;
                    l_row_miktar1_secimi.BackgroundColor = ana_sutun_bg_color;
                }



                Grid.SetRow(l_row_miktar1_secimi, row_index);
                Grid.SetColumn(l_row_miktar1_secimi, 0);
                grid_secenekler.Children.Add(l_row_miktar1_secimi);

                // Value label for quantity slot 1, refreshed by Miktar1_OnItemSelected.
                l_miktar1 = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_miktar1.TextColor = diger_sutun_font_color_gri;
                    l_miktar1.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_miktar1.TextColor = diger_sutun_font_color;
                    l_miktar1.BackgroundColor = diger_sutun_bg_color;
                }
                if (_rapor_secenekleri.degistirebilir_miktar1_secenek)
                {
                    TapGestureRecognizer miktar1_secimi_gr = new TapGestureRecognizer();
                    miktar1_secimi_gr.Tapped += Miktar1_Tapped;
                    l_miktar1.GestureRecognizers.Add(miktar1_secimi_gr);
                }
                // Shows miktar1_secenek through GetMiktar1String.
                l_miktar1.Text = GetMiktar1String();

                Grid.SetRow(l_miktar1, row_index);
                Grid.SetColumn(l_miktar1, 1);
                grid_secenekler.Children.Add(l_miktar1);

                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                row_index++;
            }
            // Second quantity row, gated by degistirebilir_miktar2_secenek.
            if (_rapor_secenekleri.degistirebilir_miktar2_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                Label l_row_miktar2_secimi = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_miktar + " 2 : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                if (tek_cift)
                {
                    l_row_miktar2_secimi.TextColor = ana_sutun_font_color_gri;
                    l_row_miktar2_secimi.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_miktar2_secimi.TextColor = ana_sutun_font_color;
                    l_row_miktar2_secimi.BackgroundColor = ana_sutun_bg_color;
                }



                Grid.SetRow(l_row_miktar2_secimi, row_index);
                Grid.SetColumn(l_row_miktar2_secimi, 0);
                grid_secenekler.Children.Add(l_row_miktar2_secimi);

                // Value label for quantity slot 2, refreshed by Miktar2_OnItemSelected.
                l_miktar2 = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_miktar2.TextColor = diger_sutun_font_color_gri;
                    l_miktar2.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_miktar2.TextColor = diger_sutun_font_color;
                    l_miktar2.BackgroundColor = diger_sutun_bg_color;
                }
                if (_rapor_secenekleri.degistirebilir_miktar2_secenek)
                {
                    TapGestureRecognizer miktar2_secimi_gr = new TapGestureRecognizer();
                    miktar2_secimi_gr.Tapped += Miktar2_Tapped;
                    l_miktar2.GestureRecognizers.Add(miktar2_secimi_gr);
                }
                // Shows miktar2_secenek through GetMiktar2String.
                l_miktar2.Text = GetMiktar2String();

                Grid.SetRow(l_miktar2, row_index);
                Grid.SetColumn(l_miktar2, 1);
                grid_secenekler.Children.Add(l_miktar2);

                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                row_index++;
            }
            // Third quantity row, bound to miktar3_secenek.
            if (_rapor_secenekleri.degistirebilir_miktar3_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                Label l_row_miktar3_secimi = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_miktar + " 3 : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                if (tek_cift)
                {
                    l_row_miktar3_secimi.TextColor = ana_sutun_font_color_gri;
                    l_row_miktar3_secimi.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_miktar3_secimi.TextColor = ana_sutun_font_color;
                    l_row_miktar3_secimi.BackgroundColor = ana_sutun_bg_color;
                }



                Grid.SetRow(l_row_miktar3_secimi, row_index);
                Grid.SetColumn(l_row_miktar3_secimi, 0);
                grid_secenekler.Children.Add(l_row_miktar3_secimi);

                // Value label for quantity slot 3, refreshed by Miktar3_OnItemSelected.
                l_miktar3 = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_miktar3.TextColor = diger_sutun_font_color_gri;
                    l_miktar3.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_miktar3.TextColor = diger_sutun_font_color;
                    l_miktar3.BackgroundColor = diger_sutun_bg_color;
                }
                if (_rapor_secenekleri.degistirebilir_miktar3_secenek)
                {
                    TapGestureRecognizer miktar3_secimi_gr = new TapGestureRecognizer();
                    miktar3_secimi_gr.Tapped += Miktar3_Tapped;
                    l_miktar3.GestureRecognizers.Add(miktar3_secimi_gr);
                }
                // Shows miktar3_secenek through GetMiktar3String.
                l_miktar3.Text = GetMiktar3String();

                Grid.SetRow(l_miktar3, row_index);
                Grid.SetColumn(l_miktar3, 1);
                grid_secenekler.Children.Add(l_miktar3);

                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                row_index++;
            }

            // Sort order row. Because it is built last, it ends up below every other enabled
            // option, whatever its row index turns out to be.
            if (_rapor_secenekleri.degistirebilir_siralama_secenegi)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition { Height = row_height });

                Label l_row_siralama_secimi = new Label
                {
                    InputTransparent = true,
                    Margin = ana_sutun_margin,
                    Text = AppResource.genel_siralama + " : ",
                    HorizontalTextAlignment = ana_sutun_align_h,
                    VerticalTextAlignment = ana_sutun_align_w,
                    FontSize = ana_sutun_font_size,
                    FontAttributes = ana_sutun_attributes

                };

                if (tek_cift)
                {
                    l_row_siralama_secimi.TextColor = ana_sutun_font_color_gri;
                    l_row_siralama_secimi.BackgroundColor = ana_sutun_bg_color_gri;
                }
                else
                {
                    l_row_siralama_secimi.TextColor = ana_sutun_font_color;
                    l_row_siralama_secimi.BackgroundColor = ana_sutun_bg_color;
                }



                Grid.SetRow(l_row_siralama_secimi, row_index);
                Grid.SetColumn(l_row_siralama_secimi, 0);
                grid_secenekler.Children.Add(l_row_siralama_secimi);

                // Value label for sort order, refreshed by Siralama_OnItemSelected.
                l_siralama = new Label
                {
                    Margin = diger_sutun_margin,
                    HorizontalTextAlignment = diger_sutun_align_h,
                    VerticalTextAlignment = diger_sutun_align_w,
                    FontSize = diger_sutun_font_size,
                    FontAttributes = diger_sutun_attributes
                };

                if (tek_cift)
                {
                    l_siralama.TextColor = diger_sutun_font_color_gri;
                    l_siralama.BackgroundColor = diger_sutun_bg_color_gri;
                }
                else
                {
                    l_siralama.TextColor = diger_sutun_font_color;
                    l_siralama.BackgroundColor = diger_sutun_bg_color;
                }
                if (_rapor_secenekleri.degistirebilir_siralama_secenegi)
                {
                    TapGestureRecognizer siralama_secenegi_gr = new TapGestureRecognizer();
                    siralama_secenegi_gr.Tapped += Siralama_Tapped;
                    l_siralama.GestureRecognizers.Add(siralama_secenegi_gr);
                }
                // Shows the current siralama_secenegi through GetSiralamaString.
                l_siralama.Text = GetSiralamaString();

                Grid.SetRow(l_siralama, row_index);
                Grid.SetColumn(l_siralama, 1);
                grid_secenekler.Children.Add(l_siralama);

                if (tek_cift)
                    tek_cift = false;
                else
                    tek_cift = true;

                // After the last row, row_index equals the number of option rows shown. It is not
                // used further.
                row_index++;
            }



            // The grid becomes the content of the XAML scroll_view, so the rows scroll when there
            // are more than fit in the panel.
            this.scroll_view.Content = grid_secenekler;
            // The continue button raises OnRaporStokSiparisSecenekSelected with the edited
            // options.
            this.b_rapor_olustur.Clicked += B_rapor_olustur_Clicked;


            EkranGuncelle();

            // Percent sizes for the inner container. Dividing by 100 gives the proportional value
            // 0.98 that AbsoluteLayout expects with AbsoluteLayoutFlags.All.
            double w = 98;
            double h = 98;

            // Centers s_hersey at proportional position 0.5, 0.5 and sizes it to 98% of the width
            // and height of this view, leaving a thin margin around it.
            AbsoluteLayout.SetLayoutBounds(this.s_hersey, new Rectangle(0.5, 0.5, w / 100, h / 100));
            AbsoluteLayout.SetLayoutFlags(this.s_hersey, AbsoluteLayoutFlags.All);

            // Adds this panel to the host layout with proportional bounds 0, 0, 1, 1, so it covers
            // the whole layout on top of the existing content.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
        }

        public void EkranGuncelle()
        {

        }

        /// <summary>
        /// Sends the shared options object to the subscriber, if there is one. This handler does
        /// not hide the panel itself, so any closing after continue happens outside it.
        /// </summary>
        void B_rapor_olustur_Clicked(object sender, EventArgs e)
        {
            if (OnRaporStokSiparisSecenekSelected != null)
                this.OnRaporStokSiparisSecenekSelected(this, _rapor_secenekleri);
        }

        //TARIH CINSI
        #region Tarih Cinsi
        void Tarih_Cinsi_Tapped(object sender, EventArgs e)
        {
            // Settings for a GenelListSecimi with MultiSelect turned off and an empty
            // secili_kodlar, titled with the date selection resource.
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_tarih_secimi;
            settings.liste = new List<GenelList>();

            // Each item's code is its position in the helper list, as a string: "0", "1", and so
            // on. TarihCinsi_OnItemSelected parses that code and maps it by position, so the order
            // of GetTarihCinsleriList and that switch must stay aligned. For example, the fourth
            // entry gets code "3", which maps to Bugun.
            List<String> liste = RaporHelper.GetTarihCinsleriList();
            int index = 0;
            foreach (String item in liste)
            {
                settings.liste.Add(new GenelList(index.ToString(), item));
                index++;
            }

            // Width and height percentages of 95 for the list popup, with search shown. KodGoster
            // is off because the codes are only positions and mean nothing to the user.
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;

            // Order: the host is told about the popup through OnOpenPopup first, then the
            // selection and cancel handlers are attached, and only then does Show display it.
            GenelListSecimi popup = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(popup);
            popup.OnItemSelected += TarihCinsi_OnItemSelected;
            popup.OnCancel += Secimview_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Handles a date type pick. It removes the popup from the host layout, notifies the host,
        /// and maps the code to a date type. It then disposes the popup, recomputes the range, and
        /// refreshes all three date labels.
        /// </summary>
        void TarihCinsi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this._parent_view.Children.Remove(sender);
            OnClosePopup();

            // SelectedItem[0] is the single chosen entry. Its Kod is always a number string
            // created in Tarih_Cinsi_Tapped, so int.Parse succeeds. A code outside 0–18 matches no
            // case and leaves tarih_cinsi unchanged.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.OzelTarih; break;
                case 1: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.AllTime; break;
                case 2: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.Dun; break;
                case 3: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.Bugun; break;
                case 4: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.BuHafta; break;
                case 5: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.BuAy; break;
                case 6: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.BuYil; break;
                case 7: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.GecenHafta; break;
                case 8: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.GecenAy; break;
                case 9: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.GecenYil; break;
                case 10: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.Son3Ay; break;
                case 11: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.Son6Ay; break;
                case 12: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.Son12Ay; break;
                case 13: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.Son7Gun; break;
                case 14: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.Son15Gun; break;
                case 15: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.Son30Gun; break;
                case 16: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.Son60Gun; break;
                case 17: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.Son90Gun; break;
                case 18: _rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.Son365Gun; break;

            }

            // The popup is disposed and a full collection is forced after it has been detached
            // from the layout. The popup must not be used after this point.
            sender.Dispose();
            sender = null;
            GC.Collect();

            // Recomputes before refreshing the labels. Code 0 (OzelTarih) keeps the dates already
            // stored, while any other value replaces both bounds.
            TarihAyarla();

            this.l_baslangic_tarihi.Text = _rapor_secenekleri.baslangic_tarihi.ToString("dd.MM.yyyy");
            this.l_bitis_tarihi.Text = _rapor_secenekleri.bitis_tarihi.ToString("dd.MM.yyyy");
            this.l_tarih_cinsi.Text = GetTarihCinsiString();
        }

        /// <summary>
        /// Returns the display text for tarih_cinsi. AllTime and Son15Gun return fixed literals
        /// instead of AppResource entries, and a value with no case returns an empty string.
        /// </summary>
        public String GetTarihCinsiString()
        {
            switch (_rapor_secenekleri.tarih_cinsi)
            {
                case enum_tarih_cinsi.OzelTarih: return AppResource.enum_tarih_cinsi_OzelTarih;
                case enum_tarih_cinsi.AllTime: return "Tüm zamanlar";
                case enum_tarih_cinsi.Dun: return AppResource.enum_tarih_cinsi_Dun;
                case enum_tarih_cinsi.Bugun: return AppResource.enum_tarih_cinsi_Bugun;
                case enum_tarih_cinsi.BuHafta: return AppResource.enum_tarih_cinsi_BuHafta;
                case enum_tarih_cinsi.BuAy: return AppResource.enum_tarih_cinsi_BuAy;
                case enum_tarih_cinsi.BuYil: return AppResource.enum_tarih_cinsi_BuYil;
                case enum_tarih_cinsi.GecenHafta: return AppResource.enum_tarih_cinsi_GecenHafta;
                case enum_tarih_cinsi.GecenAy: return AppResource.enum_tarih_cinsi_GecenAy;
                case enum_tarih_cinsi.GecenYil: return AppResource.enum_tarih_cinsi_GecenYil;
                case enum_tarih_cinsi.Son3Ay: return AppResource.enum_tarih_cinsi_Son3Ay;
                case enum_tarih_cinsi.Son6Ay: return AppResource.enum_tarih_cinsi_Son6Ay;
                case enum_tarih_cinsi.Son12Ay: return AppResource.enum_tarih_cinsi_Son12Ay;
                case enum_tarih_cinsi.Son7Gun: return AppResource.enum_tarih_cinsi_Son7Gun;
                case enum_tarih_cinsi.Son15Gun: return "Son 15 gün";
                case enum_tarih_cinsi.Son30Gun: return AppResource.enum_tarih_cinsi_Son30Gun;
                case enum_tarih_cinsi.Son60Gun: return AppResource.enum_tarih_cinsi_Son60Gun;
                case enum_tarih_cinsi.Son90Gun: return AppResource.enum_tarih_cinsi_Son90Gun;
                case enum_tarih_cinsi.Son365Gun: return AppResource.enum_tarih_cinsi_Son365Gun;
            }
            return "";
        }

        /// <summary>
        /// Turns tarih_cinsi into concrete bounds and stores them in baslangic_tarihi and
        /// bitis_tarihi. Start bounds fall at midnight. Most end bounds are 23:59:59 plus 99
        /// milliseconds on a day, while Bugun and BuHafta end at the current clock time. Show calls
        /// it before building the rows, and it runs again after every date type pick.
        /// </summary>
        public void TarihAyarla()
        {
            // Fallbacks used only if tarih_cinsi matches no case below; in that case both bounds
            // become the current time.
            DateTime startDate = DateTime.Now;
            DateTime endDate = DateTime.Now;
            DateTime currentTime = DateTime.Now;

            // DateTime.Today already has no time part, so todayStart equals it. todayEnd is
            // 23:59:59 plus 99 ms on the same day.
            DateTime now = DateTime.Today;
            DateTime todayStart = new DateTime(now.Year, now.Month, now.Day);
            DateTime todayEnd = todayStart.AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);

            // month_end moves to the first of next month, steps back one day, then sets the time
            // to 23:59:59.099. In a 30-day month that lands on the 30th.
            DateTime month_start = new DateTime(todayStart.Year, todayStart.Month, 1);
            DateTime month_end = month_start.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);

            // year_end is one millisecond before the first day of next year, which is 23:59:59.999
            // on the last day of this year.
            DateTime year_start = new DateTime(todayStart.Year, 1, 1);
            DateTime year_end = year_start.AddYears(1).AddMilliseconds(-1);

            switch (_rapor_secenekleri.tarih_cinsi)
            {
                // Custom range: both stored dates are written back unchanged, so values picked
                // through the DatePickers survive.
                case enum_tarih_cinsi.OzelTarih:
                    {
                        startDate = _rapor_secenekleri.baslangic_tarihi;
                        endDate = _rapor_secenekleri.bitis_tarihi;
                        break;
                    }
                // Runs from the start of the year ten years back to the start of the year ten
                // years ahead. With current year Y, that is the first day of Y-10 to the first day
                // of Y+10.
                case enum_tarih_cinsi.AllTime:
                    {
                        startDate = year_start.AddYears(-10);
                        endDate = year_start.AddYears(10);
                        break;
                    }
                // Yesterday, from midnight to 23:59:59.099.
                case enum_tarih_cinsi.Dun:
                    {
                        startDate = todayStart.AddDays(-1);
                        endDate = todayEnd.AddDays(-1);
                        break;
                    }
                // Today, from midnight up to this moment rather than the end of the day.
                case enum_tarih_cinsi.Bugun:
                    {
                        startDate = todayStart;
                        endDate = currentTime;
                        break;
                    }
                // From this week's Monday at midnight until now. On a Sunday, StartOfWeek steps
                // back six days.
                case enum_tarih_cinsi.BuHafta:
                    {
                        startDate = StartOfWeek(todayStart, DayOfWeek.Monday);
                        endDate = currentTime;
                        break;
                    }
                // The whole current month, including days that have not come yet.
                case enum_tarih_cinsi.BuAy:
                    {
                        startDate = month_start;
                        endDate = month_end;
                        break;
                    }
                // The whole current calendar year, through year_end.
                case enum_tarih_cinsi.BuYil:
                    {
                        startDate = year_start;
                        endDate = year_end;

                        break;
                    }
                // From the Monday seven days before this week's Monday through the following
                // Sunday at 23:59:59.099. If today is Wednesday, that is the Monday nine days ago
                // through the Sunday three days ago.
                case enum_tarih_cinsi.GecenHafta:
                    {
                        startDate = StartOfWeek(todayStart, DayOfWeek.Monday).AddDays(-7);
                        endDate = StartOfWeek(todayStart, DayOfWeek.Monday).AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);
                        break;
                    }
                // First to last day of the previous month. AddMonths(-1) also crosses into the
                // previous year when the current month is the first.
                case enum_tarih_cinsi.GecenAy:
                    {
                        startDate = month_start.AddMonths(-1);
                        endDate = month_start.AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);
                        break;
                    }
                // First to last day of the previous calendar year: the day before year_start, at
                // 23:59:59.099.
                case enum_tarih_cinsi.GecenYil:
                    {
                        startDate = year_start.AddYears(-1);
                        endDate = year_start.AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);
                        break;
                    }
                // The current month plus the two before it, starting on the first day and ending
                // tonight. If the current month is the fifth, the range starts on the first of the
                // third month.
                case enum_tarih_cinsi.Son3Ay:
                    {
                        startDate = month_start.AddMonths(-2);
                        endDate = todayEnd;
                        break;
                    }
                // The current month plus the five before it; AddMonths crosses the year boundary
                // when needed.
                case enum_tarih_cinsi.Son6Ay:
                    {
                        startDate = month_start.AddMonths(-5);
                        endDate = todayEnd;
                        break;
                    }
                // The current month plus the eleven before it, ending tonight.
                case enum_tarih_cinsi.Son12Ay:
                    {
                        startDate = month_start.AddMonths(-11);
                        endDate = todayEnd;
                        break;
                    }
                // Six days back plus today makes seven calendar days, ending tonight.
                case enum_tarih_cinsi.Son7Gun:
                    {
                        startDate = todayStart.AddDays(-6);
                        endDate = todayEnd;
                        break;
                    }
                // Fourteen days back plus today makes fifteen days.
                case enum_tarih_cinsi.Son15Gun:
                    {
                        startDate = todayStart.AddDays(-14);
                        endDate = todayEnd;
                        break;
                    }
                // 29 days back plus today makes thirty days.
                case enum_tarih_cinsi.Son30Gun:
                    {
                        startDate = todayStart.AddDays(-29);
                        endDate = todayEnd;
                        break;
                    }
                // 59 days back plus today makes sixty days.
                case enum_tarih_cinsi.Son60Gun:
                    {
                        startDate = todayStart.AddDays(-59);
                        endDate = todayEnd;
                        break;
                    }
                // 89 days back plus today makes ninety days.
                case enum_tarih_cinsi.Son90Gun:
                    {
                        startDate = todayStart.AddDays(-89);
                        endDate = todayEnd;
                        break;
                    }
                // 364 days back plus today makes 365 days.
                case enum_tarih_cinsi.Son365Gun:
                    {
                        startDate = todayStart.AddDays(-364);
                        endDate = todayEnd;
                        break;
                    }

            }

            // Overwrites both stored bounds for every case. This is why Show calls the method
            // before any date label reads them.
            _rapor_secenekleri.baslangic_tarihi = startDate;
            _rapor_secenekleri.bitis_tarihi = endDate;
        }
        #endregion

        //BASLANGIC TARIHI
        #region Baslangic Tarihi
        void Baslangic_Tarihi_Tapped(object sender, EventArgs e)
        {
            // The handler is detached while Date is set from the stored value. Otherwise, if the
            // new value differed, DateSelected would fire and switch tarih_cinsi to OzelTarih just
            // from opening the picker. The handler is then reattached, and Focus opens the dialog.
            dp_baslangis_tarihi.DateSelected -= baslangis_tarihi_DateSelected;
            dp_baslangis_tarihi.Date = _rapor_secenekleri.baslangic_tarihi;
            dp_baslangis_tarihi.DateSelected += baslangis_tarihi_DateSelected;
            dp_baslangis_tarihi.Focus();
        }
        void Bitis_Tarihi_Tapped(object sender, EventArgs e)
        {
            // Same detach, set and reattach pattern as the start picker, so opening the end picker
            // does not change the date type by itself.
            dp_bitis_tarihi.DateSelected -= bitis_tarihi_DateSelected;
            dp_bitis_tarihi.Date = _rapor_secenekleri.bitis_tarihi;
            dp_bitis_tarihi.DateSelected += bitis_tarihi_DateSelected;
            dp_bitis_tarihi.Focus();
        }

        /// <summary>
        /// A start date picked by the user turns the range into a custom one. tarih_cinsi becomes
        /// OzelTarih, so a later TarihAyarla keeps this date instead of recomputing it. The end
        /// date and its label are left as they were.
        /// </summary>
        void baslangis_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            this._rapor_secenekleri.baslangic_tarihi = e.NewDate;
            this._rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.OzelTarih;
            l_baslangic_tarihi.Text = this._rapor_secenekleri.baslangic_tarihi.ToString("dd.MM.yyyy");
            l_tarih_cinsi.Text = AppResource.enum_tarih_cinsi_OzelTarih;
        }
        /// <summary>
        /// Mirror of the start handler for the end date. The picker's date is stored as given, and
        /// the date type label switches to the custom text.
        /// </summary>
        void bitis_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            this._rapor_secenekleri.bitis_tarihi = e.NewDate;
            this._rapor_secenekleri.tarih_cinsi = enum_tarih_cinsi.OzelTarih;
            l_bitis_tarihi.Text = this._rapor_secenekleri.bitis_tarihi.ToString("dd.MM.yyyy");
            l_tarih_cinsi.Text = AppResource.enum_tarih_cinsi_OzelTarih;
        }
        #endregion

        //GRUPLAMA
        #region Gruplama
        void Gruplama_Tapped(object sender, EventArgs e)
        {
            // Grouping list settings follow the same shape as the date type list: single choice,
            // nothing in secili_kodlar, titled with the grouping resource.
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_gruplama;
            settings.liste = new List<GenelList>();

            // Codes are positions in GetSatisSiparisGruplamaSecenekleriList and are matched by the
            // switch in Gruplama_OnItemSelected. For example, the eighth entry, code "7", selects
            // StokAnaGrubu.
            List<String> liste = RaporHelper.GetSatisSiparisGruplamaSecenekleriList();
            int index = 0;
            foreach (String item in liste)
            {
                settings.liste.Add(new GenelList(index.ToString(), item));
                index++;
            }

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;

            // The host is notified before the handlers are attached and before Show, as with every
            // list popup in this class.
            GenelListSecimi popup = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(popup);
            popup.OnItemSelected += Gruplama_OnItemSelected;
            popup.OnCancel += Secimview_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Removes the popup and notifies the host. It then maps the position code to one of
        /// fifteen grouping values, disposes the popup, and refreshes only the grouping label.
        /// </summary>
        void Gruplama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this._parent_view.Children.Remove(sender);
            OnClosePopup();

            // Codes 0–14 cover every grouping case; any other code leaves gruplandirma_secenegi
            // unchanged.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.Stok; break;
                case 1: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.Cari; break;
                case 2: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.Temsilci; break;
                case 3: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.Ay; break;
                case 4: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.Gun; break;
                case 5: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.Proje; break;
                case 6: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.SorumlulukMerkezi; break;

                case 7: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.StokAnaGrubu; break;
                case 8: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.StokUretici; break;
                case 9: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.StokMarka; break;
                case 10: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.StokReyon; break;
                case 11: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.StokKategori; break;

                case 12: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.CariBolge; break;
                case 13: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.CariGrup; break;

                case 14: _rapor_secenekleri.gruplandirma_secenegi = enum_gruplandirma_secenekleri.Depo; break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            this.l_gruplama.Text = GetGruplamaString();
        }

        /// <summary>
        /// Returns resource text for the current grouping, or an empty string for a value with no
        /// case.
        /// </summary>
        public String GetGruplamaString()
        {
            switch (_rapor_secenekleri.gruplandirma_secenegi)
            {
                case enum_gruplandirma_secenekleri.Stok: return AppResource.enum_gruplandirma_secenekleri_Stok;
                case enum_gruplandirma_secenekleri.Cari: return AppResource.enum_gruplandirma_secenekleri_Cari;
                case enum_gruplandirma_secenekleri.Temsilci: return AppResource.enum_gruplandirma_secenekleri_Temsilci;
                case enum_gruplandirma_secenekleri.Ay: return AppResource.enum_gruplandirma_secenekleri_Ay;
                case enum_gruplandirma_secenekleri.Gun: return AppResource.enum_gruplandirma_secenekleri_Gun;
                case enum_gruplandirma_secenekleri.Proje: return AppResource.enum_gruplandirma_secenekleri_Proje;
                case enum_gruplandirma_secenekleri.SorumlulukMerkezi: return AppResource.enum_gruplandirma_secenekleri_SorumlulukMerkezi;

                case enum_gruplandirma_secenekleri.StokAnaGrubu: return AppResource.enum_gruplandirma_secenekleri_StokAnaGrubu;
                case enum_gruplandirma_secenekleri.StokUretici: return AppResource.enum_gruplandirma_secenekleri_StokUretici;
                case enum_gruplandirma_secenekleri.StokMarka: return AppResource.enum_gruplandirma_secenekleri_StokMarka;
                case enum_gruplandirma_secenekleri.StokReyon: return AppResource.enum_gruplandirma_secenekleri_StokReyon;
                case enum_gruplandirma_secenekleri.StokKategori: return AppResource.enum_gruplandirma_secenekleri_StokKategori;

                case enum_gruplandirma_secenekleri.CariBolge: return AppResource.enum_gruplandirma_secenekleri_CariBolge;
                case enum_gruplandirma_secenekleri.CariGrup: return AppResource.enum_gruplandirma_secenekleri_CariGrup;

                case enum_gruplandirma_secenekleri.Depo: return AppResource.enum_gruplandirma_secenekleri_Depo;

            }
            return "";
        }
        #endregion

        //SIRALAMA
        #region Siralama
        void Siralama_Tapped(object sender, EventArgs e)
        {
            // Sort list settings, titled with the same resource as the sort row caption.
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_siralama;
            settings.liste = new List<GenelList>();

            // Codes are positions in GetSatisSiparisSiralamaSecenekleriList. For example, code "2"
            // maps to Tutar1 and code "5" to Miktar1 in Siralama_OnItemSelected.
            List<String> liste = RaporHelper.GetSatisSiparisSiralamaSecenekleriList();
            int index = 0;
            foreach (String item in liste)
            {
                settings.liste.Add(new GenelList(index.ToString(), item));
                index++;
            }

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;

            // Same open order as the other lists: notify the host, attach handlers, then show.
            GenelListSecimi popup = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(popup);
            popup.OnItemSelected += Siralama_OnItemSelected;
            popup.OnCancel += Secimview_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Handles a sort pick. Eight values are mapped, 0–7, and only the sort label is refreshed.
        /// </summary>
        void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this._parent_view.Children.Remove(sender);
            OnClosePopup();

            // Codes above 7 match no case and keep the previous sort order.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0: _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.Kod; break;
                case 1: _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.Isim; break;
                case 2: _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.Tutar1; break;
                case 3: _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.Tutar2; break;
                case 4: _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.Tutar3; break;

                case 5: _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.Miktar1; break;
                case 6: _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.Miktar2; break;
                case 7: _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.Miktar3; break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            this.l_siralama.Text = GetSiralamaString();
        }

        /// <summary>
        /// Returns resource text for the current sort order, or an empty string when it has no
        /// case.
        /// </summary>
        public String GetSiralamaString()
        {
            switch (_rapor_secenekleri.siralama_secenegi)
            {
                case enum_siralama_secenekleri.Kod: return AppResource.enum_siralama_secenekleri_Kod;
                case enum_siralama_secenekleri.Isim: return AppResource.enum_siralama_secenekleri_Isim;
                case enum_siralama_secenekleri.Tutar1: return AppResource.enum_siralama_secenekleri_Tutar1;
                case enum_siralama_secenekleri.Tutar2: return AppResource.enum_siralama_secenekleri_Tutar2;
                case enum_siralama_secenekleri.Tutar3: return AppResource.enum_siralama_secenekleri_Tutar3;


                case enum_siralama_secenekleri.Miktar1: return AppResource.enum_siralama_secenekleri_Miktar1;
                case enum_siralama_secenekleri.Miktar2: return AppResource.enum_siralama_secenekleri_Miktar2;
                case enum_siralama_secenekleri.Miktar3: return AppResource.enum_siralama_secenekleri_Miktar3;

            }
            return "";
        }
        #endregion


        //TESLIM DURUMU
        #region Teslim Durumu
        void Teslim_Durumu_Tapped(object sender, EventArgs e)
        {
            // Delivery status list settings, titled with the delivery status resource.
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_teslim_durumu;
            settings.liste = new List<GenelList>();

            // Codes are positions in GetSiparisDurumuSecenekleriList, 0–3. Code "0" selects Hepsi.
            List<String> liste = RaporHelper.GetSiparisDurumuSecenekleriList();
            int index = 0;
            foreach (String item in liste)
            {
                settings.liste.Add(new GenelList(index.ToString(), item));
                index++;
            }

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;

            // Same open order as the other lists.
            GenelListSecimi popup = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(popup);
            popup.OnItemSelected += Teslim_Durumu_OnItemSelected;
            popup.OnCancel += Secimview_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Handles a status pick and refreshes only the status label.
        /// </summary>
        void Teslim_Durumu_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this._parent_view.Children.Remove(sender);
            OnClosePopup();

            // Four values map from codes 0–3; other codes leave teslim_durumu as it was.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0: _rapor_secenekleri.teslim_durumu = enum_siparis_teslim_durumu_secenekleri.Hepsi; break;
                case 1: _rapor_secenekleri.teslim_durumu = enum_siparis_teslim_durumu_secenekleri.TeslimEdilen; break;
                case 2: _rapor_secenekleri.teslim_durumu = enum_siparis_teslim_durumu_secenekleri.Bekleyen; break;
                case 3: _rapor_secenekleri.teslim_durumu = enum_siparis_teslim_durumu_secenekleri.Vazgecilen; break;

            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            this.l_teslim_durumu.Text = GetTeslimDurumuString();
        }

        /// <summary>
        /// Returns resource text for the four status values, or an empty string otherwise.
        /// </summary>
        public String GetTeslimDurumuString()
        {
            switch (_rapor_secenekleri.teslim_durumu)
            {
                case enum_siparis_teslim_durumu_secenekleri.Hepsi: return AppResource.enum_siparis_teslim_durumu_secenekleri_Hepsi;
                case enum_siparis_teslim_durumu_secenekleri.TeslimEdilen: return AppResource.enum_siparis_teslim_durumu_secenekleri_Tamamlanan;
                case enum_siparis_teslim_durumu_secenekleri.Bekleyen: return AppResource.enum_siparis_teslim_durumu_secenekleri_Bekleyen;
                case enum_siparis_teslim_durumu_secenekleri.Vazgecilen: return AppResource.enum_siparis_miktar_secenekleri_VazgecilenMiktar;

            }
            return "";
        }

        #endregion


        //TUTAR1
        #region Tutar 1
        void Tutar1_Tapped(object sender, EventArgs e)
        {
            // Amount list for slot 1, titled with the amount resource followed by " 1".
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_tutar + " 1";
            settings.liste = new List<GenelList>();

            // The same seventeen-entry list backs all three amount slots. Codes run from "0"
            // (Gosterme) to "16" (Vazgecilen_NetTutarKdvDahil).
            List<String> liste = RaporHelper.GetSiparisTutarSecenekleriList();
            int index = 0;
            foreach (String item in liste)
            {
                settings.liste.Add(new GenelList(index.ToString(), item));
                index++;
            }

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;

            // Same open order as the other lists.
            GenelListSecimi popup = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(popup);
            popup.OnItemSelected += Tutar1_OnItemSelected;
            popup.OnCancel += Secimview_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Handles a pick for amount slot 1 and writes only tutar1_secenek.
        /// </summary>
        void Tutar1_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this._parent_view.Children.Remove(sender);
            OnClosePopup();

            // Code 0 is Gosterme. Codes 1–16 run in blocks of four per state, namely Siparis,
            // TeslimEdilen, Bekleyen and Vazgecilen, each in the order Brut, Iskonto, Net,
            // NetKdvDahil. For example, code 10 is Bekleyen_IskontoTutar.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Gosterme; break;
                case 1: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Siparis_BrutTutar; break;
                case 2: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Siparis_IskontoTutar; break;

                case 3: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Siparis_NetTutar; break;
                case 4: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Siparis_NetTutarKdvDahil; break;
                case 5: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_BrutTutar; break;
                case 6: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_IskontoTutar; break;

                case 7: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutar; break;
                case 8: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutarKdvDahil; break;
                case 9: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Bekleyen_BrutTutar; break;
                case 10: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Bekleyen_IskontoTutar; break;

                case 11: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Bekleyen_NetTutar; break;
                case 12: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Bekleyen_NetTutarKdvDahil; break;
                case 13: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_BrutTutar; break;
                case 14: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_IskontoTutar; break;

                case 15: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_NetTutar; break;
                case 16: _rapor_secenekleri.tutar1_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_NetTutarKdvDahil; break;


            }

            // Disposes and collects the popup before refreshing the label.
            sender.Dispose();
            sender = null;
            GC.Collect();

            this.l_tutar1.Text = GetTutar1String();
        }

        /// <summary>
        /// Returns resource text for tutar1_secenek, or an empty string for an unmapped value.
        /// </summary>
        public String GetTutar1String()
        {
            switch (_rapor_secenekleri.tutar1_secenek)
            {
                case enum_siparis_tutar_secenekleri.Gosterme: return AppResource.enum_siparis_tutar_secenekleri_Gosterme;
                case enum_siparis_tutar_secenekleri.Siparis_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_SiparisBrutTutari;
                case enum_siparis_tutar_secenekleri.Siparis_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_SiparisIskontoTutari;

                case enum_siparis_tutar_secenekleri.Siparis_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_SiparisNetTutar;
                case enum_siparis_tutar_secenekleri.Siparis_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_SiparisNetTutarKdvDahil;
                case enum_siparis_tutar_secenekleri.TeslimEdilen_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenBrutTutari;
                case enum_siparis_tutar_secenekleri.TeslimEdilen_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenIskontoTutari;

                case enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenNetTutar;
                case enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenNetTutarKdvDahil;
                case enum_siparis_tutar_secenekleri.Bekleyen_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_BekleyenBrutTutari;
                case enum_siparis_tutar_secenekleri.Bekleyen_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_BekleyenIskontoTutari;

                case enum_siparis_tutar_secenekleri.Bekleyen_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_BekleyenNetTutar;
                case enum_siparis_tutar_secenekleri.Bekleyen_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_BekleyenNetTutarKdvDahil;
                case enum_siparis_tutar_secenekleri.Vazgecilen_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenBrutTutari;
                case enum_siparis_tutar_secenekleri.Vazgecilen_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenIskontoTutari;

                case enum_siparis_tutar_secenekleri.Vazgecilen_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenNetTutar;


                case enum_siparis_tutar_secenekleri.Vazgecilen_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenNetTutarKdvDahil;

            }
            return "";
        }
        #endregion


        //TUTAR2
        #region Tutar 2
        void Tutar2_Tapped(object sender, EventArgs e)
        {
            // Amount list for slot 2, titled with the amount resource followed by " 2".
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_tutar + " 2";
            settings.liste = new List<GenelList>();

            // The same helper list as slot 1, so codes mean the same in every slot.
            List<String> liste = RaporHelper.GetSiparisTutarSecenekleriList();
            int index = 0;
            foreach (String item in liste)
            {
                settings.liste.Add(new GenelList(index.ToString(), item));
                index++;
            }

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;

            // Same open order as the other lists.
            GenelListSecimi popup = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(popup);
            popup.OnItemSelected += Tutar2_OnItemSelected;
            popup.OnCancel += Secimview_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Handles a pick for amount slot 2 and writes only tutar2_secenek.
        /// </summary>
        void Tutar2_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this._parent_view.Children.Remove(sender);
            OnClosePopup();

            // Uses the same code-to-enum table as Tutar1_OnItemSelected; any change to the list
            // order must be made in all three amount handlers.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Gosterme; break;
                case 1: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Siparis_BrutTutar; break;
                case 2: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Siparis_IskontoTutar; break;

                case 3: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Siparis_NetTutar; break;
                case 4: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Siparis_NetTutarKdvDahil; break;
                case 5: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_BrutTutar; break;
                case 6: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_IskontoTutar; break;

                case 7: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutar; break;
                case 8: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutarKdvDahil; break;
                case 9: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Bekleyen_BrutTutar; break;
                case 10: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Bekleyen_IskontoTutar; break;

                case 11: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Bekleyen_NetTutar; break;
                case 12: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Bekleyen_NetTutarKdvDahil; break;
                case 13: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_BrutTutar; break;
                case 14: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_IskontoTutar; break;

                case 15: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_NetTutar; break;
                case 16: _rapor_secenekleri.tutar2_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_NetTutarKdvDahil; break;

            }

            // Disposes and collects the popup before refreshing the label.
            sender.Dispose();
            sender = null;
            GC.Collect();

            this.l_tutar2.Text = GetTutar2String();
        }
        /// <summary>
        /// Returns resource text for tutar2_secenek, or an empty string for an unmapped value.
        /// </summary>
        public String GetTutar2String()
        {
            switch (_rapor_secenekleri.tutar2_secenek)
            {
                case enum_siparis_tutar_secenekleri.Gosterme: return AppResource.enum_siparis_tutar_secenekleri_Gosterme;
                case enum_siparis_tutar_secenekleri.Siparis_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_SiparisBrutTutari;
                case enum_siparis_tutar_secenekleri.Siparis_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_SiparisIskontoTutari;

                case enum_siparis_tutar_secenekleri.Siparis_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_SiparisNetTutar;
                case enum_siparis_tutar_secenekleri.Siparis_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_SiparisNetTutarKdvDahil;
                case enum_siparis_tutar_secenekleri.TeslimEdilen_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenBrutTutari;
                case enum_siparis_tutar_secenekleri.TeslimEdilen_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenIskontoTutari;

                case enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenNetTutar;
                case enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenNetTutarKdvDahil;
                case enum_siparis_tutar_secenekleri.Bekleyen_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_BekleyenBrutTutari;
                case enum_siparis_tutar_secenekleri.Bekleyen_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_BekleyenIskontoTutari;

                case enum_siparis_tutar_secenekleri.Bekleyen_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_BekleyenNetTutar;
                case enum_siparis_tutar_secenekleri.Bekleyen_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_BekleyenNetTutarKdvDahil;
                case enum_siparis_tutar_secenekleri.Vazgecilen_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenBrutTutari;
                case enum_siparis_tutar_secenekleri.Vazgecilen_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenIskontoTutari;

                case enum_siparis_tutar_secenekleri.Vazgecilen_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenNetTutar;


                case enum_siparis_tutar_secenekleri.Vazgecilen_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenNetTutarKdvDahil;

            }
            return "";
        }
        #endregion


        //TUTAR3
        #region Tutar 3
        void Tutar3_Tapped(object sender, EventArgs e)
        {
            // Amount list for slot 3, titled with the amount resource followed by " 3".
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_tutar + " 3";
            settings.liste = new List<GenelList>();

            // The same helper list as the other two amount slots.
            List<String> liste = RaporHelper.GetSiparisTutarSecenekleriList();
            int index = 0;
            foreach (String item in liste)
            {
                settings.liste.Add(new GenelList(index.ToString(), item));
                index++;
            }

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;

            // Same open order as the other lists.
            GenelListSecimi popup = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(popup);
            popup.OnItemSelected += Tutar3_OnItemSelected;
            popup.OnCancel += Secimview_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Handles a pick for amount slot 3 and writes only tutar3_secenek.
        /// </summary>
        void Tutar3_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this._parent_view.Children.Remove(sender);
            OnClosePopup();

            // Same code-to-enum table as the other amount handlers; for example, code 3 is
            // Siparis_NetTutar.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Gosterme; break;
                case 1: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Siparis_BrutTutar; break;
                case 2: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Siparis_IskontoTutar; break;

                case 3: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Siparis_NetTutar; break;
                case 4: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Siparis_NetTutarKdvDahil; break;
                case 5: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_BrutTutar; break;
                case 6: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_IskontoTutar; break;

                case 7: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutar; break;
                case 8: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutarKdvDahil; break;
                case 9: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Bekleyen_BrutTutar; break;
                case 10: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Bekleyen_IskontoTutar; break;

                case 11: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Bekleyen_NetTutar; break;
                case 12: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Bekleyen_NetTutarKdvDahil; break;
                case 13: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_BrutTutar; break;
                case 14: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_IskontoTutar; break;

                case 15: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_NetTutar; break;
                case 16: _rapor_secenekleri.tutar3_secenek = enum_siparis_tutar_secenekleri.Vazgecilen_NetTutarKdvDahil; break;

            }

            // Disposes and collects the popup before refreshing the label.
            sender.Dispose();
            sender = null;
            GC.Collect();

            this.l_tutar3.Text = GetTutar3String();
        }
        /// <summary>
        /// Returns resource text for tutar3_secenek, or an empty string for an unmapped value.
        /// </summary>
        public String GetTutar3String()
        {
            switch (_rapor_secenekleri.tutar3_secenek)
            {
                case enum_siparis_tutar_secenekleri.Gosterme: return AppResource.enum_siparis_tutar_secenekleri_Gosterme;
                case enum_siparis_tutar_secenekleri.Siparis_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_SiparisBrutTutari;
                case enum_siparis_tutar_secenekleri.Siparis_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_SiparisIskontoTutari;

                case enum_siparis_tutar_secenekleri.Siparis_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_SiparisNetTutar;
                case enum_siparis_tutar_secenekleri.Siparis_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_SiparisNetTutarKdvDahil;
                case enum_siparis_tutar_secenekleri.TeslimEdilen_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenBrutTutari;
                case enum_siparis_tutar_secenekleri.TeslimEdilen_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenIskontoTutari;

                case enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenNetTutar;
                case enum_siparis_tutar_secenekleri.TeslimEdilen_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_TeslimEdilenNetTutarKdvDahil;
                case enum_siparis_tutar_secenekleri.Bekleyen_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_BekleyenBrutTutari;
                case enum_siparis_tutar_secenekleri.Bekleyen_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_BekleyenIskontoTutari;

                case enum_siparis_tutar_secenekleri.Bekleyen_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_BekleyenNetTutar;
                case enum_siparis_tutar_secenekleri.Bekleyen_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_BekleyenNetTutarKdvDahil;
                case enum_siparis_tutar_secenekleri.Vazgecilen_BrutTutar: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenBrutTutari;
                case enum_siparis_tutar_secenekleri.Vazgecilen_IskontoTutar: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenIskontoTutari;

                case enum_siparis_tutar_secenekleri.Vazgecilen_NetTutar: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenNetTutar;


                case enum_siparis_tutar_secenekleri.Vazgecilen_NetTutarKdvDahil: return AppResource.enum_siparis_tutar_secenekleri_VazgecilenNetTutarKdvDahil;

            }
            return "";
        }
        #endregion



        //MIKTAR1
        #region Miktar 1
        void Miktar1_Tapped(object sender, EventArgs e)
        {
            // Quantity list for slot 1, titled with the quantity resource followed by " 1".
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_miktar + " 1";
            settings.liste = new List<GenelList>();

            // Codes are positions in GetSatisMiktarSecenekleriList, 0–4, and the same list backs
            // all three quantity slots.
            List<String> liste = RaporHelper.GetSatisMiktarSecenekleriList();
            int index = 0;
            foreach (String item in liste)
            {
                settings.liste.Add(new GenelList(index.ToString(), item));
                index++;
            }

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;

            // Same open order as the other lists.
            GenelListSecimi popup = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(popup);
            popup.OnItemSelected += Miktar1_OnItemSelected;
            popup.OnCancel += Secimview_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Cancel handler shared by every child list in this class. It only notifies the host; it
        /// does not touch the options object or the popup.
        /// </summary>
        void Secimview_OnCancel()
        {
            OnClosePopup();
        }

        /// <summary>
        /// Handles a pick for quantity slot 1 and writes only miktar1_secenek.
        /// </summary>
        void Miktar1_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this._parent_view.Children.Remove(sender);
            OnClosePopup();

            // Code 0 is Gosterme, 1 SiparisMiktari, 2 TeslimEdilenMiktar, 3 BekleyenMiktar and 4
            // VazgecilenMiktar; other codes leave the field unchanged.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0: _rapor_secenekleri.miktar1_secenek = enum_siparis_miktar_secenekleri.Gosterme; break;
                case 1: _rapor_secenekleri.miktar1_secenek = enum_siparis_miktar_secenekleri.SiparisMiktari; break;
                case 2: _rapor_secenekleri.miktar1_secenek = enum_siparis_miktar_secenekleri.TeslimEdilenMiktar; break;
                case 3: _rapor_secenekleri.miktar1_secenek = enum_siparis_miktar_secenekleri.BekleyenMiktar; break;
                case 4: _rapor_secenekleri.miktar1_secenek = enum_siparis_miktar_secenekleri.VazgecilenMiktar; break;
            }

            // Disposes and collects the popup before refreshing the label.
            sender.Dispose();
            sender = null;
            GC.Collect();

            this.l_miktar1.Text = GetMiktar1String();
        }

        /// <summary>
        /// Returns resource text for miktar1_secenek, or an empty string for an unmapped value.
        /// </summary>
        public String GetMiktar1String()
        {
            switch (_rapor_secenekleri.miktar1_secenek)
            {
                case enum_siparis_miktar_secenekleri.Gosterme: return AppResource.enum_siparis_miktar_secenekleri_Gosterme;
                case enum_siparis_miktar_secenekleri.SiparisMiktari: return AppResource.enum_siparis_miktar_secenekleri_SiparisMiktari;
                case enum_siparis_miktar_secenekleri.TeslimEdilenMiktar: return AppResource.enum_siparis_miktar_secenekleri_TeslimEdilenMiktar;
                case enum_siparis_miktar_secenekleri.BekleyenMiktar: return AppResource.enum_siparis_miktar_secenekleri_BekleyenMiktar;
                case enum_siparis_miktar_secenekleri.VazgecilenMiktar: return AppResource.enum_siparis_miktar_secenekleri_VazgecilenMiktar;

            }
            return "";
        }
        #endregion



        //MIKTAR2
        #region Miktar 2
        void Miktar2_Tapped(object sender, EventArgs e)
        {
            // Quantity list for slot 2, titled with the quantity resource followed by " 2".
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_miktar + " 2";
            settings.liste = new List<GenelList>();

            // The same five-entry list as slot 1.
            List<String> liste = RaporHelper.GetSatisMiktarSecenekleriList();
            int index = 0;
            foreach (String item in liste)
            {
                settings.liste.Add(new GenelList(index.ToString(), item));
                index++;
            }

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;

            // Same open order as the other lists.
            GenelListSecimi popup = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(popup);
            popup.OnItemSelected += Miktar2_OnItemSelected;
            popup.OnCancel += Secimview_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Handles a pick for quantity slot 2 and writes only miktar2_secenek.
        /// </summary>
        void Miktar2_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this._parent_view.Children.Remove(sender);
            OnClosePopup();

            // Same code-to-enum table as Miktar1_OnItemSelected.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0: _rapor_secenekleri.miktar2_secenek = enum_siparis_miktar_secenekleri.Gosterme; break;
                case 1: _rapor_secenekleri.miktar2_secenek = enum_siparis_miktar_secenekleri.SiparisMiktari; break;
                case 2: _rapor_secenekleri.miktar2_secenek = enum_siparis_miktar_secenekleri.TeslimEdilenMiktar; break;
                case 3: _rapor_secenekleri.miktar2_secenek = enum_siparis_miktar_secenekleri.BekleyenMiktar; break;
                case 4: _rapor_secenekleri.miktar2_secenek = enum_siparis_miktar_secenekleri.VazgecilenMiktar; break;
            }

            // Disposes and collects the popup before refreshing the label.
            sender.Dispose();
            sender = null;
            GC.Collect();

            this.l_miktar2.Text = GetMiktar2String();
        }
        /// <summary>
        /// Returns resource text for miktar2_secenek, or an empty string for an unmapped value.
        /// </summary>
        public String GetMiktar2String()
        {
            switch (_rapor_secenekleri.miktar2_secenek)
            {
                case enum_siparis_miktar_secenekleri.Gosterme: return AppResource.enum_siparis_miktar_secenekleri_Gosterme;
                case enum_siparis_miktar_secenekleri.SiparisMiktari: return AppResource.enum_siparis_miktar_secenekleri_SiparisMiktari;
                case enum_siparis_miktar_secenekleri.TeslimEdilenMiktar: return AppResource.enum_siparis_miktar_secenekleri_TeslimEdilenMiktar;
                case enum_siparis_miktar_secenekleri.BekleyenMiktar: return AppResource.enum_siparis_miktar_secenekleri_BekleyenMiktar;
                case enum_siparis_miktar_secenekleri.VazgecilenMiktar: return AppResource.enum_siparis_miktar_secenekleri_VazgecilenMiktar;

            }
            return "";
        }
        #endregion



        //MIKTAR3
        #region Miktar 3
        void Miktar3_Tapped(object sender, EventArgs e)
        {
            // Quantity list for slot 3, titled with the quantity resource followed by " 3".
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_miktar + " 3";
            settings.liste = new List<GenelList>();

            // The same five-entry list as the other quantity slots.
            List<String> liste = RaporHelper.GetSatisMiktarSecenekleriList();
            int index = 0;
            foreach (String item in liste)
            {
                settings.liste.Add(new GenelList(index.ToString(), item));
                index++;
            }

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;

            // Same open order as the other lists.
            GenelListSecimi popup = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(popup);
            popup.OnItemSelected += Miktar3_OnItemSelected;
            popup.OnCancel += Secimview_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Handles a pick for quantity slot 3 and writes only miktar3_secenek.
        /// </summary>
        void Miktar3_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            this._parent_view.Children.Remove(sender);
            OnClosePopup();

            // Same code-to-enum table as the other quantity handlers; for example, code 2 is
            // TeslimEdilenMiktar.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0: _rapor_secenekleri.miktar3_secenek = enum_siparis_miktar_secenekleri.Gosterme; break;
                case 1: _rapor_secenekleri.miktar3_secenek = enum_siparis_miktar_secenekleri.SiparisMiktari; break;
                case 2: _rapor_secenekleri.miktar3_secenek = enum_siparis_miktar_secenekleri.TeslimEdilenMiktar; break;
                case 3: _rapor_secenekleri.miktar3_secenek = enum_siparis_miktar_secenekleri.BekleyenMiktar; break;
                case 4: _rapor_secenekleri.miktar3_secenek = enum_siparis_miktar_secenekleri.VazgecilenMiktar; break;
            }

            // Disposes and collects the popup before refreshing the label.
            sender.Dispose();
            sender = null;
            GC.Collect();

            this.l_miktar3.Text = GetMiktar3String();
        }

        /// <summary>
        /// Returns resource text for miktar3_secenek, or an empty string for an unmapped value.
        /// </summary>
        public String GetMiktar3String()
        {
            switch (_rapor_secenekleri.miktar3_secenek)
            {
                case enum_siparis_miktar_secenekleri.Gosterme: return AppResource.enum_siparis_miktar_secenekleri_Gosterme;
                case enum_siparis_miktar_secenekleri.SiparisMiktari: return AppResource.enum_siparis_miktar_secenekleri_SiparisMiktari;
                case enum_siparis_miktar_secenekleri.TeslimEdilenMiktar: return AppResource.enum_siparis_miktar_secenekleri_TeslimEdilenMiktar;
                case enum_siparis_miktar_secenekleri.BekleyenMiktar: return AppResource.enum_siparis_miktar_secenekleri_BekleyenMiktar;
                case enum_siparis_miktar_secenekleri.VazgecilenMiktar: return AppResource.enum_siparis_miktar_secenekleri_VazgecilenMiktar;

            }
            return "";
        }
        #endregion

        /// <summary>
        /// The navigation bar's cancel action hides the panel through _Hide without raising
        /// OnRaporStokSiparisSecenekSelected. Choices already written into the shared options
        /// object stay there.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }
        private void V_navigasyon_OnBaslikClicked()
        {
        }

        /// <summary>
        /// Disposes the Popup member inherited from the base class, if one is set, then clears it
        /// and forces a collection.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();

            Popup = null;
            GC.Collect();
        }

        /// <summary>
        /// Shows an alert on the host page with the given title and message, plus a single button
        /// whose text comes from AppResource.genel_tamam.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }



        /// <summary>
        /// Steps back to the most recent given weekday. Adding 7 before the modulo keeps diff in
        /// the range 0–6 even when the day difference is negative. For a Sunday with a Monday
        /// start, (7 + (0 - 1)) % 7 = 6, so it goes back six days; a Monday gives 0. Date drops any
        /// time part.
        /// </summary>
        static DateTime StartOfWeek(DateTime dt, DayOfWeek startOfWeek)
        {
            int diff = (7 + (dt.DayOfWeek - startOfWeek)) % 7;
            return dt.AddDays(-1 * diff).Date;
        }
    }
}
