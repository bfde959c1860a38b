/*
 * Builds a popup form for adjusting the options of a stock sales report, and hands the options
 * object back through an event once the user confirms. The constructor only stores references.
 * Show then loads the XAML parts, works out the date range, and adds one caption/value row to a
 * two-column grid for each option whose changeable flag is set. Tapping a value opens either a
 * hidden date picker or a single-choice list popup; each choice is written straight into the
 * options object, and the row text is then refreshed through the matching Get…String method. Child
 * list popups are reported to the host through OnOpenPopup and OnClosePopup, and the continue
 * button raises OnRaporStokSatisSecenekSelected.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
	public partial class RaporStokSatisSecenekler : Parcalar.PopupGorunumBase
	{
        /// <summary>
        /// Signature of the confirmation callback. It receives the form itself and the options
        /// object the form has been editing, so the subscriber can read every choice made while the
        /// form was open.
        /// </summary>
        public delegate void RaporStokSatisSecenekHandler(RaporStokSatisSecenekler sender, Rapor.StokSatis.RaporStokSatisSecenekleri raporstoksatissecenekleri);

        /// <summary>
        /// Raised only from the continue button handler, which first checks for a subscriber. With
        /// no subscriber, pressing the button changes nothing.
        /// </summary>
        public event RaporStokSatisSecenekHandler OnRaporStokSatisSecenekSelected;

        /// <summary>
        /// Receives each list popup this form creates. The call happens before that popup's
        /// handlers are attached and before its Show runs.
        /// </summary>
        public delegate void SetPopupHandler(Parcalar.PopupGorunumBase view);
        /// <summary>
        /// Invoked directly, with no null check, from every tap handler that opens a list. The host
        /// therefore has to subscribe here before any option row can be tapped.
        /// </summary>
        public event SetPopupHandler OnOpenPopup;

        /// <summary>
        /// Parameterless notice that a child list popup has finished, whether the user made a
        /// choice or cancelled.
        /// </summary>
        public delegate void ClosePopupHandler();
        /// <summary>
        /// Also invoked directly, from every selection handler and from Secimview_OnCancel, so it
        /// too needs a subscriber before the first tap on a list row.
        /// </summary>
        public event ClosePopupHandler OnClosePopup;

        /// <summary>
        /// Builds no UI. InitializeComponent runs in Show, so the XAML-named parts are still null
        /// after construction, and Show has to follow before the form can appear or respond.
        /// </summary>
        public RaporStokSatisSecenekler(ContentPage parent_page, AbsoluteLayout parent_view, Rapor.StokSatis.RaporStokSatisSecenekleri rapor_secenekleri)
        {
            // The page is later used for alerts and is handed to every child popup. The layout
            // receives this view at the end of Show, and finished list popups are removed from it.
            _parent_page = parent_page;
            _parent_view = parent_view;
            // Stored as given. Show reads its changeable flags to decide which rows exist, every
            // selection handler writes into it, and the confirmation event passes it back.
            _rapor_secenekleri = rapor_secenekleri;
        }

        /// <summary>
        /// The one place the form keeps its choices. Row labels are always re-read from it through
        /// the Get…String methods rather than kept as separate state, so the text cannot drift from
        /// the stored value.
        /// </summary>
        Rapor.StokSatis.RaporStokSatisSecenekleri _rapor_secenekleri;

        /// <summary>
        /// Hidden pickers created in Show. A tap on a date row seeds one of them with the stored
        /// date and focuses it to open the date dialog.
        /// </summary>
        DatePicker dp_baslangis_tarihi;
        DatePicker dp_bitis_tarihi;
        /// <summary>
        /// Each value label stays null unless Show built its row, and the only code that rewrites a
        /// label runs from taps on rows that exist. The date-type label and both date labels share
        /// one flag, so they are either all built or all null.
        /// </summary>
        Label l_tarih_cinsi;
        Label l_baslangic_tarihi;
        Label l_bitis_tarihi;
        Label l_gruplama;
        Label l_siralama;
        Label l_fatura_durumu;
        Label l_tutar1;
        Label l_tutar2;
        Label l_tutar3;
        Label l_miktar1;
        Label l_miktar2;
        Label l_miktar3;

        /// <summary>
        /// Must be called once, after construction. It loads the XAML, derives the dates, builds
        /// the rows, wires the continue button, sizes the content, and only as its last step adds
        /// this view to the parent layout, so nothing is visible before that step.
        /// </summary>
        public void Show()
        {
            // Creates v_navigasyon, b_rapor_olustur, scroll_view, anayapi and s_hersey; every
            // later step in this method uses at least one of them, so this call has to come first.
            this.InitializeComponent();

            // The navigation bar is set up as a title-only bar: single selection, with both
            // filtering and searching hidden, since this form offers no list of its own.
            v_navigasyon._BaslikText = AppResource.genel_rapor_secimi;
            v_navigasyon._MultiSelect = false;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;
            // Cancel closes the form through _Hide. Choices already written into the options
            // object are not rolled back by that path.
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;

            // Only the caption is set here; the click handler is attached after the grid is
            // complete.
            b_rapor_olustur.Text = AppResource.genel_devam;


            // The caption column is fixed at 120 units and the value column takes the remaining
            // width. RowSpacing of 1 leaves a one-unit gap between stripes. The row collection
            // starts empty and gains one definition per shown option.
            Grid Layout = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 1,
                Margin = new Thickness(0, 0, 0, 0),
                RowDefinitions = new RowDefinitionCollection(),
                ColumnDefinitions = new ColumnDefinitionCollection { new ColumnDefinition() { Width = new GridLength(120, GridUnitType.Absolute) }, new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) } }
            };


            // Index of the next grid row. It advances only when a row is actually added, so hidden
            // options leave no blank rows between the ones shown.
            int grid_row_sayac = 0;
            // Stripe toggle: false picks the first color pair and true the second, and it flips
            // after each added row. With only the grouping and sorting rows shown, grouping lands
            // in row 0 with pair one and sorting in row 1 with pair two.
            bool grid_row_tek_cift_bool = false;


            // Runs before any date row is built, so the date labels show the range for the current
            // date type. For OzelTarih it keeps the start and end already stored in the options
            // object.
            TarihAyarla();


            // Caption cell style: 50-unit rows, with right-aligned, vertically centered italic
            // text and no margin.
            GridLength altBaslik_satiri_height = new GridLength(50, GridUnitType.Absolute);
            TextAlignment altBaslik_textAlignment_sag = TextAlignment.End;
            TextAlignment altBaslik_textAlignment_orta = TextAlignment.Center;
            double altBaslik_fontSize = 14;
            Thickness altBaslik_Thickness = new Thickness(0, 0, 0, 0);
            FontAttributes altBaslik_fontAttributes = FontAttributes.Italic;
            // The caption background pair holds the same values as the value background pair
            // below, so the caption and value cells of one row read as one stripe.
            Color altBaslik1_textColor = Color.FromHex("#101010");
            Color altBaslik1_BackgroundColor = Color.FromHex("#F0F0F0");
            Color altBaslik2_textColor = Color.FromHex("#101010");
            Color altBaslik2_BackgroundColor = Color.FromHex("#E9E9E9");


            // Value cell style: left-aligned bold text. The text color is identical in both pairs,
            // so only the background alternates from row to row.
            TextAlignment metinKutusu_textAlignment_sol = TextAlignment.Start;
            TextAlignment metinKutusu_textAlignment_orta = TextAlignment.Center;
            double metinKutusu_fontSize = 14;
            Thickness metinKutusu_Thickness = new Thickness(0, 0, 0, 0);
            FontAttributes metinKutusu_fontAttributes = FontAttributes.Bold;
            Color metinKutusu1_textColor = Color.FromHex("#005d8d");
            Color metinKutusu1_BackgroundColor = Color.FromHex("#F0F0F0");
            Color metinKutusu2_textColor = Color.FromHex("#005d8d");
            Color metinKutusu2_BackgroundColor = Color.FromHex("#E9E9E9");



            // Both pickers are invisible and go into anayapi rather than the grid, so they take no
            // grid row. They exist only to open the date dialog for the two date-row taps.
            dp_baslangis_tarihi = new DatePicker() { IsVisible = false };
            dp_bitis_tarihi = new DatePicker() { IsVisible = false };
            // The tap handlers detach these while they set Date before Focus, so only a date
            // picked in the dialog raises DateSelected.
            dp_baslangis_tarihi.DateSelected += baslangis_tarihi_DateSelected;
            dp_bitis_tarihi.DateSelected += bitis_tarihi_DateSelected;
            anayapi.Children.Add(dp_baslangis_tarihi);
            anayapi.Children.Add(dp_bitis_tarihi);



            //TARİH CİNSİ GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_tarih_cinsi == true)
            {
                // Date-type row, with its own 50-unit definition added before its cells use the
                // current index. The start and end rows below test the same flag, so the three
                // date rows appear or vanish together. TarihCinsi_OnItemSelected relies on this
                // when it rewrites all three labels.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                // InputTransparent lets touches on the caption pass through. Only the value label
                // carries a tap recognizer, so only the right-hand cell reacts.
                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_tarih + " : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                // Caption colors follow the stripe toggle. The toggle is not flipped until both
                // cells of the row are styled, so caption and value always get the same pair.
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                // Captions always go in column 0 of the current row and values in column 1; both
                // read the same counter before it advances.
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                // Kept in a field rather than a local, because the date-type handler and both
                // picker handlers rewrite its text later.
                l_tarih_cinsi = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_tarih_cinsi.TextColor = metinKutusu2_textColor;
                    l_tarih_cinsi.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_tarih_cinsi.TextColor = metinKutusu1_textColor;
                    l_tarih_cinsi.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                // Repeats the outer condition, so within this block the tap recognizer is always
                // attached. The same double check appears in every row below.
                if (_rapor_secenekleri.degistirebilir_tarih_cinsi == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Tarih_Cinsi_Tapped;
                    l_tarih_cinsi.GestureRecognizers.Add(Tag_AdresTap);
                }
                // Read after TarihAyarla has run, so this label and the two date labels describe
                // the same range.
                l_tarih_cinsi.Text = GetTarihCinsiString();

                Grid.SetRow(l_tarih_cinsi, grid_row_sayac);
                Grid.SetColumn(l_tarih_cinsi, 1);
                Layout.Children.Add(l_tarih_cinsi);

                // The stripe flips and the row index advances only after both cells are placed.
                // Doing either earlier would put the value cell into the next row or give it the
                // other color.
                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                // After this increment the next shown row uses index 1, whichever option it
                // belongs to.
                grid_row_sayac++;
            }





            //BAŞLANGIÇ TARİHİ GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_tarih_cinsi == true)
            {
                // Start-date row. A tap opens the hidden start picker instead of a list popup.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_baslangic_tarihi + " : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                // The three date rows are always shown together and first, so the start row is
                // always row 1 and gets the second color pair.
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                l_baslangic_tarihi = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_baslangic_tarihi.TextColor = metinKutusu2_textColor;
                    l_baslangic_tarihi.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_baslangic_tarihi.TextColor = metinKutusu1_textColor;
                    l_baslangic_tarihi.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                if (_rapor_secenekleri.degistirebilir_tarih_cinsi == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Baslangic_Tarihi_Tapped;
                    l_baslangic_tarihi.GestureRecognizers.Add(Tag_AdresTap);
                }
                // Only day, month and year are shown. A range that ends late in the evening of a
                // day therefore displays simply as that day.
                l_baslangic_tarihi.Text = _rapor_secenekleri.baslangic_tarihi.ToString("dd.MM.yyyy");

                Grid.SetRow(l_baslangic_tarihi, grid_row_sayac);
                Grid.SetColumn(l_baslangic_tarihi, 1);
                Layout.Children.Add(l_baslangic_tarihi);

                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                grid_row_sayac++;
            }


            //BİTİŞ TARİHİ GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_tarih_cinsi == true)
            {
                // End-date row, built like the start row but bound to the end picker.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_bitis_tarihi + " : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                // Following the start row, the end row is always row 2 and returns to the first
                // color pair.
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                l_bitis_tarihi = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_bitis_tarihi.TextColor = metinKutusu2_textColor;
                    l_bitis_tarihi.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_bitis_tarihi.TextColor = metinKutusu1_textColor;
                    l_bitis_tarihi.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                if (_rapor_secenekleri.degistirebilir_tarih_cinsi == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Bitis_Tarihi_Tapped;
                    l_bitis_tarihi.GestureRecognizers.Add(Tag_AdresTap);
                }

                // Shows the end bound computed by TarihAyarla. For the Bugun and BuHafta types
                // this is the moment Show ran, since those ranges end at the current time.
                l_bitis_tarihi.Text = _rapor_secenekleri.bitis_tarihi.ToString("dd.MM.yyyy");


                Grid.SetRow(l_bitis_tarihi, grid_row_sayac);
                Grid.SetColumn(l_bitis_tarihi, 1);
                Layout.Children.Add(l_bitis_tarihi);

                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                grid_row_sayac++;
            }






            //RAPOR GRUPLAMA GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_gruplandirma_secenegi == true)
            {
                // Grouping row, gated by its own flag and independent of the date rows.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_gruplama + " : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                // This row's stripe depends on whether the date rows exist. With them it is row 3
                // with pair two; without them it is row 0 with pair one.
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                l_gruplama = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_gruplama.TextColor = metinKutusu2_textColor;
                    l_gruplama.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_gruplama.TextColor = metinKutusu1_textColor;
                    l_gruplama.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                if (_rapor_secenekleri.degistirebilir_gruplandirma_secenegi == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Gruplama_Tapped;
                    l_gruplama.GestureRecognizers.Add(Tag_AdresTap);
                }
                // Text comes from GetGruplamaString, which returns an empty string for any
                // grouping value it does not list.
                l_gruplama.Text = GetGruplamaString();

                Grid.SetRow(l_gruplama, grid_row_sayac);
                Grid.SetColumn(l_gruplama, 1);
                Layout.Children.Add(l_gruplama);

                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                grid_row_sayac++;
            }
            //RAPOR GRUPLAMA GÖSTERGE








            //FATURA DURUMU GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_fatura_durumu_secenegi == true)
            {
                // Invoice-status row. Its list maps back to three choices.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_fatura_durumu + " : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                l_fatura_durumu = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_fatura_durumu.TextColor = metinKutusu2_textColor;
                    l_fatura_durumu.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_fatura_durumu.TextColor = metinKutusu1_textColor;
                    l_fatura_durumu.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                if (_rapor_secenekleri.degistirebilir_fatura_durumu_secenegi == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Fatura_Durumu_Tapped;
                    l_fatura_durumu.GestureRecognizers.Add(Tag_AdresTap);
                }
                // Text comes from GetFaturaDurumuString; an unlisted status shows as an empty
                // cell.
                l_fatura_durumu.Text = GetFaturaDurumuString();

                Grid.SetRow(l_fatura_durumu, grid_row_sayac);
                Grid.SetColumn(l_fatura_durumu, 1);
                Layout.Children.Add(l_fatura_durumu);

                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                grid_row_sayac++;
            }
            //FATURA DURUMU GÖSTERGE






            //TUTAR 1 GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_tutar1_secenek == true)
            {
                // First amount row. The three amount rows open the same choice list, but each
                // writes its own field of the options object.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                // The number added to the caption is the only on-screen difference between the
                // three amount rows.
                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_tutar + " 1 : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                l_tutar1 = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_tutar1.TextColor = metinKutusu2_textColor;
                    l_tutar1.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_tutar1.TextColor = metinKutusu1_textColor;
                    l_tutar1.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                if (_rapor_secenekleri.degistirebilir_tutar1_secenek == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Tutar1_Tapped;
                    l_tutar1.GestureRecognizers.Add(Tag_AdresTap);
                }
                l_tutar1.Text = GetTutar1String();

                Grid.SetRow(l_tutar1, grid_row_sayac);
                Grid.SetColumn(l_tutar1, 1);
                Layout.Children.Add(l_tutar1);

                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                grid_row_sayac++;
            }
            //TUTAR 1 GÖSTERGE







            //TUTAR 2 GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_tutar2_secenek == true)
            {
                // Second amount row; same layout, stored in tutar2_secenek.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_tutar + " 2 : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                l_tutar2 = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_tutar2.TextColor = metinKutusu2_textColor;
                    l_tutar2.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_tutar2.TextColor = metinKutusu1_textColor;
                    l_tutar2.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                if (_rapor_secenekleri.degistirebilir_tutar2_secenek == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Tutar2_Tapped;
                    l_tutar2.GestureRecognizers.Add(Tag_AdresTap);
                }
                l_tutar2.Text = GetTutar2String();

                Grid.SetRow(l_tutar2, grid_row_sayac);
                Grid.SetColumn(l_tutar2, 1);
                Layout.Children.Add(l_tutar2);

                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                grid_row_sayac++;
            }
            //TUTAR 2 GÖSTERGE





            //TUTAR 3 GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_tutar3_secenek == true)
            {
                // Third amount row, stored in tutar3_secenek.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_tutar + " 3 : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                l_tutar3 = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_tutar3.TextColor = metinKutusu2_textColor;
                    l_tutar3.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_tutar3.TextColor = metinKutusu1_textColor;
                    l_tutar3.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                if (_rapor_secenekleri.degistirebilir_tutar3_secenek == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Tutar3_Tapped;
                    l_tutar3.GestureRecognizers.Add(Tag_AdresTap);
                }
                l_tutar3.Text = GetTutar3String();

                Grid.SetRow(l_tutar3, grid_row_sayac);
                Grid.SetColumn(l_tutar3, 1);
                Layout.Children.Add(l_tutar3);

                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                grid_row_sayac++;
            }
            //TUTAR 3 GÖSTERGE






            //MİKTAR 1 GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_miktar1_secenek == true)
            {
                // First quantity row. Like the amount rows, the three quantity rows share one
                // choice list and differ only in the field they write.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_miktar + " 1 : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                l_miktar1 = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_miktar1.TextColor = metinKutusu2_textColor;
                    l_miktar1.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_miktar1.TextColor = metinKutusu1_textColor;
                    l_miktar1.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                if (_rapor_secenekleri.degistirebilir_miktar1_secenek == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Miktar1_Tapped;
                    l_miktar1.GestureRecognizers.Add(Tag_AdresTap);
                }
                l_miktar1.Text = GetMiktar1String();

                Grid.SetRow(l_miktar1, grid_row_sayac);
                Grid.SetColumn(l_miktar1, 1);
                Layout.Children.Add(l_miktar1);

                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                grid_row_sayac++;
            }
            //MİKTAR 1 GÖSTERGE






            //MİKTAR 2 GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_miktar2_secenek == true)
            {
                // Second quantity row, stored in miktar2_secenek.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_miktar + " 2 : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                l_miktar2 = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_miktar2.TextColor = metinKutusu2_textColor;
                    l_miktar2.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_miktar2.TextColor = metinKutusu1_textColor;
                    l_miktar2.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                if (_rapor_secenekleri.degistirebilir_miktar2_secenek == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Miktar2_Tapped;
                    l_miktar2.GestureRecognizers.Add(Tag_AdresTap);
                }
                l_miktar2.Text = GetMiktar2String();

                Grid.SetRow(l_miktar2, grid_row_sayac);
                Grid.SetColumn(l_miktar2, 1);
                Layout.Children.Add(l_miktar2);

                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                grid_row_sayac++;
            }
            //MİKTAR 2 GÖSTERGE





            //MİKTAR 3 GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_miktar3_secenek == true)
            {
                // Third quantity row, stored in miktar3_secenek.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_miktar + " 3 : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                l_miktar3 = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_miktar3.TextColor = metinKutusu2_textColor;
                    l_miktar3.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_miktar3.TextColor = metinKutusu1_textColor;
                    l_miktar3.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                if (_rapor_secenekleri.degistirebilir_miktar3_secenek == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Miktar3_Tapped;
                    l_miktar3.GestureRecognizers.Add(Tag_AdresTap);
                }
                l_miktar3.Text = GetMiktar3String();

                Grid.SetRow(l_miktar3, grid_row_sayac);
                Grid.SetColumn(l_miktar3, 1);
                Layout.Children.Add(l_miktar3);

                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                grid_row_sayac++;
            }
            //MİKTAR 3 GÖSTERGE





            //SIRALAMA GÖSTERGE
            if (_rapor_secenekleri.degistirebilir_siralama_secenegi == true)
            {
                // Sorting row, always placed last among the shown rows.
                Layout.RowDefinitions.Add(new RowDefinition { Height = altBaslik_satiri_height });

                Label L_BasAlan_ilkAciklama = new Label
                {
                    InputTransparent = true,
                    Margin = altBaslik_Thickness,
                    Text = AppResource.genel_siralama + " : ",
                    HorizontalTextAlignment = altBaslik_textAlignment_sag,
                    VerticalTextAlignment = altBaslik_textAlignment_orta,
                    FontSize = altBaslik_fontSize,
                    FontAttributes = altBaslik_fontAttributes,
                };
                if (grid_row_tek_cift_bool == true)
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik2_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik2_BackgroundColor;
                }
                else
                {
                    L_BasAlan_ilkAciklama.TextColor = altBaslik1_textColor;
                    L_BasAlan_ilkAciklama.BackgroundColor = altBaslik1_BackgroundColor;
                }
                Grid.SetRow(L_BasAlan_ilkAciklama, grid_row_sayac);
                Grid.SetColumn(L_BasAlan_ilkAciklama, 0);
                Layout.Children.Add(L_BasAlan_ilkAciklama);



                l_siralama = new Label
                {
                    Margin = metinKutusu_Thickness,
                    HorizontalTextAlignment = metinKutusu_textAlignment_sol,
                    VerticalTextAlignment = metinKutusu_textAlignment_orta,
                    FontSize = metinKutusu_fontSize,
                    FontAttributes = metinKutusu_fontAttributes,
                };

                if (grid_row_tek_cift_bool == true)
                {
                    l_siralama.TextColor = metinKutusu2_textColor;
                    l_siralama.BackgroundColor = metinKutusu2_BackgroundColor;
                }
                else
                {
                    l_siralama.TextColor = metinKutusu1_textColor;
                    l_siralama.BackgroundColor = metinKutusu1_BackgroundColor;
                }

                if (_rapor_secenekleri.degistirebilir_siralama_secenegi == true)
                {
                    TapGestureRecognizer Tag_AdresTap = new TapGestureRecognizer();
                    Tag_AdresTap.Tapped += Siralama_Tapped;
                    l_siralama.GestureRecognizers.Add(Tag_AdresTap);
                }
                l_siralama.Text = GetSiralamaString();

                Grid.SetRow(l_siralama, grid_row_sayac);
                Grid.SetColumn(l_siralama, 1);
                Layout.Children.Add(l_siralama);

                if (grid_row_tek_cift_bool == true)
                {
                    grid_row_tek_cift_bool = false;
                }
                else
                {
                    grid_row_tek_cift_bool = true;
                }
                // After the last row, the counter equals the number of rows shown. With every flag
                // set that is twelve: three date rows, grouping, invoice status, three amounts,
                // three quantities and sorting.
                grid_row_sayac++;
            }
            //SIRALAMA GÖSTERGE






            scroll_view.Content = Layout;




            // Attached once per Show. The handler passes along the same options object that every
            // row writes into.
            b_rapor_olustur.Clicked += B_rapor_olustur_Clicked;






            EkranGuncelle();

            // The content panel is sized to 98% of this view in each direction and centered. In a
            // 400-unit wide parent that gives a 392-unit panel with 4 units on each side.
            Double Masaustu_EnYuzdesi = 98;
            Double Masaustu_BoyYuzdesi = 98;
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, Masaustu_EnYuzdesi / 100, Masaustu_BoyYuzdesi / 100));
            // With the All flags, the 0.5 position and both sizes are proportions of this view,
            // not device units.
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // This view is added over the whole parent layout as the proportional rectangle
            // 0,0,1,1, so it covers whatever lies beneath while it is open.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
        }


        public void EkranGuncelle()
        {

        }

        /// <summary>
        /// Hands the edited options to the subscriber. The form does not close itself here.
        /// </summary>
        private void B_rapor_olustur_Clicked(object sender, EventArgs e)
        {
            if (OnRaporStokSatisSecenekSelected != null)
            {
                // The argument is the options object as it stands, with every choice made so far
                // applied.
                OnRaporStokSatisSecenekSelected(this, _rapor_secenekleri);
            }
        }

        /// <summary>
        /// Opens a single-choice list of date types. Each entry's code is its list position as a
        /// string, and TarihCinsi_OnItemSelected parses it back. For example, the third entry has
        /// code "2" and maps to Dun.
        /// </summary>
        private void Tarih_Cinsi_Tapped(object sender, EventArgs e)
        {
            // Settings for the generic list popup: single selection, a custom title, and a fresh
            // entry list filled below.
            Utility.GenelListSecimiSettings ik = new Utility.GenelListSecimiSettings();
            ik.secili_kodlar = "";
            ik.MultiSelect = false;
            ik.BaslikOzel = AppResource.genel_tarih_secimi;
            ik.liste = new List<Utility.GenelList>();


            // The position of each name in this list must match the case order in
            // TarihCinsi_OnItemSelected. If the two fall out of step, a choice is stored as a
            // different date type.
            List<string> satir_tarih_cinsleri_listesi = Rapor.Genel.RaporHelper.GetTarihCinsleriList();

            // Codes are generated from this counter rather than taken from the list, so they
            // always run 0, 1, 2 and so on with no gaps or repeats.
            int sp_sayac = 0;
            foreach (var item in satir_tarih_cinsleri_listesi)
            {
                // The entry pairs the counter text as its code with the helper's string as its
                // display name.
                ik.liste.Add(new Fenvelia.Mikro.Utility.GenelList(sp_sayac.ToString(), item));
                sp_sayac++;
            }

            // The popup takes 95% of the width and height, with search on and codes hidden, so the
            // user sees names only.
            ik.GenislikYuzdesi = 95;
            ik.YukseklikYuzdesi = 95;

            ik.AramaGoster = true;

            ik.KodGoster = false;


            // The popup receives the same parent page and layout as this form.
            GenelListSecimi Popup = new GenelListSecimi(_parent_page, _parent_view, ik);
            // The host learns about the popup before its handlers are attached and before Show, so
            // it can place or track the popup first.
            OnOpenPopup(Popup);
            // Each list gets its own selection handler plus the shared cancel handler, so a choice
            // always reaches the code for the row that was tapped.
            Popup.OnItemSelected += TarihCinsi_OnItemSelected;
            Popup.OnCancel += Secimview_OnCancel;
            Popup.Show();
        }

        /// <summary>
        /// Order matters here. The popup leaves the parent layout and the host is told before the
        /// choice is applied; the popup is then disposed, and finally the dates and labels are
        /// recomputed.
        /// </summary>
        private void TarihCinsi_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            // sender is the popup that raised the event, so the popup that opened is the one
            // removed.
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            // With single selection, only the first selected item is read. Its code was built from
            // a counter, so it parses as an int. A code beyond 18 matches no case and leaves the
            // date type unchanged.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.OzelTarih;
                    break;

                case 1:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.TumZamanlar;
                    break;

                case 2:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Dun;
                    break;

                case 3:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Bugun;
                    break;

                case 4:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.BuHafta;
                    break;

                case 5:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.BuAy;
                    break;

                case 6:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.BuYil;
                    break;

                case 7:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.GecenHafta;
                    break;

                case 8:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.GecenAy;
                    break;

                case 9:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.GecenYil;
                    break;

                case 10:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Son3Ay;
                    break;


                case 11:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Son6Ay;
                    break;

                case 12:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Son12Ay;
                    break;

                case 13:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Son7Gun;
                    break;

                case 14:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Son15Gun;
                    break;

                case 15:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Son30Gun;
                    break;

                case 16:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Son60Gun;
                    break;

                case 17:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Son90Gun;
                    break;

                case 18:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Son365Gun;
                    break;
            }

            // The popup is disposed only after its choice has been read, and a collection is
            // forced afterwards.
            sender.Dispose();
            sender = null;
            GC.Collect();

            // The range is recomputed from the new type before the labels are refreshed. Choosing
            // OzelTarih keeps the dates already held.
            TarihAyarla();
            l_baslangic_tarihi.Text = _rapor_secenekleri.baslangic_tarihi.ToString("dd.MM.yyyy");
            l_bitis_tarihi.Text = _rapor_secenekleri.bitis_tarihi.ToString("dd.MM.yyyy");
            // The date-type label is refreshed last, from the stored value rather than from the
            // picked name.
            l_tarih_cinsi.Text = GetTarihCinsiString();
        }

        /// <summary>
        /// Maps the stored date type to the text shown in its row.
        /// </summary>
        public string GetTarihCinsiString()
        {
            switch (_rapor_secenekleri.tarih_cinsi)
            {
                case Rapor.Genel.enum_tarih_cinsi.OzelTarih:
                    return AppResource.enum_tarih_cinsi_OzelTarih;

                case Rapor.Genel.enum_tarih_cinsi.TumZamanlar:
                        return "Tüm zamanlar";

                case Rapor.Genel.enum_tarih_cinsi.Dun:
                    return AppResource.enum_tarih_cinsi_Dun;

                case Rapor.Genel.enum_tarih_cinsi.Bugun:
                    return AppResource.enum_tarih_cinsi_Bugun;

                case Rapor.Genel.enum_tarih_cinsi.BuHafta:
                    return AppResource.enum_tarih_cinsi_BuHafta;

                case Rapor.Genel.enum_tarih_cinsi.BuAy:
                    return AppResource.enum_tarih_cinsi_BuAy;

                case Rapor.Genel.enum_tarih_cinsi.BuYil:
                    return AppResource.enum_tarih_cinsi_BuYil;

                case Rapor.Genel.enum_tarih_cinsi.GecenHafta:
                    return AppResource.enum_tarih_cinsi_GecenHafta;

                case Rapor.Genel.enum_tarih_cinsi.GecenAy:
                    return AppResource.enum_tarih_cinsi_GecenAy;

                case Rapor.Genel.enum_tarih_cinsi.GecenYil:
                    return AppResource.enum_tarih_cinsi_GecenYil;

                case Rapor.Genel.enum_tarih_cinsi.Son3Ay:
                    return AppResource.enum_tarih_cinsi_Son3Ay;

                case Rapor.Genel.enum_tarih_cinsi.Son6Ay:
                    return AppResource.enum_tarih_cinsi_Son6Ay;

                case Rapor.Genel.enum_tarih_cinsi.Son12Ay:
                    return AppResource.enum_tarih_cinsi_Son12Ay;

                case Rapor.Genel.enum_tarih_cinsi.Son7Gun:
                    return AppResource.enum_tarih_cinsi_Son7Gun;

                case Rapor.Genel.enum_tarih_cinsi.Son15Gun:
                    return "Son 15 gün";

                case Rapor.Genel.enum_tarih_cinsi.Son30Gun:
                    return AppResource.enum_tarih_cinsi_Son30Gun;

                case Rapor.Genel.enum_tarih_cinsi.Son60Gun:
                    return AppResource.enum_tarih_cinsi_Son60Gun;

                case Rapor.Genel.enum_tarih_cinsi.Son90Gun:
                    return AppResource.enum_tarih_cinsi_Son90Gun;

                case Rapor.Genel.enum_tarih_cinsi.Son365Gun:
                    return AppResource.enum_tarih_cinsi_Son365Gun;
            }
            // Reached only for a date type none of the cases matches, which leaves the row text
            // empty.
            return "";
        }

        /// <summary>
        /// Turns the current date type into a concrete start and end, then writes both into the
        /// options object. Callers refresh the date labels themselves afterwards.
        /// </summary>
        public void TarihAyarla()
        {
            // Fallback: a date type not handled below leaves both bounds at the current moment.
            DateTime baslangicTarihi = DateTime.Now;
            DateTime bitisTarihi = DateTime.Now;
            // Read separately from the two defaults above, so the three values can differ by a few
            // ticks.
            DateTime simdiki = DateTime.Now;

            // bugun is today at midnight, the base for most presets below.
            DateTime Now = DateTime.Today;
            DateTime bugun = new DateTime(Now.Year, Now.Month, Now.Day);
            // dun_bitis is today's midnight plus 23 h 59 min 59 s and 99 ms, the latest moment
            // kept for today. The Dun case shifts it back one day.
            var dun_bitis = bugun.AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
            // aybasi is the first day of the current month, and every month-based preset counts
            // from it.
            var aybasi = new DateTime(bugun.Year, bugun.Month, 1);
            // ay_sonu is the first day of next month, moved back one day, then given the same
            // late-evening time. In a 30-day month, day 1 becomes day 1 of the next month, then
            // day 30 at 23:59:59.
            var ay_sonu = aybasi.AddMonths(1).AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
            var yil_basi = new DateTime(bugun.Year, 1, 1);
            // One millisecond before next year's first day, which is the last day of the current
            // year at 23:59:59.999.
            var yilsonu = yil_basi.AddYears(1).AddMilliseconds(-1);

            switch (_rapor_secenekleri.tarih_cinsi)
            {
                // A custom range is kept as it is, so recomputing never overwrites dates the user
                // picked.
                case Rapor.Genel.enum_tarih_cinsi.OzelTarih:
                    baslangicTarihi = _rapor_secenekleri.baslangic_tarihi;
                    bitisTarihi = _rapor_secenekleri.bitis_tarihi;
                    break;

                // Runs from the first day of the year ten years back to the first day of the year
                // ten years ahead, twenty years in all.
                case Rapor.Genel.enum_tarih_cinsi.TumZamanlar:
                    baslangicTarihi = yil_basi.AddYears(-10);
                    bitisTarihi = yil_basi.AddYears(10);
                    break;

                // Yesterday, from midnight to its last kept moment.
                case Rapor.Genel.enum_tarih_cinsi.Dun:
                    baslangicTarihi = bugun.AddDays(-1);
                    bitisTarihi = dun_bitis.AddDays(-1);
                    break;

                // Today, from midnight up to the moment this method runs.
                case Rapor.Genel.enum_tarih_cinsi.Bugun:
                    baslangicTarihi = bugun;
                    bitisTarihi = simdiki;
                    break;

                // From Monday of the current week up to now. On a Monday this starts at today's
                // midnight.
                case Rapor.Genel.enum_tarih_cinsi.BuHafta:
                    baslangicTarihi = StartOfWeek(bugun, DayOfWeek.Monday);
                    bitisTarihi = simdiki;
                    break;

                // The whole current month, including days still to come.
                case Rapor.Genel.enum_tarih_cinsi.BuAy:
                    baslangicTarihi = aybasi;
                    bitisTarihi = ay_sonu;
                    break;

                // The whole current year, closed one millisecond before next year begins.
                case Rapor.Genel.enum_tarih_cinsi.BuYil:
                    baslangicTarihi = yil_basi;
                    bitisTarihi = yilsonu;
                    break;

                // On a Wednesday, StartOfWeek gives the Monday two days back. Minus 7 days gives
                // the previous Monday, and minus 1 day gives the Sunday just before this week,
                // closed at its late-evening time.
                case Rapor.Genel.enum_tarih_cinsi.GecenHafta:
                    baslangicTarihi = StartOfWeek(bugun, DayOfWeek.Monday).AddDays(-7);
                    bitisTarihi = StartOfWeek(bugun, DayOfWeek.Monday).AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                    break;

                // From the first of the previous month to its last day. Subtracting one day from
                // the current month's first handles months of any length.
                case Rapor.Genel.enum_tarih_cinsi.GecenAy:
                    baslangicTarihi = aybasi.AddMonths(-1);
                    bitisTarihi = aybasi.AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                    break;

                // The whole previous year, ending on its last day at the late-evening time.
                case Rapor.Genel.enum_tarih_cinsi.GecenYil:
                    baslangicTarihi = yil_basi.AddYears(-1);
                    bitisTarihi = yil_basi.AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                    break;

                // Whole months counted back from the current one. In month 5, AddMonths(-2) starts
                // on day 1 of month 3, so months 3 and 4 and the current month up to the end of
                // today are covered. The 6- and 12-month cases follow the same rule with -5 and
                // -11.
                case Rapor.Genel.enum_tarih_cinsi.Son3Ay:
                    baslangicTarihi = aybasi.AddMonths(-2);
                    bitisTarihi = dun_bitis;
                    break;

                case Rapor.Genel.enum_tarih_cinsi.Son6Ay:
                    baslangicTarihi = aybasi.AddMonths(-5);
                    bitisTarihi = dun_bitis;
                    break;

                case Rapor.Genel.enum_tarih_cinsi.Son12Ay:
                    baslangicTarihi = aybasi.AddMonths(-11);
                    bitisTarihi = dun_bitis;
                    break;

                // Day counts include today: AddDays(-6) plus today gives 7 days. The 15-, 30-,
                // 60-, 90- and 365-day cases subtract one less than their count for the same
                // reason.
                case Rapor.Genel.enum_tarih_cinsi.Son7Gun:
                    baslangicTarihi = bugun.AddDays(-6);
                    bitisTarihi = dun_bitis;
                    break;

                case Rapor.Genel.enum_tarih_cinsi.Son15Gun:
                    baslangicTarihi = bugun.AddDays(-14);
                    bitisTarihi = dun_bitis;
                    break;

                case Rapor.Genel.enum_tarih_cinsi.Son30Gun:
                    baslangicTarihi = bugun.AddDays(-29);
                    bitisTarihi = dun_bitis;
                    break;

                case Rapor.Genel.enum_tarih_cinsi.Son60Gun:
                    baslangicTarihi = bugun.AddDays(-59);
                    bitisTarihi = dun_bitis;
                    break;

                case Rapor.Genel.enum_tarih_cinsi.Son90Gun:
                    baslangicTarihi = bugun.AddDays(-89);
                    bitisTarihi = dun_bitis;
                    break;

                case Rapor.Genel.enum_tarih_cinsi.Son365Gun:
                    baslangicTarihi = bugun.AddDays(-364);
                    bitisTarihi = dun_bitis;
                    break;
            }

            // The options object is the only place these bounds are kept, and the row labels are
            // refreshed from it by the caller.
            _rapor_secenekleri.baslangic_tarihi = baslangicTarihi;
            _rapor_secenekleri.bitis_tarihi = bitisTarihi;
        }

        /// <summary>
        /// Opens the start picker, seeded with the stored start date.
        /// </summary>
        private void Baslangic_Tarihi_Tapped(object sender, EventArgs e)
        {
            dp_baslangis_tarihi.DateSelected -= baslangis_tarihi_DateSelected;
            dp_baslangis_tarihi.Date = _rapor_secenekleri.baslangic_tarihi;
            dp_baslangis_tarihi.DateSelected += baslangis_tarihi_DateSelected;
            // Focusing the hidden picker opens its date dialog. The result arrives in
            // baslangis_tarihi_DateSelected.
            dp_baslangis_tarihi.Focus();
        }

        /// <summary>
        /// Same as the start-date tap, but for the end picker and the stored end date.
        /// </summary>
        private void Bitis_Tarihi_Tapped(object sender, EventArgs e)
        {
            dp_bitis_tarihi.DateSelected -= bitis_tarihi_DateSelected;
            dp_bitis_tarihi.Date = _rapor_secenekleri.bitis_tarihi;
            dp_bitis_tarihi.DateSelected += bitis_tarihi_DateSelected;
            dp_bitis_tarihi.Focus();
        }

        /// <summary>
        /// A picked start date turns the range into a custom one. Storing OzelTarih makes later
        /// TarihAyarla calls keep this date instead of recomputing it. Picking the date the picker
        /// already held changes no property, so no event follows.
        /// </summary>
        private void baslangis_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            _rapor_secenekleri.baslangic_tarihi = e.NewDate;
            _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.OzelTarih;
            l_baslangic_tarihi.Text = _rapor_secenekleri.baslangic_tarihi.ToString("dd.MM.yyyy");
            // Uses the same resource text that GetTarihCinsiString returns for OzelTarih, so the
            // row text matches the stored type.
            l_tarih_cinsi.Text = AppResource.enum_tarih_cinsi_OzelTarih;
        }

        /// <summary>
        /// The picker's date carries midnight as its time, so a picked end date is the start of
        /// that day. The presets, by contrast, end late in the evening.
        /// </summary>
        private void bitis_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            _rapor_secenekleri.bitis_tarihi = e.NewDate;
            _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.OzelTarih;
            l_bitis_tarihi.Text = _rapor_secenekleri.bitis_tarihi.ToString("dd.MM.yyyy");
            l_tarih_cinsi.Text = AppResource.enum_tarih_cinsi_OzelTarih;
        }

        /// <summary>
        /// Opens the grouping choice list. It is built the same way as the date-type list, with
        /// codes equal to list positions.
        /// </summary>
        private void Gruplama_Tapped(object sender, EventArgs e)
        {
            Utility.GenelListSecimiSettings ik = new Utility.GenelListSecimiSettings();
            ik.secili_kodlar = "";
            ik.MultiSelect = false;
            ik.BaslikOzel = AppResource.genel_gruplama;
            ik.liste = new List<Utility.GenelList>();


            // The names here must stay in the same order as the cases in Gruplama_OnItemSelected,
            // positions 0 to 14.
            List<string> gruplama_listesi = Rapor.Genel.RaporHelper.GetSatisSiparisGruplamaSecenekleriList();

            int sp_sayac = 0;
            foreach (var item in gruplama_listesi)
            {
                ik.liste.Add(new Fenvelia.Mikro.Utility.GenelList(sp_sayac.ToString(), item));
                sp_sayac++;
            }

            ik.GenislikYuzdesi = 95;
            ik.YukseklikYuzdesi = 95;

            ik.AramaGoster = true;

            ik.KodGoster = false;


            GenelListSecimi Popup = new GenelListSecimi(_parent_page, _parent_view, ik);
            OnOpenPopup(Popup);
            Popup.OnItemSelected += Gruplama_OnItemSelected;
            Popup.OnCancel += Secimview_OnCancel;
            Popup.Show();
        }

        /// <summary>
        /// Shared cancel handler for every list popup this form opens. It only tells the host, so
        /// the options object and the row text stay as they were.
        /// </summary>
        private void Secimview_OnCancel()
        {
            OnClosePopup();
        }

        /// <summary>
        /// Applies a grouping choice by position, from 0 for Stok to 14 for Depo, in case order.
        /// </summary>
        private void Gruplama_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            // A position outside 0 to 14 matches no case and keeps the previous grouping, though
            // the label is still refreshed below.
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.Stok;
                    break;

                case 1:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.Cari;
                    break;

                case 2:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.Temsilci;
                    break;

                case 3:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.Ay;
                    break;

                case 4:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.Gun;
                    break;

                case 5:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.Proje;
                    break;

                case 6:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.SorumlulukMerkezi;
                    break;

                case 7:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.StokAnagrubu;
                    break;

                case 8:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.StokUretici;
                    break;

                case 9:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.StokMarka;
                    break;

                case 10:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.StokReyon;
                    break;

                case 11:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.StokKategori;
                    break;

                case 12:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.CariBolge;
                    break;

                case 13:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.CariGrup;
                    break;

                case 14:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_gruplandirma_secenekleri.Depo;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            // Refreshing from the options object rather than from the chosen name keeps the label
            // consistent with what is stored.
            l_gruplama.Text = GetGruplamaString();
        }

        /// <summary>
        /// Text for the stored grouping; a value not listed returns an empty string.
        /// </summary>
        public string GetGruplamaString()
        {
            switch (_rapor_secenekleri.gruplandirma_secenegi)
            {
                case Rapor.Genel.enum_gruplandirma_secenekleri.Stok:
                    return AppResource.enum_gruplandirma_secenekleri_Stok;

                case Rapor.Genel.enum_gruplandirma_secenekleri.Cari:
                    return AppResource.enum_gruplandirma_secenekleri_Cari;

                case Rapor.Genel.enum_gruplandirma_secenekleri.Temsilci:
                    return AppResource.enum_gruplandirma_secenekleri_Temsilci;

                case Rapor.Genel.enum_gruplandirma_secenekleri.Ay:
                    return AppResource.enum_gruplandirma_secenekleri_Ay;

                case Rapor.Genel.enum_gruplandirma_secenekleri.Gun:
                    return AppResource.enum_gruplandirma_secenekleri_Gun;

                case Rapor.Genel.enum_gruplandirma_secenekleri.Proje:
                    return AppResource.enum_gruplandirma_secenekleri_Proje;

                case Rapor.Genel.enum_gruplandirma_secenekleri.SorumlulukMerkezi:
                    return AppResource.enum_gruplandirma_secenekleri_SorumlulukMerkezi;

                case Rapor.Genel.enum_gruplandirma_secenekleri.StokAnagrubu:
                    return AppResource.enum_gruplandirma_secenekleri_StokAnaGrubu;

                case Rapor.Genel.enum_gruplandirma_secenekleri.StokUretici:
                    return AppResource.enum_gruplandirma_secenekleri_StokUretici;

                case Rapor.Genel.enum_gruplandirma_secenekleri.StokMarka:
                    return AppResource.enum_gruplandirma_secenekleri_StokMarka;

                case Rapor.Genel.enum_gruplandirma_secenekleri.StokReyon:
                    return AppResource.enum_gruplandirma_secenekleri_StokReyon;

                case Rapor.Genel.enum_gruplandirma_secenekleri.StokKategori:
                    return AppResource.enum_gruplandirma_secenekleri_StokKategori;

                case Rapor.Genel.enum_gruplandirma_secenekleri.CariBolge:
                    return AppResource.enum_gruplandirma_secenekleri_CariBolge;

                case Rapor.Genel.enum_gruplandirma_secenekleri.CariGrup:
                    return AppResource.enum_gruplandirma_secenekleri_CariGrup;

                case Rapor.Genel.enum_gruplandirma_secenekleri.Depo:
                    return AppResource.enum_gruplandirma_secenekleri_Depo;
            }

            return "";
        }

        /// <summary>
        /// Opens the sorting choice list. Positions 0 to 7 map to the cases in
        /// Siralama_OnItemSelected.
        /// </summary>
        private void Siralama_Tapped(object sender, EventArgs e)
        {
            Utility.GenelListSecimiSettings ik = new Utility.GenelListSecimiSettings();
            ik.secili_kodlar = "";
            ik.MultiSelect = false;
            ik.BaslikOzel = AppResource.genel_siralama;
            ik.liste = new List<Utility.GenelList>();


            // The order of this list must match the sorting switch, because only positions travel
            // back from the popup.
            List<string> siralama_listesi = Rapor.Genel.RaporHelper.GetSatisSiparisSiralamaSecenekleriList();

            int sp_sayac = 0;
            foreach (var item in siralama_listesi)
            {
                ik.liste.Add(new Fenvelia.Mikro.Utility.GenelList(sp_sayac.ToString(), item));
                sp_sayac++;
            }

            ik.GenislikYuzdesi = 95;
            ik.YukseklikYuzdesi = 95;

            ik.AramaGoster = true;

            ik.KodGoster = false;


            GenelListSecimi Popup = new GenelListSecimi(_parent_page, _parent_view, ik);
            OnOpenPopup(Popup);
            Popup.OnItemSelected += Siralama_OnItemSelected;
            Popup.OnCancel += Secimview_OnCancel;
            Popup.Show();
        }

        /// <summary>
        /// Applies a sorting choice. The case order is Kod, Isim, the three amounts, then the three
        /// quantities, and the list has to follow it.
        /// </summary>
        private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_siralama_secenekleri.Kod;
                    break;

                case 1:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_siralama_secenekleri.Isim;
                    break;

                case 2:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_siralama_secenekleri.Tutar1;
                    break;

                case 3:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_siralama_secenekleri.Tutar2;
                    break;

                case 4:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_siralama_secenekleri.Tutar3;
                    break;

                case 5:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_siralama_secenekleri.Miktar1;
                    break;

                case 6:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_siralama_secenekleri.Miktar2;
                    break;

                case 7:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_siralama_secenekleri.Miktar3;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            l_siralama.Text = GetSiralamaString();
        }

        /// <summary>
        /// Text for the stored sorting choice, or an empty string for an unlisted value.
        /// </summary>
        public string GetSiralamaString()
        {
            switch (_rapor_secenekleri.siralama_secenegi)
            {
                case Rapor.Genel.enum_siralama_secenekleri.Kod:
                    return AppResource.enum_siralama_secenekleri_Kod;

                case Rapor.Genel.enum_siralama_secenekleri.Isim:
                    return AppResource.enum_siralama_secenekleri_Isim;

                case Rapor.Genel.enum_siralama_secenekleri.Tutar1:
                    return AppResource.enum_siralama_secenekleri_Tutar1;

                case Rapor.Genel.enum_siralama_secenekleri.Tutar2:
                    return AppResource.enum_siralama_secenekleri_Tutar2;

                case Rapor.Genel.enum_siralama_secenekleri.Tutar3:
                    return AppResource.enum_siralama_secenekleri_Tutar3;

                case Rapor.Genel.enum_siralama_secenekleri.Miktar1:
                    return AppResource.enum_siralama_secenekleri_Miktar1;

                case Rapor.Genel.enum_siralama_secenekleri.Miktar2:
                    return AppResource.enum_siralama_secenekleri_Miktar2;

                case Rapor.Genel.enum_siralama_secenekleri.Miktar3:
                    return AppResource.enum_siralama_secenekleri_Miktar3;
            }

            return "";
        }

        /// <summary>
        /// Opens the invoice-status list, whose positions map to three values.
        /// </summary>
        private void Fatura_Durumu_Tapped(object sender, EventArgs e)
        {
            Utility.GenelListSecimiSettings ik = new Utility.GenelListSecimiSettings();
            ik.secili_kodlar = "";
            ik.MultiSelect = false;
            ik.BaslikOzel = AppResource.genel_fatura_durumu;
            ik.liste = new List<Utility.GenelList>();


            List<string> fatura_durumu_listesi = Rapor.Genel.RaporHelper.GetSatisDurumuSecenekleriList();

            int sp_sayac = 0;
            foreach (var item in fatura_durumu_listesi)
            {
                ik.liste.Add(new Fenvelia.Mikro.Utility.GenelList(sp_sayac.ToString(), item));
                sp_sayac++;
            }

            ik.GenislikYuzdesi = 95;
            ik.YukseklikYuzdesi = 95;

            ik.AramaGoster = true;

            ik.KodGoster = false;


            GenelListSecimi Popup = new GenelListSecimi(_parent_page, _parent_view, ik);
            OnOpenPopup(Popup);
            Popup.OnItemSelected += Fatura_Durumu_OnItemSelected;
            Popup.OnCancel += Secimview_OnCancel;
            Popup.Show();
        }

        /// <summary>
        /// Positions 0, 1 and 2 map to Hepsi, Faturalasmislar and Irsaliyeler. Any other code
        /// leaves the status unchanged.
        /// </summary>
        private void Fatura_Durumu_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.fatura_durumu_secenegi = Rapor.Genel.enum_fatura_durumu_secenekleri.Hepsi;
                    break;

                case 1:
                    _rapor_secenekleri.fatura_durumu_secenegi = Rapor.Genel.enum_fatura_durumu_secenekleri.Faturalasmislar;
                    break;

                case 2:
                    _rapor_secenekleri.fatura_durumu_secenegi = Rapor.Genel.enum_fatura_durumu_secenekleri.Irsaliyeler;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            l_fatura_durumu.Text = GetFaturaDurumuString();
        }

        /// <summary>
        /// Text for the stored invoice status, empty for an unlisted value.
        /// </summary>
        public string GetFaturaDurumuString()
        {
            switch (_rapor_secenekleri.fatura_durumu_secenegi)
            {
                case Rapor.Genel.enum_fatura_durumu_secenekleri.Hepsi:
                    return AppResource.enum_fatura_durumu_secenekleri_Hepsi;

                case Rapor.Genel.enum_fatura_durumu_secenekleri.Faturalasmislar:
                    return AppResource.enum_fatura_durumu_secenekleri_Faturalasmislar;

                case Rapor.Genel.enum_fatura_durumu_secenekleri.Irsaliyeler:
                    return AppResource.enum_fatura_durumu_secenekleri_Irsaliyeler;
            }

            return "";
        }





        /// <summary>
        /// Opens the amount list for the first amount field. The title carries " 1" so the user can
        /// tell which of the three is being set.
        /// </summary>
        private void Tutar1_Tapped(object sender, EventArgs e)
        {
            Utility.GenelListSecimiSettings ik = new Utility.GenelListSecimiSettings();
            ik.secili_kodlar = "";
            ik.MultiSelect = false;
            ik.BaslikOzel = AppResource.genel_tutar + " 1";
            ik.liste = new List<Utility.GenelList>();


            // All three amount rows load this same list, so one order governs all three amount
            // selection handlers.
            List<string> tutar_listesi = Rapor.Genel.RaporHelper.GetSatisTutarSecenekleriList();

            int sp_sayac = 0;
            foreach (var item in tutar_listesi)
            {
                ik.liste.Add(new Fenvelia.Mikro.Utility.GenelList(sp_sayac.ToString(), item));
                sp_sayac++;
            }

            ik.GenislikYuzdesi = 95;
            ik.YukseklikYuzdesi = 95;

            ik.AramaGoster = true;

            ik.KodGoster = false;


            GenelListSecimi Popup = new GenelListSecimi(_parent_page, _parent_view, ik);
            OnOpenPopup(Popup);
            Popup.OnItemSelected += Tutar1_OnItemSelected;
            Popup.OnCancel += Secimview_OnCancel;
            Popup.Show();
        }

        /// <summary>
        /// Positions 0 to 7 map to the amount choices in case order and are stored in
        /// tutar1_secenek only.
        /// </summary>
        private void Tutar1_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.tutar1_secenek = Rapor.Genel.enum_tutar_secenekleri.Gosterme;
                    break;

                case 1:
                    _rapor_secenekleri.tutar1_secenek = Rapor.Genel.enum_tutar_secenekleri.BrutTutar;
                    break;

                case 2:
                    _rapor_secenekleri.tutar1_secenek = Rapor.Genel.enum_tutar_secenekleri.IskontoTutari;
                    break;

                case 3:
                    _rapor_secenekleri.tutar1_secenek = Rapor.Genel.enum_tutar_secenekleri.NetTutar;
                    break;

                case 4:
                    _rapor_secenekleri.tutar1_secenek = Rapor.Genel.enum_tutar_secenekleri.NetTutarKdvDahil;
                    break;

                case 5:
                    _rapor_secenekleri.tutar1_secenek = Rapor.Genel.enum_tutar_secenekleri.NetKarTutari;
                    break;

                case 6:
                    _rapor_secenekleri.tutar1_secenek = Rapor.Genel.enum_tutar_secenekleri.NetKarYuzdesi;
                    break;

                case 7:
                    _rapor_secenekleri.tutar1_secenek = Rapor.Genel.enum_tutar_secenekleri.NetMaliyet;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            l_tutar1.Text = GetTutar1String();
        }

        /// <summary>
        /// Text for the first amount choice. GetTutar2String and GetTutar3String apply the same
        /// mapping to their own fields.
        /// </summary>
        public string GetTutar1String()
        {
            switch (_rapor_secenekleri.tutar1_secenek)
            {
                case Rapor.Genel.enum_tutar_secenekleri.Gosterme:
                    return AppResource.enum_tutar_secenekleri_Gosterme;

                case Rapor.Genel.enum_tutar_secenekleri.BrutTutar:
                    return AppResource.enum_tutar_secenekleri_BrutTutar;

                case Rapor.Genel.enum_tutar_secenekleri.IskontoTutari:
                    return AppResource.enum_tutar_secenekleri_IskontoTutari;

                case Rapor.Genel.enum_tutar_secenekleri.NetTutar:
                    return AppResource.enum_tutar_secenekleri_NetTutar;

                case Rapor.Genel.enum_tutar_secenekleri.NetTutarKdvDahil:
                    return AppResource.enum_tutar_secenekleri_NetTutarKdvDahil;

                case Rapor.Genel.enum_tutar_secenekleri.NetKarTutari:
                    return AppResource.enum_tutar_secenekleri_NetKarTutari;

                case Rapor.Genel.enum_tutar_secenekleri.NetKarYuzdesi:
                    return AppResource.enum_tutar_secenekleri_NetKarYuzdesi;

                case Rapor.Genel.enum_tutar_secenekleri.NetMaliyet:
                    return AppResource.enum_tutar_secenekleri_NetMaliyet;
            }

            return "";
        }

        /// <summary>
        /// Same as the first amount list, but titled " 2" and answered by Tutar2_OnItemSelected.
        /// </summary>
        private void Tutar2_Tapped(object sender, EventArgs e)
        {
            Utility.GenelListSecimiSettings ik = new Utility.GenelListSecimiSettings();
            ik.secili_kodlar = "";
            ik.MultiSelect = false;
            ik.BaslikOzel = AppResource.genel_tutar + " 2";
            ik.liste = new List<Utility.GenelList>();


            List<string> tutar_listesi = Rapor.Genel.RaporHelper.GetSatisTutarSecenekleriList();

            int sp_sayac = 0;
            foreach (var item in tutar_listesi)
            {
                ik.liste.Add(new Fenvelia.Mikro.Utility.GenelList(sp_sayac.ToString(), item));
                sp_sayac++;
            }

            ik.GenislikYuzdesi = 95;
            ik.YukseklikYuzdesi = 95;

            ik.AramaGoster = true;

            ik.KodGoster = false;


            GenelListSecimi Popup = new GenelListSecimi(_parent_page, _parent_view, ik);
            OnOpenPopup(Popup);
            Popup.OnItemSelected += Tutar2_OnItemSelected;
            Popup.OnCancel += Secimview_OnCancel;
            Popup.Show();
        }

        /// <summary>
        /// Same position mapping as the first amount handler, written to tutar2_secenek.
        /// </summary>
        private void Tutar2_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.tutar2_secenek = Rapor.Genel.enum_tutar_secenekleri.Gosterme;
                    break;

                case 1:
                    _rapor_secenekleri.tutar2_secenek = Rapor.Genel.enum_tutar_secenekleri.BrutTutar;
                    break;

                case 2:
                    _rapor_secenekleri.tutar2_secenek = Rapor.Genel.enum_tutar_secenekleri.IskontoTutari;
                    break;

                case 3:
                    _rapor_secenekleri.tutar2_secenek = Rapor.Genel.enum_tutar_secenekleri.NetTutar;
                    break;

                case 4:
                    _rapor_secenekleri.tutar2_secenek = Rapor.Genel.enum_tutar_secenekleri.NetTutarKdvDahil;
                    break;

                case 5:
                    _rapor_secenekleri.tutar2_secenek = Rapor.Genel.enum_tutar_secenekleri.NetKarTutari;
                    break;

                case 6:
                    _rapor_secenekleri.tutar2_secenek = Rapor.Genel.enum_tutar_secenekleri.NetKarYuzdesi;
                    break;

                case 7:
                    _rapor_secenekleri.tutar2_secenek = Rapor.Genel.enum_tutar_secenekleri.NetMaliyet;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            l_tutar2.Text = GetTutar2String();
        }

        /// <summary>
        /// Text for the second amount choice, empty for an unlisted value.
        /// </summary>
        public string GetTutar2String()
        {
            switch (_rapor_secenekleri.tutar2_secenek)
            {
                case Rapor.Genel.enum_tutar_secenekleri.Gosterme:
                    return AppResource.enum_tutar_secenekleri_Gosterme;

                case Rapor.Genel.enum_tutar_secenekleri.BrutTutar:
                    return AppResource.enum_tutar_secenekleri_BrutTutar;

                case Rapor.Genel.enum_tutar_secenekleri.IskontoTutari:
                    return AppResource.enum_tutar_secenekleri_IskontoTutari;

                case Rapor.Genel.enum_tutar_secenekleri.NetTutar:
                    return AppResource.enum_tutar_secenekleri_NetTutar;

                case Rapor.Genel.enum_tutar_secenekleri.NetTutarKdvDahil:
                    return AppResource.enum_tutar_secenekleri_NetTutarKdvDahil;

                case Rapor.Genel.enum_tutar_secenekleri.NetKarTutari:
                    return AppResource.enum_tutar_secenekleri_NetKarTutari;

                case Rapor.Genel.enum_tutar_secenekleri.NetKarYuzdesi:
                    return AppResource.enum_tutar_secenekleri_NetKarYuzdesi;

                case Rapor.Genel.enum_tutar_secenekleri.NetMaliyet:
                    return AppResource.enum_tutar_secenekleri_NetMaliyet;
            }

            return "";
        }

        /// <summary>
        /// Third amount list, titled " 3" and answered by Tutar3_OnItemSelected.
        /// </summary>
        private void Tutar3_Tapped(object sender, EventArgs e)
        {
            Utility.GenelListSecimiSettings ik = new Utility.GenelListSecimiSettings();
            ik.secili_kodlar = "";
            ik.MultiSelect = false;
            ik.BaslikOzel = AppResource.genel_tutar + " 3";
            ik.liste = new List<Utility.GenelList>();


            List<string> tutar_listesi = Rapor.Genel.RaporHelper.GetSatisTutarSecenekleriList();

            int sp_sayac = 0;
            foreach (var item in tutar_listesi)
            {
                ik.liste.Add(new Fenvelia.Mikro.Utility.GenelList(sp_sayac.ToString(), item));
                sp_sayac++;
            }

            ik.GenislikYuzdesi = 95;
            ik.YukseklikYuzdesi = 95;

            ik.AramaGoster = true;

            ik.KodGoster = false;


            GenelListSecimi Popup = new GenelListSecimi(_parent_page, _parent_view, ik);
            OnOpenPopup(Popup);
            Popup.OnItemSelected += Tutar3_OnItemSelected;
            Popup.OnCancel += Secimview_OnCancel;
            Popup.Show();
        }

        /// <summary>
        /// Same mapping again, written to tutar3_secenek.
        /// </summary>
        private void Tutar3_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.tutar3_secenek = Rapor.Genel.enum_tutar_secenekleri.Gosterme;
                    break;

                case 1:
                    _rapor_secenekleri.tutar3_secenek = Rapor.Genel.enum_tutar_secenekleri.BrutTutar;
                    break;

                case 2:
                    _rapor_secenekleri.tutar3_secenek = Rapor.Genel.enum_tutar_secenekleri.IskontoTutari;
                    break;

                case 3:
                    _rapor_secenekleri.tutar3_secenek = Rapor.Genel.enum_tutar_secenekleri.NetTutar;
                    break;

                case 4:
                    _rapor_secenekleri.tutar3_secenek = Rapor.Genel.enum_tutar_secenekleri.NetTutarKdvDahil;
                    break;

                case 5:
                    _rapor_secenekleri.tutar3_secenek = Rapor.Genel.enum_tutar_secenekleri.NetKarTutari;
                    break;

                case 6:
                    _rapor_secenekleri.tutar3_secenek = Rapor.Genel.enum_tutar_secenekleri.NetKarYuzdesi;
                    break;

                case 7:
                    _rapor_secenekleri.tutar3_secenek = Rapor.Genel.enum_tutar_secenekleri.NetMaliyet;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            l_tutar3.Text = GetTutar3String();
        }

        /// <summary>
        /// Text for the third amount choice, empty for an unlisted value.
        /// </summary>
        public string GetTutar3String()
        {
            switch (_rapor_secenekleri.tutar3_secenek)
            {
                case Rapor.Genel.enum_tutar_secenekleri.Gosterme:
                    return AppResource.enum_tutar_secenekleri_Gosterme;

                case Rapor.Genel.enum_tutar_secenekleri.BrutTutar:
                    return AppResource.enum_tutar_secenekleri_BrutTutar;

                case Rapor.Genel.enum_tutar_secenekleri.IskontoTutari:
                    return AppResource.enum_tutar_secenekleri_IskontoTutari;

                case Rapor.Genel.enum_tutar_secenekleri.NetTutar:
                    return AppResource.enum_tutar_secenekleri_NetTutar;

                case Rapor.Genel.enum_tutar_secenekleri.NetTutarKdvDahil:
                    return AppResource.enum_tutar_secenekleri_NetTutarKdvDahil;

                case Rapor.Genel.enum_tutar_secenekleri.NetKarTutari:
                    return AppResource.enum_tutar_secenekleri_NetKarTutari;

                case Rapor.Genel.enum_tutar_secenekleri.NetKarYuzdesi:
                    return AppResource.enum_tutar_secenekleri_NetKarYuzdesi;

                case Rapor.Genel.enum_tutar_secenekleri.NetMaliyet:
                    return AppResource.enum_tutar_secenekleri_NetMaliyet;
            }

            return "";
        }

        /// <summary>
        /// Opens the quantity list for the first quantity field. All three quantity rows share this
        /// list.
        /// </summary>
        private void Miktar1_Tapped(object sender, EventArgs e)
        {
            Utility.GenelListSecimiSettings ik = new Utility.GenelListSecimiSettings();
            ik.secili_kodlar = "";
            ik.MultiSelect = false;
            ik.BaslikOzel = AppResource.genel_miktar + " 1";
            ik.liste = new List<Utility.GenelList>();


            // Seven positions, 0 to 6, are mapped back, so this list and all three quantity
            // switches must keep the same order.
            List<string> miktar_listesi = Rapor.Genel.RaporHelper.GetSatisMiktarSecenekleriList();

            int sp_sayac = 0;
            foreach (var item in miktar_listesi)
            {
                ik.liste.Add(new Fenvelia.Mikro.Utility.GenelList(sp_sayac.ToString(), item));
                sp_sayac++;
            }

            ik.GenislikYuzdesi = 95;
            ik.YukseklikYuzdesi = 95;

            ik.AramaGoster = true;

            ik.KodGoster = false;


            GenelListSecimi Popup = new GenelListSecimi(_parent_page, _parent_view, ik);
            OnOpenPopup(Popup);
            Popup.OnItemSelected += Miktar1_OnItemSelected;
            Popup.OnCancel += Secimview_OnCancel;
            Popup.Show();
        }

        /// <summary>
        /// Positions map in case order, with 5 giving CariAdresSayisi and 6 giving
        /// NetSatisMiktariBirim3. The stored value goes to miktar1_secenek.
        /// </summary>
        private void Miktar1_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.miktar1_secenek = Rapor.Genel.enum_miktar_secenekleri.Gosterme;
                    break;

                case 1:
                    _rapor_secenekleri.miktar1_secenek = Rapor.Genel.enum_miktar_secenekleri.BrutSatisMiktari;
                    break;

                case 2:
                    _rapor_secenekleri.miktar1_secenek = Rapor.Genel.enum_miktar_secenekleri.IadeMiktari;
                    break;

                case 3:
                    _rapor_secenekleri.miktar1_secenek = Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktari;
                    break;

                case 4:
                    _rapor_secenekleri.miktar1_secenek = Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim2;
                    break;

                case 5:
                    _rapor_secenekleri.miktar1_secenek = Rapor.Genel.enum_miktar_secenekleri.CariAdresSayisi;
                    break;

                case 6:
                    _rapor_secenekleri.miktar1_secenek = Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim3;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            l_miktar1.Text = GetMiktar1String();
        }

        /// <summary>
        /// Text for the first quantity choice. The second and third quantity getters use the same
        /// mapping.
        /// </summary>
        public string GetMiktar1String()
        {
            switch (_rapor_secenekleri.miktar1_secenek)
            {
                case Rapor.Genel.enum_miktar_secenekleri.Gosterme:
                    return AppResource.enum_miktar_secenekleri_Gosterme;

                case Rapor.Genel.enum_miktar_secenekleri.BrutSatisMiktari:
                    return AppResource.enum_miktar_secenekleri_BrutSatisMiktari;

                case Rapor.Genel.enum_miktar_secenekleri.IadeMiktari:
                    return AppResource.enum_miktar_secenekleri_IadeMiktari;

                case Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktari:
                    return AppResource.enum_miktar_secenekleri_NetSatisMiktari;

                case Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim2:
                    return AppResource.enum_miktar_secenekleri_NetSatisMiktariBirim2;

                case Rapor.Genel.enum_miktar_secenekleri.CariAdresSayisi:
                    return AppResource.enum_miktar_secenekleri_CariAdresSayisi;

                case Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim3:
                    return AppResource.enum_miktar_secenekleri_NetSatisMiktariBirim3;
            }

            return "";
        }

        /// <summary>
        /// Second quantity list, titled " 2" and answered by Miktar2_OnItemSelected.
        /// </summary>
        private void Miktar2_Tapped(object sender, EventArgs e)
        {
            Utility.GenelListSecimiSettings ik = new Utility.GenelListSecimiSettings();
            ik.secili_kodlar = "";
            ik.MultiSelect = false;
            ik.BaslikOzel = AppResource.genel_miktar + " 2";
            ik.liste = new List<Utility.GenelList>();


            List<string> miktar_listesi = Rapor.Genel.RaporHelper.GetSatisMiktarSecenekleriList();

            int sp_sayac = 0;
            foreach (var item in miktar_listesi)
            {
                ik.liste.Add(new Fenvelia.Mikro.Utility.GenelList(sp_sayac.ToString(), item));
                sp_sayac++;
            }

            ik.GenislikYuzdesi = 95;
            ik.YukseklikYuzdesi = 95;

            ik.AramaGoster = true;

            ik.KodGoster = false;


            GenelListSecimi Popup = new GenelListSecimi(_parent_page, _parent_view, ik);
            OnOpenPopup(Popup);
            Popup.OnItemSelected += Miktar2_OnItemSelected;
            Popup.OnCancel += Secimview_OnCancel;
            Popup.Show();
        }

        /// <summary>
        /// Same mapping, written to miktar2_secenek.
        /// </summary>
        private void Miktar2_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.miktar2_secenek = Rapor.Genel.enum_miktar_secenekleri.Gosterme;
                    break;

                case 1:
                    _rapor_secenekleri.miktar2_secenek = Rapor.Genel.enum_miktar_secenekleri.BrutSatisMiktari;
                    break;

                case 2:
                    _rapor_secenekleri.miktar2_secenek = Rapor.Genel.enum_miktar_secenekleri.IadeMiktari;
                    break;

                case 3:
                    _rapor_secenekleri.miktar2_secenek = Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktari;
                    break;

                case 4:
                    _rapor_secenekleri.miktar2_secenek = Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim2;
                    break;

                case 5:
                    _rapor_secenekleri.miktar2_secenek = Rapor.Genel.enum_miktar_secenekleri.CariAdresSayisi;
                    break;

                case 6:
                    _rapor_secenekleri.miktar2_secenek = Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim3;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            l_miktar2.Text = GetMiktar2String();
        }

        /// <summary>
        /// Text for the second quantity choice, empty for an unlisted value.
        /// </summary>
        public string GetMiktar2String()
        {
            switch (_rapor_secenekleri.miktar2_secenek)
            {
                case Rapor.Genel.enum_miktar_secenekleri.Gosterme:
                    return AppResource.enum_miktar_secenekleri_Gosterme;

                case Rapor.Genel.enum_miktar_secenekleri.BrutSatisMiktari:
                    return AppResource.enum_miktar_secenekleri_BrutSatisMiktari;

                case Rapor.Genel.enum_miktar_secenekleri.IadeMiktari:
                    return AppResource.enum_miktar_secenekleri_IadeMiktari;

                case Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktari:
                    return AppResource.enum_miktar_secenekleri_NetSatisMiktari;

                case Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim2:
                    return AppResource.enum_miktar_secenekleri_NetSatisMiktariBirim2;

                case Rapor.Genel.enum_miktar_secenekleri.CariAdresSayisi:
                    return AppResource.enum_miktar_secenekleri_CariAdresSayisi;

                case Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim3:
                    return AppResource.enum_miktar_secenekleri_NetSatisMiktariBirim3;
            }

            return "";
        }

        /// <summary>
        /// Third quantity list, titled " 3" and answered by Miktar3_OnItemSelected.
        /// </summary>
        private void Miktar3_Tapped(object sender, EventArgs e)
        {
            Utility.GenelListSecimiSettings ik = new Utility.GenelListSecimiSettings();
            ik.secili_kodlar = "";
            ik.MultiSelect = false;
            ik.BaslikOzel = AppResource.genel_miktar + " 3";
            ik.liste = new List<Utility.GenelList>();


            List<string> miktar_listesi = Rapor.Genel.RaporHelper.GetSatisMiktarSecenekleriList();

            int sp_sayac = 0;
            foreach (var item in miktar_listesi)
            {
                ik.liste.Add(new Fenvelia.Mikro.Utility.GenelList(sp_sayac.ToString(), item));
                sp_sayac++;
            }

            ik.GenislikYuzdesi = 95;
            ik.YukseklikYuzdesi = 95;

            ik.AramaGoster = true;

            ik.KodGoster = false;


            GenelListSecimi Popup = new GenelListSecimi(_parent_page, _parent_view, ik);
            OnOpenPopup(Popup);
            Popup.OnItemSelected += Miktar3_OnItemSelected;
            Popup.OnCancel += Secimview_OnCancel;
            Popup.Show();
        }

        /// <summary>
        /// Same mapping, written to miktar3_secenek.
        /// </summary>
        private void Miktar3_OnItemSelected(GenelListSecimi sender, string Tag, List<Fenvelia.Mikro.Utility.GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);
            OnClosePopup();
            switch (int.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.miktar3_secenek = Rapor.Genel.enum_miktar_secenekleri.Gosterme;
                    break;

                case 1:
                    _rapor_secenekleri.miktar3_secenek = Rapor.Genel.enum_miktar_secenekleri.BrutSatisMiktari;
                    break;

                case 2:
                    _rapor_secenekleri.miktar3_secenek = Rapor.Genel.enum_miktar_secenekleri.IadeMiktari;
                    break;

                case 3:
                    _rapor_secenekleri.miktar3_secenek = Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktari;
                    break;

                case 4:
                    _rapor_secenekleri.miktar3_secenek = Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim2;
                    break;

                case 5:
                    _rapor_secenekleri.miktar3_secenek = Rapor.Genel.enum_miktar_secenekleri.CariAdresSayisi;
                    break;

                case 6:
                    _rapor_secenekleri.miktar3_secenek = Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim3;
                    break;
            }

            sender.Dispose();
            sender = null;
            GC.Collect();

            l_miktar3.Text = GetMiktar3String();
        }

        /// <summary>
        /// Text for the third quantity choice, empty for an unlisted value.
        /// </summary>
        public string GetMiktar3String()
        {
            switch (_rapor_secenekleri.miktar3_secenek)
            {
                case Rapor.Genel.enum_miktar_secenekleri.Gosterme:
                    return AppResource.enum_miktar_secenekleri_Gosterme;

                case Rapor.Genel.enum_miktar_secenekleri.BrutSatisMiktari:
                    return AppResource.enum_miktar_secenekleri_BrutSatisMiktari;

                case Rapor.Genel.enum_miktar_secenekleri.IadeMiktari:
                    return AppResource.enum_miktar_secenekleri_IadeMiktari;

                case Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktari:
                    return AppResource.enum_miktar_secenekleri_NetSatisMiktari;

                case Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim2:
                    return AppResource.enum_miktar_secenekleri_NetSatisMiktariBirim2;

                case Rapor.Genel.enum_miktar_secenekleri.CariAdresSayisi:
                    return AppResource.enum_miktar_secenekleri_CariAdresSayisi;

                case Rapor.Genel.enum_miktar_secenekleri.NetSatisMiktariBirim3:
                    return AppResource.enum_miktar_secenekleri_NetSatisMiktariBirim3;
            }

            return "";
        }




        /// <summary>
        /// Cancel in the navigation bar hides the form through the base class. No event is raised,
        /// and choices already made stay in the options object.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        private void V_navigasyon_OnBaslikClicked()
        {

        }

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
        /// Shows a one-button alert on the parent page. The returned task is not awaited, so this
        /// returns before the alert is dismissed.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        /// <summary>
        /// Returns midnight of the most recent startOfWeek day on or before dt. On a Sunday with
        /// Monday as the start, (7 + (0 − 1)) % 7 = 6, so the result is six days back. The added 7
        /// keeps the value non-negative, since C#'s % keeps the sign of its left operand.
        /// </summary>
        private static DateTime StartOfWeek(DateTime dt, DayOfWeek startOfWeek)
        {
            int diff = (7 + (dt.DayOfWeek - startOfWeek)) % 7;
            // .Date drops any time of day, so the result is always midnight even when dt carries a
            // time.
            return dt.AddDays(-1 * diff).Date;
        }
    }
}
