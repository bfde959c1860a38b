/*
 * Shows a popup panel where the user edits the grouping, sorting, three amount and three quantity
 * settings of a stock-inventory report before the report is built. Show loads the XAML and builds
 * one caption/value row for each setting whose degistirebilir flag is set, then lays itself over
 * the whole parent AbsoluteLayout. Tapping a value opens a single-select GenelListSecimi picker.
 * The picked item's position is mapped to an enum value, written into the options object held in
 * _rapor_secenekleri, and the row text is refreshed. The parent must handle OnOpenPopup and
 * OnClosePopup, and the continue button hands the edited options back through
 * OnRaporStokEnvanterSecenekSelected.
 */
using Fenvelia.Mikro.Rapor.Genel;
// using Fenvelia.Mikro.Rapor.KarZarar; (names no namespace of the tree)
using Fenvelia.Mikro.Rapor.StokEnvanter;
// using Fenvelia.Mikro.Services; (names no namespace of the tree)
using Fenvelia.Mikro.Utility;
// using Fenvelia.Mikro.XamarinForms.Gorunumler.Liste.ItemTemplate; (names no namespace of the tree)
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Acr.UserDialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Fenvelia.Mikro.Locale.Resx;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class RaporStokEnvanterSecenekler : PopupGorunumBase
    {
        /// <summary>
        /// Raised by the continue button with this view and the options held in _rapor_secenekleri,
        /// after whatever edits the pickers have written into it.
        /// </summary>
        public delegate void RaporStokEnvanterSecenekHandler(RaporStokEnvanterSecenekler sender, RaporStokEnvanterSecenekleri raporstokenvantersecenekleri);
        public event RaporStokEnvanterSecenekHandler OnRaporStokEnvanterSecenekSelected;

        /// <summary>
        /// Raised with the picker view just before each picker is shown. It is invoked without a
        /// null check, so a handler must be attached before any value row can be tapped.
        /// </summary>
        public delegate void SetPopupHandler(PopupGorunumBase view);
        public event SetPopupHandler OnOpenPopup;

        /// <summary>
        /// Raised when a picker ends, by selection or by cancel. Like OnOpenPopup it is invoked
        /// directly, so it needs a subscriber before any picker is opened.
        /// </summary>
        public delegate void ClosePopupHandler();
        public event ClosePopupHandler OnClosePopup;

        /// <summary>
        /// The options being edited. Show reads its degistirebilir flags to decide which rows
        /// exist, every Get...String method reads the current choice from it, and every
        /// ..._OnItemSelected handler writes the picked value back into it.
        /// </summary>
        private RaporStokEnvanterSecenekleri _rapor_secenekleri;

        /// <summary>
        /// Value labels of the rows. Each is assigned only while its row is built in Show, so it
        /// stays null for a setting whose flag is false. The handlers that write to it are attached
        /// to that same label, so they can only run once it exists.
        /// </summary>
        private Label l_gruplama;
        private Label l_siralama;
        private Label l_tutar1;
        private Label l_tutar2;
        private Label l_tutar3;
        private Label l_miktar1;
        private Label l_miktar2;
        private Label l_miktar3;

        /// <summary>
        /// Only stores its arguments. InitializeComponent is deferred to Show, so the XAML elements
        /// used there (v_navigasyon, b_rapor_olustur, scroll_view, s_hersey) do not exist until
        /// Show runs.
        /// </summary>
        public RaporStokEnvanterSecenekler(ContentPage parent_page, AbsoluteLayout parent_view, RaporStokEnvanterSecenekleri rapor_secenekleri)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;

            // This is the single object the pickers write their results to and the one handed out
            // by the continue button.
            _rapor_secenekleri = rapor_secenekleri;
        }
        /// <summary>
        /// Call once, after the events are subscribed. Each call loads the XAML, subscribes the
        /// navigation and button handlers and adds this view to the parent layout, so a second call
        /// would repeat all three.
        /// </summary>
        public void Show()
        {
            // Loads the XAML here rather than in the constructor. With XamlCompilation set to
            // Skip, the markup is parsed at run time.
            InitializeComponent();

            // Sets up the shared navigation bar with a fixed title and no multi-select, filter or
            // search. Its cancel closes this whole panel.
            v_navigasyon._BaslikText = AppResource.genel_rapor_secimi;
            v_navigasyon._MultiSelect = false;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;

            // The bottom button only reports the options. The report itself is left to the
            // subscriber of OnRaporStokEnvanterSecenekSelected.
            b_rapor_olustur.Text = AppResource.genel_devam;

            // The grid has two columns: a 120-unit caption column and a value column that takes
            // the remaining width. RowSpacing of 1 leaves a one-unit gap between stacked rows.
            Grid grid_secenekler = new Grid()
            {
                ColumnSpacing = 0,
                RowSpacing = 1,
                Margin = new Thickness(0, 0, 0, 0),
                RowDefinitions = new RowDefinitionCollection(),
                ColumnDefinitions = new ColumnDefinitionCollection()
            };

            grid_secenekler.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(120, GridUnitType.Absolute) });
            grid_secenekler.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            // line is the next free grid row and grows only when a row is added, so rows stay
            // consecutive even when settings are hidden. tone flips after each added row to
            // alternate colors. Example: with only grouping and sorting enabled, grouping lands on
            // row 0 with tone false and sorting on row 1 with tone true.
            int line = 0;
            bool tone = false;
            // Every row gets a fixed height of 50 units.
            GridLength grid_row_height_auto = new GridLength(50, GridUnitType.Absolute);
            // Style shared by the left-hand caption labels: right-aligned, vertically centered,
            // bold, size 14, no margin.
            TextAlignment label_ha_1 = TextAlignment.End;
            TextAlignment label_va_1 = TextAlignment.Center;
            double label_font_size_1 = 14;
            Thickness label_margin_1 = new Thickness(0, 0, 0, 0);
            FontAttributes label_fontattributes_1 = FontAttributes.Bold;
            // Caption color pairs. A caption uses the _tone_one pair when tone is true and the
            // _tone_zero pair when tone is false.
            Color label_text_color_1_tone_one = Color.FromHex("#F0F0F0");
            Color label_text_color_1_tone_zero = Color.FromHex("#101010");
            Color label_background_color_1_tone_one = Color.FromHex("#101010");
            Color label_background_color_1_tone_zero = Color.FromHex("#E9E9E9");
            // Style shared by the right-hand value labels: left-aligned, vertically centered,
            // regular weight, size 14.
            TextAlignment value_ha_1 = TextAlignment.Start;
            TextAlignment value_va_1 = TextAlignment.Center;
            double value_font_size_1 = 14;
            Thickness value_margin_1 = new Thickness(0, 0, 0, 0);
            FontAttributes value_fontattributes_1 = FontAttributes.None;
            // Value color pairs, matched the other way round from the captions. A value label uses
            // the _tone_zero pair when tone is true and the _tone_one pair when tone is false. So
            // the first row, built with tone false, puts the caption's _tone_zero colors beside
            // the value's _tone_one colors.
            Color value_text_color_1_tone_zero = Color.FromHex("#F0F0F0");
            Color value_text_color_1_tone_one = Color.FromHex("#005d8d");
            Color value_background_color_1_tone_zero = Color.FromHex("#005d8d");
            Color value_background_color_1_tone_one = Color.FromHex("#E9E9E9");


            // The eight blocks below share one pattern. Each adds a row definition and places a
            // caption and a value label on the current line with tone-dependent colors. It then
            // attaches a tap handler to the value label, fills its text from the matching
            // Get...String method, flips tone and advances line. The blocks run in a fixed order:
            // grouping, amounts 1 to 3, quantities 1 to 3, then sorting.
            if (_rapor_secenekleri.degistirebilir_gruplandirma_secenegi)
            {
                // Adds the row that this block's two labels are placed on.
                grid_secenekler.RowDefinitions.Add(new RowDefinition() { Height = grid_row_height_auto });


                #region GRUPLAMA AŞAMASI

                // InputTransparent lets taps on the caption fall through. Only the value label
                // carries a tap recognizer.
                Label label_1 = new Label()
                {
                    InputTransparent = true,
                    Margin = label_margin_1,
                    Text = AppResource.genel_gruplama + " : ",
                    HorizontalTextAlignment = label_ha_1,
                    VerticalTextAlignment = label_va_1,
                    FontSize = label_font_size_1,
                    FontAttributes = label_fontattributes_1
                };
                if (tone)
                {
                    label_1.TextColor = label_text_color_1_tone_one;
                    label_1.BackgroundColor = label_background_color_1_tone_one;
                }
                else
                {
                    label_1.TextColor = label_text_color_1_tone_zero;
                    label_1.BackgroundColor = label_background_color_1_tone_zero;
                }
                Grid.SetRow(label_1, line);
                Grid.SetColumn(label_1, 0);

                // The value label is not input-transparent, so it receives the tap that opens the
                // grouping picker.
                l_gruplama = new Label()
                {
                    Margin = value_margin_1,
                    HorizontalTextAlignment = value_ha_1,
                    VerticalTextAlignment = value_va_1,
                    FontSize = value_font_size_1,
                    FontAttributes = value_fontattributes_1
                };

                if (tone)
                {
                    l_gruplama.TextColor = value_text_color_1_tone_zero;
                    l_gruplama.BackgroundColor = value_background_color_1_tone_zero;
                }
                else
                {
                    l_gruplama.TextColor = value_text_color_1_tone_one;
                    l_gruplama.BackgroundColor = value_background_color_1_tone_one;
                }
                if (_rapor_secenekleri.degistirebilir_gruplandirma_secenegi)
                {
                    TapGestureRecognizer Gruplama_tap = new TapGestureRecognizer();
                    // Gruplama_Tapped opens the picker; its selection handler later rewrites
                    // l_gruplama.Text.
                    Gruplama_tap.Tapped += Gruplama_Tapped;
                    l_gruplama.GestureRecognizers.Add(Gruplama_tap);
                }
                // The initial text reflects the value already stored in the options object, so a
                // preset grouping shows before any tap.
                l_gruplama.Text = GetGruplamaString();

                Grid.SetRow(l_gruplama, line);
                Grid.SetColumn(l_gruplama, 1);

                // Both labels are added to the grid only after their row and column have been set.
                grid_secenekler.Children.Add(label_1);
                grid_secenekler.Children.Add(l_gruplama);

                #endregion



                // Flips the tone so the next added row uses the opposite color pairing.
                if (tone)
                {
                    tone = false;
                }
                else
                {
                    tone = true;
                }

                // Advances to the next row only after this one is filled, which keeps row numbers
                // free of gaps.
                line++;
            }
            // Amount 1 row. It has the same layout as the grouping row, but its tap edits
            // tutar1_secenek.
            if (_rapor_secenekleri.degistirebilir_tutar1_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition() { Height = grid_row_height_auto });


                #region TUTAR 1 AŞAMASI

                // The caption is the localized amount word followed by " 1 : ".
                Label label_4 = new Label()
                {
                    InputTransparent = true,
                    Margin = label_margin_1,
                    Text = AppResource.genel_tutar + " 1 : ",
                    HorizontalTextAlignment = label_ha_1,
                    VerticalTextAlignment = label_va_1,
                    FontSize = label_font_size_1,
                    FontAttributes = label_fontattributes_1
                };
                if (tone)
                {
                    label_4.TextColor = label_text_color_1_tone_one;
                    label_4.BackgroundColor = label_background_color_1_tone_one;
                }
                else
                {
                    label_4.TextColor = label_text_color_1_tone_zero;
                    label_4.BackgroundColor = label_background_color_1_tone_zero;
                }

                Grid.SetRow(label_4, line);
                Grid.SetColumn(label_4, 0);

                l_tutar1 = new Label()
                {
                    Margin = value_margin_1,
                    HorizontalTextAlignment = value_ha_1,
                    VerticalTextAlignment = value_va_1,
                    FontSize = value_font_size_1,
                    FontAttributes = value_fontattributes_1
                };

                if (tone)
                {
                    l_tutar1.TextColor = value_text_color_1_tone_zero;
                    l_tutar1.BackgroundColor = value_background_color_1_tone_zero;
                }
                else
                {
                    l_tutar1.TextColor = value_text_color_1_tone_one;
                    l_tutar1.BackgroundColor = value_background_color_1_tone_one;
                }
                if (_rapor_secenekleri.degistirebilir_tutar1_secenek)
                {
                    TapGestureRecognizer Gruplama_tap = new TapGestureRecognizer();
                    Gruplama_tap.Tapped += Tutar1_Tapped;
                    l_tutar1.GestureRecognizers.Add(Gruplama_tap);
                }
                // The starting text comes from GetTutar1String, which is empty for a value it does
                // not map.
                l_tutar1.Text = GetTutar1String();

                Grid.SetRow(l_tutar1, line);
                Grid.SetColumn(l_tutar1, 1);

                grid_secenekler.Children.Add(label_4);
                grid_secenekler.Children.Add(l_tutar1);

                #endregion



                if (tone)
                {
                    tone = false;
                }
                else
                {
                    tone = true;
                }

                line++;
            }
            // Amount 2 row, edits tutar2_secenek. Its position and tone depend on how many rows
            // were added above it.
            if (_rapor_secenekleri.degistirebilir_tutar2_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition() { Height = grid_row_height_auto });

                #region TUTAR 2 AŞAMASI

                Label label_11 = new Label()
                {
                    InputTransparent = true,
                    Margin = label_margin_1,
                    Text = AppResource.genel_tutar + " 2 : ",
                    HorizontalTextAlignment = label_ha_1,
                    VerticalTextAlignment = label_va_1,
                    FontSize = label_font_size_1,
                    FontAttributes = label_fontattributes_1
                };
                if (tone)
                {
                    label_11.TextColor = label_text_color_1_tone_one;
                    label_11.BackgroundColor = label_background_color_1_tone_one;
                }
                else
                {
                    label_11.TextColor = label_text_color_1_tone_zero;
                    label_11.BackgroundColor = label_background_color_1_tone_zero;
                }

                Grid.SetRow(label_11, line);
                Grid.SetColumn(label_11, 0);

                l_tutar2 = new Label()
                {
                    Margin = value_margin_1,
                    HorizontalTextAlignment = value_ha_1,
                    VerticalTextAlignment = value_va_1,
                    FontSize = value_font_size_1,
                    FontAttributes = value_fontattributes_1
                };

                if (tone)
                {
                    l_tutar2.TextColor = value_text_color_1_tone_zero;
                    l_tutar2.BackgroundColor = value_background_color_1_tone_zero;
                }
                else
                {
                    l_tutar2.TextColor = value_text_color_1_tone_one;
                    l_tutar2.BackgroundColor = value_background_color_1_tone_one;
                }
                if (_rapor_secenekleri.degistirebilir_tutar2_secenek)
                {
                    TapGestureRecognizer Gruplama_tap = new TapGestureRecognizer();
                    Gruplama_tap.Tapped += Tutar2_Tapped;
                    l_tutar2.GestureRecognizers.Add(Gruplama_tap);
                }
                l_tutar2.Text = GetTutar2String();

                Grid.SetRow(l_tutar2, line);
                Grid.SetColumn(l_tutar2, 1);

                grid_secenekler.Children.Add(label_11);
                grid_secenekler.Children.Add(l_tutar2);

                #endregion



                if (tone)
                {
                    tone = false;
                }
                else
                {
                    tone = true;
                }

                line++;
            }
            // Amount 3 row, edits tutar3_secenek.
            if (_rapor_secenekleri.degistirebilir_tutar3_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition() { Height = grid_row_height_auto });


                #region TUTAR 3 AŞAMASI

                Label label_16 = new Label()
                {
                    InputTransparent = true,
                    Margin = label_margin_1,
                    Text = AppResource.genel_tutar + " 3 : ",
                    HorizontalTextAlignment = label_ha_1,
                    VerticalTextAlignment = label_va_1,
                    FontSize = label_font_size_1,
                    FontAttributes = label_fontattributes_1
                };
                if (tone)
                {
                    label_16.TextColor = label_text_color_1_tone_one;
                    label_16.BackgroundColor = label_background_color_1_tone_one;
                }
                else
                {
                    label_16.TextColor = label_text_color_1_tone_zero;
                    label_16.BackgroundColor = label_background_color_1_tone_zero;
                }

                Grid.SetRow(label_16, line);
                Grid.SetColumn(label_16, 0);

                l_tutar3 = new Label()
                {
                    Margin = value_margin_1,
                    HorizontalTextAlignment = value_ha_1,
                    VerticalTextAlignment = value_va_1,
                    FontSize = value_font_size_1,
                    FontAttributes = value_fontattributes_1
                };

                if (tone)
                {
                    l_tutar3.TextColor = value_text_color_1_tone_zero;
                    l_tutar3.BackgroundColor = value_background_color_1_tone_zero;
                }
                else
                {
                    l_tutar3.TextColor = value_text_color_1_tone_one;
                    l_tutar3.BackgroundColor = value_background_color_1_tone_one;
                }
                if (_rapor_secenekleri.degistirebilir_tutar3_secenek)
                {
                    TapGestureRecognizer Gruplama_tap = new TapGestureRecognizer();
                    Gruplama_tap.Tapped += Tutar3_Tapped;
                    l_tutar3.GestureRecognizers.Add(Gruplama_tap);
                }
                l_tutar3.Text = GetTutar3String();


                Grid.SetRow(l_tutar3, line);
                Grid.SetColumn(l_tutar3, 1);

                grid_secenekler.Children.Add(label_16);
                grid_secenekler.Children.Add(l_tutar3);

                #endregion



                if (tone)
                {
                    tone = false;
                }
                else
                {
                    tone = true;
                }

                line++;
            }
            // Quantity 1 row. The tap opens the quantity picker for miktar1_secenek.
            if (_rapor_secenekleri.degistirebilir_miktar1_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition() { Height = grid_row_height_auto });


                #region MİKTAR 1 AŞAMASI

                Label label_25 = new Label()
                {
                    InputTransparent = true,
                    Margin = label_margin_1,
                    Text = AppResource.genel_miktar + " 1 : ",
                    HorizontalTextAlignment = label_ha_1,
                    VerticalTextAlignment = label_va_1,
                    FontSize = label_font_size_1,
                    FontAttributes = label_fontattributes_1
                };
                if (tone)
                {
                    label_25.TextColor = label_text_color_1_tone_one;
                    label_25.BackgroundColor = label_background_color_1_tone_one;
                }
                else
                {
                    label_25.TextColor = label_text_color_1_tone_zero;
                    label_25.BackgroundColor = label_background_color_1_tone_zero;
                }

                Grid.SetRow(label_25, line);
                Grid.SetColumn(label_25, 0);

                l_miktar1 = new Label()
                {
                    Margin = value_margin_1,
                    HorizontalTextAlignment = value_ha_1,
                    VerticalTextAlignment = value_va_1,
                    FontSize = value_font_size_1,
                    FontAttributes = value_fontattributes_1
                };

                if (tone)
                {
                    l_miktar1.TextColor = value_text_color_1_tone_zero;
                    l_miktar1.BackgroundColor = value_background_color_1_tone_zero;
                }
                else
                {
                    l_miktar1.TextColor = value_text_color_1_tone_one;
                    l_miktar1.BackgroundColor = value_background_color_1_tone_one;
                }

                if (_rapor_secenekleri.degistirebilir_miktar1_secenek)
                {
                    TapGestureRecognizer Gruplama_tap = new TapGestureRecognizer();
                    Gruplama_tap.Tapped += Miktar1_Tapped;
                    l_miktar1.GestureRecognizers.Add(Gruplama_tap);
                }
                l_miktar1.Text = GetMiktar1String();

                Grid.SetRow(l_miktar1, line);
                Grid.SetColumn(l_miktar1, 1);

                grid_secenekler.Children.Add(label_25);
                grid_secenekler.Children.Add(l_miktar1);

                #endregion



                if (tone)
                {
                    tone = false;
                }
                else
                {
                    tone = true;
                }

                line++;
            }
            // Quantity 2 row, edits miktar2_secenek.
            if (_rapor_secenekleri.degistirebilir_miktar2_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition() { Height = grid_row_height_auto });


                #region MİKTAR 2 AŞAMASI

                Label label_34 = new Label()
                {
                    InputTransparent = true,
                    Margin = label_margin_1,
                    Text = AppResource.genel_miktar + " 2 : ",
                    HorizontalTextAlignment = label_ha_1,
                    VerticalTextAlignment = label_va_1,
                    FontSize = label_font_size_1,
                    FontAttributes = label_fontattributes_1
                };
                if (tone)
                {
                    label_34.TextColor = label_text_color_1_tone_one;
                    label_34.BackgroundColor = label_background_color_1_tone_one;
                }
                else
                {
                    label_34.TextColor = label_text_color_1_tone_zero;
                    label_34.BackgroundColor = label_background_color_1_tone_zero;
                }

                Grid.SetRow(label_34, line);
                Grid.SetColumn(label_34, 0);

                l_miktar2 = new Label()
                {
                    Margin = value_margin_1,
                    HorizontalTextAlignment = value_ha_1,
                    VerticalTextAlignment = value_va_1,
                    FontSize = value_font_size_1,
                    FontAttributes = value_fontattributes_1
                };

                if (tone)
                {
                    l_miktar2.TextColor = value_text_color_1_tone_zero;
                    l_miktar2.BackgroundColor = value_background_color_1_tone_zero;
                }
                else
                {
                    l_miktar2.TextColor = value_text_color_1_tone_one;
                    l_miktar2.BackgroundColor = value_background_color_1_tone_one;
                }
                if (_rapor_secenekleri.degistirebilir_miktar2_secenek)
                {
                    TapGestureRecognizer Gruplama_tap = new TapGestureRecognizer();
                    Gruplama_tap.Tapped += Miktar2_Tapped;
                    l_miktar2.GestureRecognizers.Add(Gruplama_tap);
                }
                l_miktar2.Text = GetMiktar2String();

                Grid.SetRow(l_miktar2, line);
                Grid.SetColumn(l_miktar2, 1);

                grid_secenekler.Children.Add(label_34);
                grid_secenekler.Children.Add(l_miktar2);

                #endregion



                if (tone)
                {
                    tone = false;
                }
                else
                {
                    tone = true;
                }

                line++;
            }
            // Quantity 3 row, edits miktar3_secenek.
            if (_rapor_secenekleri.degistirebilir_miktar3_secenek)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition() { Height = grid_row_height_auto });



                #region MİKTAR 3 AŞAMASI

                Label label_43 = new Label()
                {
                    InputTransparent = true,
                    Margin = label_margin_1,
                    Text = AppResource.genel_miktar + " 3 : ",
                    HorizontalTextAlignment = label_ha_1,
                    VerticalTextAlignment = label_va_1,
                    FontSize = label_font_size_1,
                    FontAttributes = label_fontattributes_1
                };
                if (tone)
                {
                    label_43.TextColor = label_text_color_1_tone_one;
                    label_43.BackgroundColor = label_background_color_1_tone_one;
                }
                else
                {
                    label_43.TextColor = label_text_color_1_tone_zero;
                    label_43.BackgroundColor = label_background_color_1_tone_zero;
                }

                Grid.SetRow(label_43, line);
                Grid.SetColumn(label_43, 0);

                l_miktar3 = new Label()
                {
                    Margin = value_margin_1,
                    HorizontalTextAlignment = value_ha_1,
                    VerticalTextAlignment = value_va_1,
                    FontSize = value_font_size_1,
                    FontAttributes = value_fontattributes_1
                };

                if (tone)
                {
                    l_miktar3.TextColor = value_text_color_1_tone_zero;
                    l_miktar3.BackgroundColor = value_background_color_1_tone_zero;
                }
                else
                {
                    l_miktar3.TextColor = value_text_color_1_tone_one;
                    l_miktar3.BackgroundColor = value_background_color_1_tone_one;
                }

                if (_rapor_secenekleri.degistirebilir_miktar3_secenek)
                {
                    TapGestureRecognizer Gruplama_tap = new TapGestureRecognizer();
                    Gruplama_tap.Tapped += Miktar3_Tapped;
                    l_miktar3.GestureRecognizers.Add(Gruplama_tap);
                }
                l_miktar3.Text = GetMiktar3String();


                Grid.SetRow(l_miktar3, line);
                Grid.SetColumn(l_miktar3, 1);

                grid_secenekler.Children.Add(label_43);
                grid_secenekler.Children.Add(l_miktar3);

                #endregion



                if (tone)
                {
                    tone = false;
                }
                else
                {
                    tone = true;
                }

                line++;
            }
            // The sorting row always comes last among the enabled rows, and it edits
            // siralama_secenegi.
            if (_rapor_secenekleri.degistirebilir_siralama_secenegi)
            {
                grid_secenekler.RowDefinitions.Add(new RowDefinition() { Height = grid_row_height_auto });


                #region SIRALAMA AŞAMASI

                Label label_52 = new Label()
                {
                    InputTransparent = true,
                    Margin = label_margin_1,
                    Text = AppResource.genel_siralama + " : ",
                    HorizontalTextAlignment = label_ha_1,
                    VerticalTextAlignment = label_va_1,
                    FontSize = label_font_size_1,
                    FontAttributes = label_fontattributes_1
                };
                if (tone)
                {
                    label_52.TextColor = label_text_color_1_tone_one;
                    label_52.BackgroundColor = label_background_color_1_tone_one;
                }
                else
                {
                    label_52.TextColor = label_text_color_1_tone_zero;
                    label_52.BackgroundColor = label_background_color_1_tone_zero;
                }
                Grid.SetRow(label_52, line);
                Grid.SetColumn(label_52, 0);

                l_siralama = new Label()
                {
                    Margin = value_margin_1,
                    HorizontalTextAlignment = value_ha_1,
                    VerticalTextAlignment = value_va_1,
                    FontSize = value_font_size_1,
                    FontAttributes = value_fontattributes_1
                };

                if (tone)
                {
                    l_siralama.TextColor = value_text_color_1_tone_zero;
                    l_siralama.BackgroundColor = value_background_color_1_tone_zero;
                }
                else
                {
                    l_siralama.TextColor = value_text_color_1_tone_one;
                    l_siralama.BackgroundColor = value_background_color_1_tone_one;
                }
                if (_rapor_secenekleri.degistirebilir_siralama_secenegi)
                {
                    TapGestureRecognizer Gruplama_tap = new TapGestureRecognizer();
                    Gruplama_tap.Tapped += Siralama_Tapped;
                    l_siralama.GestureRecognizers.Add(Gruplama_tap);
                }
                l_siralama.Text = GetSiralamaString();
                Grid.SetRow(l_siralama, line);
                Grid.SetColumn(l_siralama, 1);

                grid_secenekler.Children.Add(label_52);
                grid_secenekler.Children.Add(l_siralama);

                #endregion



                if (tone)
                {
                    tone = false;
                }
                else
                {
                    tone = true;
                }

                line++;
            }


            // The finished grid becomes the scroll view's content, so a tall set of rows can
            // scroll inside the panel.
            scroll_view.Content = grid_secenekler;

            // Subscribed here because b_rapor_olustur only exists after InitializeComponent in
            // this method.
            b_rapor_olustur.Clicked += B_rapor_olustur_Clicked;

            EkranGuncelle();


            // The inner content s_hersey is centered at (0.5, 0.5) with a proportional size of
            // x/100 by y/100. With 98 and 98 that is 0.98 of the parent's width and height, which
            // leaves a 1 percent border on every side.
            double x = 98;
            double y = 98;
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, x / 100, y / 100));

            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // This view is stretched over the whole parent (0, 0, 1, 1 with all values
            // proportional), so it covers the page beneath it while open.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
        }

        public void EkranGuncelle()
        {


        }

        /// <summary>
        /// Reports the current options to the subscriber and does not hide or remove this view
        /// itself. Without a subscriber the click has no effect.
        /// </summary>
        private void B_rapor_olustur_Clicked(object sender, EventArgs e)
        {
            if (OnRaporStokEnvanterSecenekSelected != null)
            {
                OnRaporStokEnvanterSecenekSelected(this, _rapor_secenekleri);
            }

        }

        #region Gruplama Fonksiyonları   

        /// <summary>
        /// Builds the grouping picker. Items come from RaporHelper's grouping list and are coded by
        /// position as "0", "1" and so on, which Gruplama_OnItemSelected parses back. The helper's
        /// list order must therefore match the switch cases there.
        /// </summary>
        private void Gruplama_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_gruplama;
            settings.liste = new List<GenelList>();
            List<string> List = RaporHelper.GetStokEnvanterGruplamaSecenekleriList();
            int i = 0;
            foreach (string item in List)
            {
                // The item code is the position as text, so its value is stable only as long as
                // the list order is.
                settings.liste.Add(new GenelList(i.ToString(), item));
                i++;
            }
            // The picker takes 95 percent of the width and height and shows a search box. It hides
            // the item codes, since they are only position numbers.
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, settings);
            // The picker is announced to the parent before its handlers are attached and before
            // Show. The handlers are attached before Show so they are in place when the picker
            // appears.
            OnOpenPopup(secimview);
            secimview.OnItemSelected += Gruplama_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Cancel handler shared by every picker opened here. It only raises OnClosePopup; unlike
        /// the selection handlers, it neither removes the picker from the layout nor disposes it.
        /// </summary>
        private void Secimview_OnCancel()
        {
            OnClosePopup();
        }

        /// <summary>
        /// Runs when a grouping item is picked. It removes the picker from the parent layout,
        /// notifies the parent, maps the code to an enum value, disposes the picker and refreshes
        /// the row. Only SelectedItem[0] is read because the picker is single-select. An empty list
        /// would throw at this index, and a code outside 0 to 6 leaves gruplandirma_secenegi
        /// unchanged.
        /// </summary>
        private void Gruplama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            // The code is the item's list position. Example: the fifth item was coded "4" and
            // selects stok_reyon.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.gruplandirma_secenegi = enum_stok_envanter_gruplandirma_secenekleri.stok;
                    break;
                case 1:
                    _rapor_secenekleri.gruplandirma_secenegi = enum_stok_envanter_gruplandirma_secenekleri.stok_ana_grubu;
                    break;
                case 2:
                    _rapor_secenekleri.gruplandirma_secenegi = enum_stok_envanter_gruplandirma_secenekleri.stok_uretici;
                    break;
                case 3:
                    _rapor_secenekleri.gruplandirma_secenegi = enum_stok_envanter_gruplandirma_secenekleri.stok_marka;
                    break;
                case 4:
                    _rapor_secenekleri.gruplandirma_secenegi = enum_stok_envanter_gruplandirma_secenekleri.stok_reyon;
                    break;
                case 5:
                    _rapor_secenekleri.gruplandirma_secenegi = enum_stok_envanter_gruplandirma_secenekleri.stok_kategori;
                    break;

                case 6:
                    _rapor_secenekleri.gruplandirma_secenegi = enum_stok_envanter_gruplandirma_secenekleri.depo;
                    break;

            }

            // The picker is disposed only after it has been taken out of the layout, and a full
            // garbage collection is then forced. Setting sender to null only clears this
            // parameter.
            sender.Dispose();
            sender = null;
            GC.Collect();
            // Text is rebuilt from the stored enum value rather than from the picked item's text,
            // so the row shows the resource string for what was actually saved.
            l_gruplama.Text = GetGruplamaString();
        }

        /// <summary>
        /// Maps the stored grouping to its localized text. A value with no case returns an empty
        /// string, which leaves the row blank.
        /// </summary>
        public string GetGruplamaString()
        {
            switch (_rapor_secenekleri.gruplandirma_secenegi)
            {
                case enum_stok_envanter_gruplandirma_secenekleri.stok:
                    return AppResource.enum_gruplandirma_secenekleri_Stok;
                case enum_stok_envanter_gruplandirma_secenekleri.stok_ana_grubu:
                    return AppResource.enum_gruplandirma_secenekleri_StokAnaGrubu;
                case enum_stok_envanter_gruplandirma_secenekleri.stok_uretici:
                    return AppResource.enum_gruplandirma_secenekleri_StokUretici;
                case enum_stok_envanter_gruplandirma_secenekleri.stok_marka:
                    return AppResource.enum_gruplandirma_secenekleri_StokMarka;
                case enum_stok_envanter_gruplandirma_secenekleri.stok_reyon:
                    return AppResource.enum_gruplandirma_secenekleri_StokReyon;
                case enum_stok_envanter_gruplandirma_secenekleri.stok_kategori:
                    return AppResource.enum_gruplandirma_secenekleri_StokKategori;
                case enum_stok_envanter_gruplandirma_secenekleri.depo:
                    return AppResource.enum_gruplandirma_secenekleri_Depo;
            }

            return "";
        }

        #endregion

        #region Siralama Fonksiyonları   

        /// <summary>
        /// Sorting picker, built the same way as the grouping picker. Its items come from
        /// RaporHelper.GetSatisSiparisSiralamaSecenekleriList, whose order must line up with the
        /// eight cases of Siralama_OnItemSelected.
        /// </summary>
        private void Siralama_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_siralama;
            settings.liste = new List<GenelList>();
            List<string> List = RaporHelper.GetSatisSiparisSiralamaSecenekleriList();
            int i = 0;
            foreach (string item in List)
            {
                settings.liste.Add(new GenelList(i.ToString(), item));
                i++;
            }
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(secimview);
            secimview.OnItemSelected += Siralama_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Codes 0 to 7 map to kod, isim, tutar1 to tutar3 and miktar1 to miktar3; any other code
        /// leaves siralama_secenegi as it was. Example: the third item, coded "2", selects tutar1.
        /// </summary>
        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.kod;
                    break;
                case 1:
                    _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.isim;
                    break;
                case 2:
                    _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.tutar1;
                    break;
                case 3:
                    _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.tutar2;
                    break;
                case 4:
                    _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.tutar3;
                    break;
                case 5:
                    _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.miktar1;
                    break;
                case 6:
                    _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.miktar2;
                    break;
                case 7:
                    _rapor_secenekleri.siralama_secenegi = enum_siralama_secenekleri.miktar3;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
            l_siralama.Text = GetSiralamaString();
        }

        /// <summary>
        /// Localized text for the stored sort order. Values without a case give an empty string.
        /// </summary>
        public string GetSiralamaString()
        {
            switch (_rapor_secenekleri.siralama_secenegi)
            {
                case enum_siralama_secenekleri.kod:
                    return AppResource.enum_siralama_secenekleri_Kod;
                case enum_siralama_secenekleri.isim:
                    return AppResource.enum_siralama_secenekleri_Isim;
                case enum_siralama_secenekleri.tutar1:
                    return AppResource.enum_siralama_secenekleri_Tutar1;
                case enum_siralama_secenekleri.tutar2:
                    return AppResource.enum_siralama_secenekleri_Tutar2;
                case enum_siralama_secenekleri.tutar3:
                    return AppResource.enum_siralama_secenekleri_Tutar3;
                case enum_siralama_secenekleri.miktar1:
                    return AppResource.enum_siralama_secenekleri_Miktar1;
                case enum_siralama_secenekleri.miktar2:
                    return AppResource.enum_siralama_secenekleri_Miktar2;
                case enum_siralama_secenekleri.miktar3:
                    return AppResource.enum_siralama_secenekleri_Miktar3;
            }

            return "";
        }

        #endregion

        #region Tutar 1 Fonksiyonları

        /// <summary>
        /// Amount 1 picker over RaporHelper's amount list, titled with the amount caption plus "
        /// 1". The amount 2 and 3 pickers reuse the same list and differ only in title and target
        /// field.
        /// </summary>
        private void Tutar1_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_tutar + " 1";
            settings.liste = new List<GenelList>();
            List<string> List = RaporHelper.GetStokEnvanterTutarSecenekleriList();
            int i = 0;
            foreach (string item in List)
            {
                settings.liste.Add(new GenelList(i.ToString(), item));
                i++;
            }
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(secimview);
            secimview.OnItemSelected += Tutar1_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Only two codes are recognised: 0 stores gosterme and 1 stores stok_toplam. Any other
        /// code leaves tutar1_secenek unchanged but still closes and disposes the picker.
        /// </summary>
        private void Tutar1_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.tutar1_secenek = enum_stok_envanter_tutar_secenekleri.gosterme;
                    break;
                case 1:
                    _rapor_secenekleri.tutar1_secenek = enum_stok_envanter_tutar_secenekleri.stok_toplam;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
            l_tutar1.Text = GetTutar1String();
        }

        /// <summary>
        /// stok_toplam is shown with the plain amount caption rather than an enum-specific text.
        /// Unrecognised values give an empty string.
        /// </summary>
        public string GetTutar1String()
        {
            switch (_rapor_secenekleri.tutar1_secenek)
            {
                case enum_stok_envanter_tutar_secenekleri.gosterme:
                    return AppResource.enum_tutar_secenekleri_Gosterme;
                case enum_stok_envanter_tutar_secenekleri.stok_toplam:
                    return AppResource.genel_tutar;
            }

            return "";
        }

        #endregion

        #region Tutar 2 Fonksiyonları

        /// <summary>
        /// Differs from Tutar1_Tapped only in the " 2" title and in routing the selection to
        /// Tutar2_OnItemSelected.
        /// </summary>
        private void Tutar2_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_tutar + " 2";
            settings.liste = new List<GenelList>();
            List<string> List = RaporHelper.GetStokEnvanterTutarSecenekleriList();
            int i = 0;
            foreach (string item in List)
            {
                settings.liste.Add(new GenelList(i.ToString(), item));
                i++;
            }
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(secimview);
            secimview.OnItemSelected += Tutar2_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Same two-code mapping as amount 1, written to tutar2_secenek and shown in l_tutar2.
        /// </summary>
        private void Tutar2_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.tutar2_secenek = enum_stok_envanter_tutar_secenekleri.gosterme;
                    break;
                case 1:
                    _rapor_secenekleri.tutar2_secenek = enum_stok_envanter_tutar_secenekleri.stok_toplam;
                    break;

            }

            sender.Dispose();
            sender = null;
            GC.Collect();
            l_tutar2.Text = GetTutar2String();
        }

        /// <summary>
        /// Same texts as GetTutar1String, read from tutar2_secenek.
        /// </summary>
        public string GetTutar2String()
        {
            switch (_rapor_secenekleri.tutar2_secenek)
            {
                case enum_stok_envanter_tutar_secenekleri.gosterme:
                    return AppResource.enum_tutar_secenekleri_Gosterme;
                case enum_stok_envanter_tutar_secenekleri.stok_toplam:
                    return AppResource.genel_tutar;
            }

            return "";
        }

        #endregion

        #region Tutar 3 Fonksiyonları

        /// <summary>
        /// Differs from Tutar1_Tapped only in the " 3" title and in routing the selection to
        /// Tutar3_OnItemSelected.
        /// </summary>
        private void Tutar3_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_tutar + " 3";
            settings.liste = new List<GenelList>();
            List<string> List = RaporHelper.GetStokEnvanterTutarSecenekleriList();
            int i = 0;
            foreach (string item in List)
            {
                settings.liste.Add(new GenelList(i.ToString(), item));
                i++;
            }
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(secimview);
            secimview.OnItemSelected += Tutar3_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Same two-code mapping, written to tutar3_secenek and shown in l_tutar3.
        /// </summary>
        private void Tutar3_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.tutar3_secenek = enum_stok_envanter_tutar_secenekleri.gosterme;
                    break;
                case 1:
                    _rapor_secenekleri.tutar3_secenek = enum_stok_envanter_tutar_secenekleri.stok_toplam;
                    break;

            }

            sender.Dispose();
            sender = null;
            GC.Collect();
            l_tutar3.Text = GetTutar3String();
        }

        /// <summary>
        /// Same texts as GetTutar1String, read from tutar3_secenek.
        /// </summary>
        public string GetTutar3String()
        {
            switch (_rapor_secenekleri.tutar3_secenek)
            {
                case enum_stok_envanter_tutar_secenekleri.gosterme:
                    return AppResource.enum_tutar_secenekleri_Gosterme;
                case enum_stok_envanter_tutar_secenekleri.stok_toplam:
                    return AppResource.genel_tutar;
            }

            return "";
        }

        #endregion

        #region Miktar 1 

        /// <summary>
        /// Quantity 1 picker over RaporHelper's quantity list, titled with the quantity caption
        /// plus " 1". The quantity 2 and 3 pickers reuse this list.
        /// </summary>
        private void Miktar1_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_miktar + " 1";
            settings.liste = new List<GenelList>();
            List<string> List = RaporHelper.GetStokEnvanterMiktarSecenekleriList();
            int i = 0;
            foreach (string item in List)
            {
                settings.liste.Add(new GenelList(i.ToString(), item));
                i++;
            }
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(secimview);
            secimview.OnItemSelected += Miktar1_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Codes 0 to 3 map to gosterme and to the unit 1, 2 and 3 totals; other codes leave
        /// miktar1_secenek unchanged. Example: the third item, coded "2", stores
        /// stok_miktar2_toplam, which GetMiktar1String shows as the quantity caption plus " (Birim
        /// 2)".
        /// </summary>
        private void Miktar1_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.miktar1_secenek = enum_stok_envanter_miktar_secenekleri.gosterme;
                    break;
                case 1:
                    _rapor_secenekleri.miktar1_secenek = enum_stok_envanter_miktar_secenekleri.stok_miktar1_toplam;
                    break;
                case 2:
                    _rapor_secenekleri.miktar1_secenek = enum_stok_envanter_miktar_secenekleri.stok_miktar2_toplam;
                    break;
                case 3:
                    _rapor_secenekleri.miktar1_secenek = enum_stok_envanter_miktar_secenekleri.stok_miktar3_toplam;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
            l_miktar1.Text = GetMiktar1String();
        }

        /// <summary>
        /// The unit number in the text follows the stored value, not the row, so quantity row 1 can
        /// show " (Birim 3)". The unit suffixes are literal text and are not localized.
        /// </summary>
        public string GetMiktar1String()
        {
            switch (_rapor_secenekleri.miktar1_secenek)
            {
                case enum_stok_envanter_miktar_secenekleri.gosterme:
                    return AppResource.enum_miktar_secenekleri_Gosterme;
                case enum_stok_envanter_miktar_secenekleri.stok_miktar1_toplam:
                    return AppResource.genel_miktar + " (Birim 1)";
                case enum_stok_envanter_miktar_secenekleri.stok_miktar2_toplam:
                    return AppResource.genel_miktar + " (Birim 2)";
                case enum_stok_envanter_miktar_secenekleri.stok_miktar3_toplam:
                    return AppResource.genel_miktar + " (Birim 3)";
            }

            return "";
        }
        #endregion
        #region Miktar 2 

        /// <summary>
        /// Differs from Miktar1_Tapped only in the " 2" title and in routing the selection to
        /// Miktar2_OnItemSelected.
        /// </summary>
        private void Miktar2_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_miktar + " 2";
            settings.liste = new List<GenelList>();
            List<string> List = RaporHelper.GetStokEnvanterMiktarSecenekleriList();
            int i = 0;
            foreach (string item in List)
            {
                settings.liste.Add(new GenelList(i.ToString(), item));
                i++;
            }
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(secimview);
            secimview.OnItemSelected += Miktar2_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Same four-code mapping as quantity 1, written to miktar2_secenek and shown in l_miktar2.
        /// </summary>
        private void Miktar2_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.miktar2_secenek = enum_stok_envanter_miktar_secenekleri.gosterme;
                    break;
                case 1:
                    _rapor_secenekleri.miktar2_secenek = enum_stok_envanter_miktar_secenekleri.stok_miktar1_toplam;
                    break;
                case 2:
                    _rapor_secenekleri.miktar2_secenek = enum_stok_envanter_miktar_secenekleri.stok_miktar2_toplam;
                    break;
                case 3:
                    _rapor_secenekleri.miktar2_secenek = enum_stok_envanter_miktar_secenekleri.stok_miktar3_toplam;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
            l_miktar2.Text = GetMiktar2String();
        }

        /// <summary>
        /// Same texts as GetMiktar1String, read from miktar2_secenek.
        /// </summary>
        public string GetMiktar2String()
        {
            switch (_rapor_secenekleri.miktar2_secenek)
            {
                case enum_stok_envanter_miktar_secenekleri.gosterme:
                    return AppResource.enum_miktar_secenekleri_Gosterme;
                case enum_stok_envanter_miktar_secenekleri.stok_miktar1_toplam:
                    return AppResource.genel_miktar + " (Birim 1)";
                case enum_stok_envanter_miktar_secenekleri.stok_miktar2_toplam:
                    return AppResource.genel_miktar + " (Birim 2)";
                case enum_stok_envanter_miktar_secenekleri.stok_miktar3_toplam:
                    return AppResource.genel_miktar + " (Birim 3)";
            }

            return "";
        }
        #endregion
        #region Miktar 3 

        /// <summary>
        /// Differs from Miktar1_Tapped only in the " 3" title and in routing the selection to
        /// Miktar3_OnItemSelected.
        /// </summary>
        private void Miktar3_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_miktar + " 3";
            settings.liste = new List<GenelList>();
            List<string> List = RaporHelper.GetStokEnvanterMiktarSecenekleriList();
            int i = 0;
            foreach (string item in List)
            {
                settings.liste.Add(new GenelList(i.ToString(), item));
                i++;
            }
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, settings);
            OnOpenPopup(secimview);
            secimview.OnItemSelected += Miktar3_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Same four-code mapping, written to miktar3_secenek and shown in l_miktar3.
        /// </summary>
        private void Miktar3_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.miktar3_secenek = enum_stok_envanter_miktar_secenekleri.gosterme;
                    break;
                case 1:
                    _rapor_secenekleri.miktar3_secenek = enum_stok_envanter_miktar_secenekleri.stok_miktar1_toplam;
                    break;
                case 2:
                    _rapor_secenekleri.miktar3_secenek = enum_stok_envanter_miktar_secenekleri.stok_miktar2_toplam;
                    break;
                case 3:
                    _rapor_secenekleri.miktar3_secenek = enum_stok_envanter_miktar_secenekleri.stok_miktar3_toplam;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
            l_miktar3.Text = GetMiktar3String();
        }

        /// <summary>
        /// Same texts as GetMiktar1String, read from miktar3_secenek.
        /// </summary>
        public string GetMiktar3String()
        {
            switch (_rapor_secenekleri.miktar3_secenek)
            {
                case enum_stok_envanter_miktar_secenekleri.gosterme:
                    return AppResource.enum_miktar_secenekleri_Gosterme;
                case enum_stok_envanter_miktar_secenekleri.stok_miktar1_toplam:
                    return AppResource.genel_miktar + " (Birim 1)";
                case enum_stok_envanter_miktar_secenekleri.stok_miktar2_toplam:
                    return AppResource.genel_miktar + " (Birim 2)";
                case enum_stok_envanter_miktar_secenekleri.stok_miktar3_toplam:
                    return AppResource.genel_miktar + " (Birim 3)";
            }

            return "";
        }

        #endregion

        /// <summary>
        /// The navigation bar's cancel hides this panel through _Hide without raising
        /// OnRaporStokEnvanterSecenekSelected. Edits already written into _rapor_secenekleri stay
        /// in that object.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        private void V_navigasyon_OnBaslikClicked()
        {

        }

        /// <summary>
        /// Disposes Popup if one is set, clears the reference and forces a garbage collection. With
        /// no popup set it only clears the reference and collects.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }
            Popup = null;
            GC.Collect();
        }

        /// <summary>
        /// Shows a message box on the parent page with the given title and text and one button
        /// labelled with the localized OK text. The returned task is not awaited, so the method
        /// returns before the box is closed.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            _parent_page.DisplayAlert(baslik, text, Locale.Resx.AppResource.genel_tamam);
        }

        /// <summary>
        /// Returns the midnight that starts the most recent startOfWeek day, counting dt's own day.
        /// diff is the number of days to step back, wrapped into 0 to 6. Example: for a Wednesday
        /// with startOfWeek Monday, 3 - 1 = 2, so it goes two days back. For a Sunday, 0 - 1 = -1
        /// wraps to 6, which lands on the previous Monday.
        /// </summary>
        static DateTime StartOfWeek(DateTime dt, DayOfWeek startOfWeek)
        {
            int diff = dt.DayOfWeek - startOfWeek;
            if (diff < 0)
            {
                diff += 7;
            }
            // .Date drops the time of day from the shifted value, so the result is always at
            // midnight of that day.
            return dt.AddDays(-1 * diff).Date;
        }

    }
}
