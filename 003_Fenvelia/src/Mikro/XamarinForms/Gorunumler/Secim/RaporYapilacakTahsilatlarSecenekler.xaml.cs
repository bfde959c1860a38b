/*
 * Builds and runs a popup where the user edits a report options object that is passed in. The
 * options cover a date range type, start and end dates, grouping, sorting, two yes/no detail flags
 * and a minimum balance. The constructor only stores the host page, the host layout and the
 * options; Show must be called next to inflate the XAML, build one grid row per editable option
 * and add the popup to the host layout. Tapping a value opens either a hidden date picker or a
 * GenelListSecimi list popup, handed to the owner through OnOpenPopup. Each selection handler
 * writes the choice straight into _rapor_secenekleri and refreshes its label, and the continue
 * button hands the same object back through OnRaporYapilacakTahsilatlarSecenekSelected.
 */
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class RaporYapilacakTahsilatlarSecenekler : PopupGorunumBase
    {
        /// <summary>
        /// Signature of the result callback: the popup itself plus the options object as edited by
        /// the rows.
        /// </summary>
        public delegate void RaporYapilacakTahsilatlarSecenekHandler(RaporYapilacakTahsilatlarSecenekler sender, Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri raporyapilacaktahsilatlarsecenekleri);
        /// <summary>
        /// Raised only from B_rapor_olustur_Clicked, and only when a subscriber exists; it carries
        /// _rapor_secenekleri in whatever state the rows left it.
        /// </summary>
        public event RaporYapilacakTahsilatlarSecenekHandler OnRaporYapilacakTahsilatlarSecenekSelected;
        /// <summary>
        /// Signature used to hand a child popup to the owner for display.
        /// </summary>
        public delegate void SetPopupHandler(PopupGorunumBase view);
        /// <summary>
        /// Invoked with each GenelListSecimi before that list is shown. The call has no null check,
        /// so the owner must subscribe before any value row is tapped.
        /// </summary>
        public event SetPopupHandler OnOpenPopup;
        /// <summary>
        /// Signature of the parameterless close notification.
        /// </summary>
        public delegate void ClosePopupHandler();
        /// <summary>
        /// Invoked after every list selection and on every list cancel. Like OnOpenPopup it is
        /// called without a null check, so a subscriber must exist before the list popups are used.
        /// </summary>
        public event ClosePopupHandler OnClosePopup;

        /// <summary>
        /// Options being edited. Every tap, date and text handler writes into it directly, and
        /// TarihAyarla overwrites both of its dates whenever the date type changes.
        /// </summary>
        Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri _rapor_secenekleri;

        /// <summary>
        /// Hidden picker for the start date. It is created in Show and opened by focusing it from
        /// the start date label; its DateSelected handler switches the date type to custom.
        /// </summary>
        DatePicker dp_baslangis_tarihi;
        /// <summary>
        /// Hidden picker for the end date, wired the same way as the start date picker.
        /// </summary>
        DatePicker dp_bitis_tarihi;
        /// <summary>
        /// Shows the current date type. It exists only when degistirebilir_tarih_cinsi is true, and
        /// both date handlers rewrite its text.
        /// </summary>
        Label l_tarih_cinsi;
        /// <summary>
        /// Start date text in two-digit day, two-digit month and four-digit year, separated by
        /// dots. It is built under the same flag as l_tarih_cinsi.
        /// </summary>
        Label l_baslangic_tarihi;
        Label l_bitis_tarihi;
        /// <summary>
        /// Value labels below here are created only when their own degistirebilir_ flag is set, and
        /// each is read back only by its own selection handler.
        /// </summary>
        Label l_gruplama;
        Label l_siralama;
        Label l_sorumluluk_merkezi_detayli;
        Label l_proje_detayli;
        /// <summary>
        /// Numeric text box for the minimum balance; each text change is parsed straight into the
        /// options.
        /// </summary>
        Entry e_minimum_bakiye;

        /// <summary>
        /// Stores the host page, the layout the popup is added to, and the options. No UI is built
        /// here; InitializeComponent runs in Show, so the XAML elements exist only after Show is
        /// called.
        /// </summary>
        public RaporYapilacakTahsilatlarSecenekler(ContentPage parent_page, AbsoluteLayout parent_view, Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri rapor_secenekleri)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _rapor_secenekleri = rapor_secenekleri;
        }

        /// <summary>
        /// Inflates the XAML and sets up the navigation bar. It then builds a two-column grid with
        /// one 50-unit row per editable option, centers the popup at 98 percent of the host, and
        /// finally adds the popup so it covers the whole host layout.
        /// </summary>
        public void Show()
        {
            InitializeComponent();

            // Title comes from a resource string, and the navigation bar is set to single
            // selection.
            v_navigasyon._BaslikText = AppResource.genel_rapor_secimi;
            v_navigasyon._MultiSelect = false;

            // Hides the bar's filter and search controls, since this popup has no list to filter.
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;

            // The bar's cancel button hides the popup without raising the result event; its title
            // tap does nothing.
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;

            // The action button is labelled from a resource; its click handler is attached near
            // the end of Show.
            b_rapor_olustur.Text = AppResource.genel_devam;

            // RowSpacing of 1 leaves a one-unit gap between rows, and the alternating row colors
            // show through it.
            Grid ch_d = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 1,
                Margin = new Thickness(0),
                RowDefinitions = new RowDefinitionCollection(),
                ColumnDefinitions = new ColumnDefinitionCollection()
            };

            // Fixed 120-unit caption column on the left; the value column takes all remaining
            // width.
            ch_d.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });
            ch_d.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Next free grid row. Each option block adds a RowDefinition, places its two views at
            // this index, then increments it, so rows stay contiguous whichever options are
            // hidden. With only grouping and minimum balance editable, grouping lands in row 0 and
            // minimum balance in row 1.
            int row_index_d = 0;

            // Flips after every row to alternate the shading. On a false row the caption has a
            // #E9E9E9 background and the value #F0F0F0; on a true row the two are swapped, which
            // gives a checkered pattern down the grid.
            bool renk_hep_acik = false;

            // Recomputes both dates from the current date type before any label is built, so the
            // start and end rows show the derived range rather than whatever dates the options
            // arrived with.
            TarihAyarla();

            // Shared styling. Captions are bold, right-aligned and dark; values are italic,
            // left-aligned and blue; all rows are 50 units high.
            GridLength hucre_yukseklik = new GridLength(50, GridUnitType.Absolute);
            TextAlignment baslik_alt = TextAlignment.End;
            TextAlignment baslik_avt = TextAlignment.Center;
            double baslik_fs = 14;
            Thickness baslik_margin = new Thickness(0, 0, 0, 0);
            FontAttributes baslik_fa = FontAttributes.Bold;
            Color baslik_renk = Color.FromHex("#101010");
            Color baslik_a2_arkaplan_renk = Color.FromHex("#F0F0F0");
            Color baslik_a2_yazi_renk = Color.FromHex("#101010");
            Color baslik_arkaplan_renk = Color.FromHex("#E9E9E9");
            TextAlignment deger_alt = TextAlignment.Start;
            TextAlignment deger_avt = TextAlignment.Center;
            double deger_fs = 14;
            Thickness deger_margin = new Thickness(0, 0, 0, 0);
            FontAttributes deger_fa = FontAttributes.Italic;
            Color deger_renk = Color.FromHex("#005d8d");
            Color deger_arkaplan_renk = Color.FromHex("#F0F0F0");
            Color deger_al_yazi_renk = Color.FromHex("#005d8d");
            Color deger_al_arkaplan_renk = Color.FromHex("#E9E9E9");

            // Both pickers are invisible and added to anayapi. Focusing them from the label taps
            // opens the platform date dialog without a visible picker control.
            dp_baslangis_tarihi = new DatePicker();
            dp_baslangis_tarihi.IsVisible = false;
            dp_bitis_tarihi = new DatePicker();
            dp_bitis_tarihi.IsVisible = false;
            // Attached once here. The tap handlers only detach and reattach them around a
            // programmatic Date assignment.
            dp_baslangis_tarihi.DateSelected += baslangis_tarihi_DateSelected;
            dp_bitis_tarihi.DateSelected += bitis_tarihi_DateSelected;
            anayapi.Children.Add(dp_baslangis_tarihi);
            anayapi.Children.Add(dp_bitis_tarihi);

            // Date type row; the start and end date rows below are gated by this same flag, so all
            // three rows appear together or not at all.
            if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
            {
                ch_d.RowDefinitions.Add(new RowDefinition
                {
                    Height = hucre_yukseklik,
                });


                // InputTransparent lets taps on the caption pass through to what lies beneath it,
                // so only the value label reacts to taps.
                var b_carietiket = new Label
                {
                    InputTransparent = true,
                    Margin = baslik_margin,
                    Text = AppResource.genel_tarih + " : ",
                    HorizontalTextAlignment = baslik_alt,
                    VerticalTextAlignment = baslik_avt,
                    FontSize = baslik_fs,
                    FontAttributes = baslik_fa
                };

                // Caption colors follow the current row parity; the value label below uses the
                // opposite pair.
                if (renk_hep_acik)
                {
                    b_carietiket.TextColor = baslik_a2_yazi_renk;
                    b_carietiket.BackgroundColor = baslik_a2_arkaplan_renk;
                }
                else
                {
                    b_carietiket.TextColor = baslik_renk;
                    b_carietiket.BackgroundColor = baslik_arkaplan_renk;
                }

                Grid.SetRow(b_carietiket, row_index_d); Grid.SetColumn(b_carietiket, 0);
                ch_d.Children.Add(b_carietiket);



                // Value label for the date type; tapping it opens the list of date types.
                l_tarih_cinsi = new Label
                {
                    Margin = deger_margin,
                    HorizontalTextAlignment = deger_alt,
                    VerticalTextAlignment = deger_avt,
                    FontSize = deger_fs,
                    FontAttributes = deger_fa
                };

                if (renk_hep_acik)
                {
                    l_tarih_cinsi.TextColor = deger_al_yazi_renk;
                    l_tarih_cinsi.BackgroundColor = deger_al_arkaplan_renk;
                }
                else
                {
                    l_tarih_cinsi.TextColor = deger_renk;
                    l_tarih_cinsi.BackgroundColor = deger_arkaplan_renk;
                }

                // Repeats the enclosing condition, so the tap handler is always attached when this
                // row exists.
                if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
                {
                    TapGestureRecognizer onCariCariTapped = new TapGestureRecognizer();
                    onCariCariTapped.Tapped += Tarih_Cinsi_Tapped;
                    l_tarih_cinsi.GestureRecognizers.Add(onCariCariTapped);
                }

                // Text comes from the current tarih_cinsi through GetTarihCinsiString.
                l_tarih_cinsi.Text = GetTarihCinsiString();
                Grid.SetRow(l_tarih_cinsi, row_index_d); Grid.SetColumn(l_tarih_cinsi, 1);
                ch_d.Children.Add(l_tarih_cinsi);

                // Flip shading for the next row, then move to the next row index.
                if (renk_hep_acik)
                {
                    renk_hep_acik = false;
                }
                else
                {
                    renk_hep_acik = true;
                }

                row_index_d++;
            }

            // Start date row, shown under the date type flag rather than a separate one.
            if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
            {
                ch_d.RowDefinitions.Add(new RowDefinition
                {
                    Height = hucre_yukseklik,
                });


                var b_carietiket = new Label
                {
                    InputTransparent = true,
                    Margin = baslik_margin,
                    Text = AppResource.genel_baslangic_tarihi + " : ",
                    HorizontalTextAlignment = baslik_alt,
                    VerticalTextAlignment = baslik_avt,
                    FontSize = baslik_fs,
                    FontAttributes = baslik_fa
                };

                if (renk_hep_acik)
                {
                    b_carietiket.TextColor = baslik_a2_yazi_renk;
                    b_carietiket.BackgroundColor = baslik_a2_arkaplan_renk;
                }
                else
                {
                    b_carietiket.TextColor = baslik_renk;
                    b_carietiket.BackgroundColor = baslik_arkaplan_renk;
                }

                Grid.SetRow(b_carietiket, row_index_d); Grid.SetColumn(b_carietiket, 0);
                ch_d.Children.Add(b_carietiket);



                // Tapping this label focuses the hidden start date picker.
                l_baslangic_tarihi = new Label
                {
                    Margin = deger_margin,
                    HorizontalTextAlignment = deger_alt,
                    VerticalTextAlignment = deger_avt,
                    FontSize = deger_fs,
                    FontAttributes = deger_fa
                };

                if (renk_hep_acik)
                {
                    l_baslangic_tarihi.TextColor = deger_al_yazi_renk;
                    l_baslangic_tarihi.BackgroundColor = deger_al_arkaplan_renk;
                }
                else
                {
                    l_baslangic_tarihi.TextColor = deger_renk;
                    l_baslangic_tarihi.BackgroundColor = deger_arkaplan_renk;
                }

                if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
                {
                    TapGestureRecognizer onCariCariTapped = new TapGestureRecognizer();
                    onCariCariTapped.Tapped += Baslangic_Tarihi_Tapped;
                    l_baslangic_tarihi.GestureRecognizers.Add(onCariCariTapped);
                }

                // Displays the date TarihAyarla just stored.
                l_baslangic_tarihi.Text = _rapor_secenekleri.baslangic_tarihi.ToString("dd.MM.yyyy");
                Grid.SetRow(l_baslangic_tarihi, row_index_d); Grid.SetColumn(l_baslangic_tarihi, 1);
                ch_d.Children.Add(l_baslangic_tarihi);

                if (renk_hep_acik)
                {
                    renk_hep_acik = false;
                }
                else
                {
                    renk_hep_acik = true;
                }

                row_index_d++;
            }
            // End date row, gated by the same date type flag.
            if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
            {
                ch_d.RowDefinitions.Add(new RowDefinition
                {
                    Height = hucre_yukseklik,
                });


                var b_carietiket = new Label
                {
                    InputTransparent = true,
                    Margin = baslik_margin,
                    Text = AppResource.genel_bitis_tarihi + " : ",
                    HorizontalTextAlignment = baslik_alt,
                    VerticalTextAlignment = baslik_avt,
                    FontSize = baslik_fs,
                    FontAttributes = baslik_fa
                };

                if (renk_hep_acik)
                {
                    b_carietiket.TextColor = baslik_a2_yazi_renk;
                    b_carietiket.BackgroundColor = baslik_a2_arkaplan_renk;
                }
                else
                {
                    b_carietiket.TextColor = baslik_renk;
                    b_carietiket.BackgroundColor = baslik_arkaplan_renk;
                }

                Grid.SetRow(b_carietiket, row_index_d); Grid.SetColumn(b_carietiket, 0);
                ch_d.Children.Add(b_carietiket);



                // Tapping this label focuses the hidden end date picker.
                l_bitis_tarihi = new Label
                {
                    Margin = deger_margin,
                    HorizontalTextAlignment = deger_alt,
                    VerticalTextAlignment = deger_avt,
                    FontSize = deger_fs,
                    FontAttributes = deger_fa
                };

                if (renk_hep_acik)
                {
                    l_bitis_tarihi.TextColor = deger_al_yazi_renk;
                    l_bitis_tarihi.BackgroundColor = deger_al_arkaplan_renk;
                }
                else
                {
                    l_bitis_tarihi.TextColor = deger_renk;
                    l_bitis_tarihi.BackgroundColor = deger_arkaplan_renk;
                }

                if (_rapor_secenekleri.degistirebilir_tarih_cinsi)
                {
                    TapGestureRecognizer onCariCariTapped = new TapGestureRecognizer();
                    onCariCariTapped.Tapped += Bitis_Tarihi_Tapped;
                    l_bitis_tarihi.GestureRecognizers.Add(onCariCariTapped);
                }

                // Same day.month.year format as the start date.
                l_bitis_tarihi.Text = _rapor_secenekleri.bitis_tarihi.ToString("dd.MM.yyyy");
                Grid.SetRow(l_bitis_tarihi, row_index_d); Grid.SetColumn(l_bitis_tarihi, 1);
                ch_d.Children.Add(l_bitis_tarihi);

                if (renk_hep_acik)
                {
                    renk_hep_acik = false;
                }
                else
                {
                    renk_hep_acik = true;
                }

                row_index_d++;
            }

            // Grouping row; its value label opens the grouping list.
            if (_rapor_secenekleri.degistirebilir_gruplandirma_secenegi)
            {
                ch_d.RowDefinitions.Add(new RowDefinition
                {
                    Height = hucre_yukseklik,
                });


                // Caption text comes from a resource with " : " appended.
                var b_carietiket = new Label
                {
                    InputTransparent = true,
                    Margin = baslik_margin,
                    Text = AppResource.genel_gruplama + " : ",
                    HorizontalTextAlignment = baslik_alt,
                    VerticalTextAlignment = baslik_avt,
                    FontSize = baslik_fs,
                    FontAttributes = baslik_fa
                };

                if (renk_hep_acik)
                {
                    b_carietiket.TextColor = baslik_a2_yazi_renk;
                    b_carietiket.BackgroundColor = baslik_a2_arkaplan_renk;
                }
                else
                {
                    b_carietiket.TextColor = baslik_renk;
                    b_carietiket.BackgroundColor = baslik_arkaplan_renk;
                }

                Grid.SetRow(b_carietiket, row_index_d); Grid.SetColumn(b_carietiket, 0);
                ch_d.Children.Add(b_carietiket);



                // Grouping value label, filled from GetGruplamaString.
                l_gruplama = new Label
                {
                    Margin = deger_margin,
                    HorizontalTextAlignment = deger_alt,
                    VerticalTextAlignment = deger_avt,
                    FontSize = deger_fs,
                    FontAttributes = deger_fa
                };

                if (renk_hep_acik)
                {
                    l_gruplama.TextColor = deger_al_yazi_renk;
                    l_gruplama.BackgroundColor = deger_al_arkaplan_renk;
                }
                else
                {
                    l_gruplama.TextColor = deger_renk;
                    l_gruplama.BackgroundColor = deger_arkaplan_renk;
                }

                // Always true inside this block, so the grouping tap is always wired.
                if (_rapor_secenekleri.degistirebilir_gruplandirma_secenegi)
                {
                    TapGestureRecognizer onCariCariTapped = new TapGestureRecognizer();
                    onCariCariTapped.Tapped += Gruplama_Tapped;
                    l_gruplama.GestureRecognizers.Add(onCariCariTapped);
                }

                l_gruplama.Text = GetGruplamaString();
                Grid.SetRow(l_gruplama, row_index_d); Grid.SetColumn(l_gruplama, 1);
                ch_d.Children.Add(l_gruplama);

                if (renk_hep_acik)
                {
                    renk_hep_acik = false;
                }
                else
                {
                    renk_hep_acik = true;
                }

                row_index_d++;
            }

            // Sorting row, built the same way as the grouping row but with its own flag.
            if (_rapor_secenekleri.degistirebilir_siralama_secenegi)
            {
                ch_d.RowDefinitions.Add(new RowDefinition
                {
                    Height = hucre_yukseklik,
                });


                var b_carietiket = new Label
                {
                    InputTransparent = true,
                    Margin = baslik_margin,
                    Text = AppResource.genel_siralama + " : ",
                    HorizontalTextAlignment = baslik_alt,
                    VerticalTextAlignment = baslik_avt,
                    FontSize = baslik_fs,
                    FontAttributes = baslik_fa
                };

                if (renk_hep_acik)
                {
                    b_carietiket.TextColor = baslik_a2_yazi_renk;
                    b_carietiket.BackgroundColor = baslik_a2_arkaplan_renk;
                }
                else
                {
                    b_carietiket.TextColor = baslik_renk;
                    b_carietiket.BackgroundColor = baslik_arkaplan_renk;
                }

                Grid.SetRow(b_carietiket, row_index_d); Grid.SetColumn(b_carietiket, 0);
                ch_d.Children.Add(b_carietiket);



                // Sorting value label; tapping it opens the sorting list.
                l_siralama = new Label
                {
                    Margin = deger_margin,
                    HorizontalTextAlignment = deger_alt,
                    VerticalTextAlignment = deger_avt,
                    FontSize = deger_fs,
                    FontAttributes = deger_fa
                };

                if (renk_hep_acik)
                {
                    l_siralama.TextColor = deger_al_yazi_renk;
                    l_siralama.BackgroundColor = deger_al_arkaplan_renk;
                }
                else
                {
                    l_siralama.TextColor = deger_renk;
                    l_siralama.BackgroundColor = deger_arkaplan_renk;
                }

                if (_rapor_secenekleri.degistirebilir_siralama_secenegi)
                {
                    TapGestureRecognizer onCariCariTapped = new TapGestureRecognizer();
                    onCariCariTapped.Tapped += Siralama_Tapped;
                    l_siralama.GestureRecognizers.Add(onCariCariTapped);
                }

                l_siralama.Text = GetSiralamaString();
                Grid.SetRow(l_siralama, row_index_d); Grid.SetColumn(l_siralama, 1);
                ch_d.Children.Add(l_siralama);

                if (renk_hep_acik)
                {
                    renk_hep_acik = false;
                }
                else
                {
                    renk_hep_acik = true;
                }

                row_index_d++;
            }

            // Yes/no row for responsibility-center detail; its caption is a literal rather than a
            // resource.
            if (_rapor_secenekleri.degistirebilir_sorumluluk_merkezi_detayli)
            {
                ch_d.RowDefinitions.Add(new RowDefinition
                {
                    Height = hucre_yukseklik,
                });


                var b_carietiket = new Label
                {
                    InputTransparent = true,
                    Margin = baslik_margin,
                    Text = "Sorumluluk merkezi detaylı :",
                    HorizontalTextAlignment = baslik_alt,
                    VerticalTextAlignment = baslik_avt,
                    FontSize = baslik_fs,
                    FontAttributes = baslik_fa
                };

                if (renk_hep_acik)
                {
                    b_carietiket.TextColor = baslik_a2_yazi_renk;
                    b_carietiket.BackgroundColor = baslik_a2_arkaplan_renk;
                }
                else
                {
                    b_carietiket.TextColor = baslik_renk;
                    b_carietiket.BackgroundColor = baslik_arkaplan_renk;
                }

                Grid.SetRow(b_carietiket, row_index_d); Grid.SetColumn(b_carietiket, 0);
                ch_d.Children.Add(b_carietiket);



                // Shows the resource yes or no text for SorumlulukMerkeziDetayli.
                l_sorumluluk_merkezi_detayli = new Label
                {
                    Margin = deger_margin,
                    HorizontalTextAlignment = deger_alt,
                    VerticalTextAlignment = deger_avt,
                    FontSize = deger_fs,
                    FontAttributes = deger_fa
                };

                if (renk_hep_acik)
                {
                    l_sorumluluk_merkezi_detayli.TextColor = deger_al_yazi_renk;
                    l_sorumluluk_merkezi_detayli.BackgroundColor = deger_al_arkaplan_renk;
                }
                else
                {
                    l_sorumluluk_merkezi_detayli.TextColor = deger_renk;
                    l_sorumluluk_merkezi_detayli.BackgroundColor = deger_arkaplan_renk;
                }

                if (_rapor_secenekleri.degistirebilir_sorumluluk_merkezi_detayli)
                {
                    TapGestureRecognizer onCariCariTapped = new TapGestureRecognizer();
                    onCariCariTapped.Tapped += SorumlulukMerkeziDetayli_Tapped;
                    l_sorumluluk_merkezi_detayli.GestureRecognizers.Add(onCariCariTapped);
                }

                l_sorumluluk_merkezi_detayli.Text = GetSorumlulukMerkeziDetayliString();
                Grid.SetRow(l_sorumluluk_merkezi_detayli, row_index_d); Grid.SetColumn(l_sorumluluk_merkezi_detayli, 1);
                ch_d.Children.Add(l_sorumluluk_merkezi_detayli);

                if (renk_hep_acik)
                {
                    renk_hep_acik = false;
                }
                else
                {
                    renk_hep_acik = true;
                }

                row_index_d++;
            }

            // Yes/no row for project detail, built like the row above.
            if (_rapor_secenekleri.degistirebilir_proje_detayli)
            {
                ch_d.RowDefinitions.Add(new RowDefinition
                {
                    Height = hucre_yukseklik,
                });


                var b_carietiket = new Label
                {
                    InputTransparent = true,
                    Margin = baslik_margin,
                    Text = "Proje detaylı :",
                    HorizontalTextAlignment = baslik_alt,
                    VerticalTextAlignment = baslik_avt,
                    FontSize = baslik_fs,
                    FontAttributes = baslik_fa
                };

                if (renk_hep_acik)
                {
                    b_carietiket.TextColor = baslik_a2_yazi_renk;
                    b_carietiket.BackgroundColor = baslik_a2_arkaplan_renk;
                }
                else
                {
                    b_carietiket.TextColor = baslik_renk;
                    b_carietiket.BackgroundColor = baslik_arkaplan_renk;
                }

                Grid.SetRow(b_carietiket, row_index_d); Grid.SetColumn(b_carietiket, 0);
                ch_d.Children.Add(b_carietiket);



                // Shows the resource yes or no text for ProjeDetayli.
                l_proje_detayli = new Label
                {
                    Margin = deger_margin,
                    HorizontalTextAlignment = deger_alt,
                    VerticalTextAlignment = deger_avt,
                    FontSize = deger_fs,
                    FontAttributes = deger_fa
                };

                if (renk_hep_acik)
                {
                    l_proje_detayli.TextColor = deger_al_yazi_renk;
                    l_proje_detayli.BackgroundColor = deger_al_arkaplan_renk;
                }
                else
                {
                    l_proje_detayli.TextColor = deger_renk;
                    l_proje_detayli.BackgroundColor = deger_arkaplan_renk;
                }

                if (_rapor_secenekleri.degistirebilir_proje_detayli)
                {
                    TapGestureRecognizer onCariCariTapped = new TapGestureRecognizer();
                    onCariCariTapped.Tapped += ProjeDetayli_Tapped;
                    l_proje_detayli.GestureRecognizers.Add(onCariCariTapped);
                }

                l_proje_detayli.Text = GetProjeDetayliString();
                Grid.SetRow(l_proje_detayli, row_index_d); Grid.SetColumn(l_proje_detayli, 1);
                ch_d.Children.Add(l_proje_detayli);

                if (renk_hep_acik)
                {
                    renk_hep_acik = false;
                }
                else
                {
                    renk_hep_acik = true;
                }

                row_index_d++;
            }

            // Minimum balance row. Unlike the others it uses an editable Entry with a numeric
            // keyboard instead of a tappable label.
            if (_rapor_secenekleri.degistirebilir_minimum_bakiye)
            {
                ch_d.RowDefinitions.Add(new RowDefinition
                {
                    Height = hucre_yukseklik,
                });


                var b_carietiket = new Label
                {
                    InputTransparent = true,
                    Margin = baslik_margin,
                    Text = "Minimum bakiye :",
                    HorizontalTextAlignment = baslik_alt,
                    VerticalTextAlignment = baslik_avt,
                    FontSize = baslik_fs,
                    FontAttributes = baslik_fa
                };

                if (renk_hep_acik)
                {
                    b_carietiket.TextColor = baslik_a2_yazi_renk;
                    b_carietiket.BackgroundColor = baslik_a2_arkaplan_renk;
                }
                else
                {
                    b_carietiket.TextColor = baslik_renk;
                    b_carietiket.BackgroundColor = baslik_arkaplan_renk;
                }

                Grid.SetRow(b_carietiket, row_index_d); Grid.SetColumn(b_carietiket, 0);
                ch_d.Children.Add(b_carietiket);



                // The Entry takes the value styling, but it has no vertical alignment setting
                // because none is assigned here.
                e_minimum_bakiye = new Entry
                {
                    Margin = deger_margin,
                    HorizontalTextAlignment = deger_alt,
                    FontSize = deger_fs,
                    FontAttributes = deger_fa,
                    Keyboard = Keyboard.Numeric
                };

                if (renk_hep_acik)
                {
                    e_minimum_bakiye.TextColor = deger_al_yazi_renk;
                    e_minimum_bakiye.BackgroundColor = deger_al_arkaplan_renk;
                }
                else
                {
                    e_minimum_bakiye.TextColor = deger_renk;
                    e_minimum_bakiye.BackgroundColor = deger_arkaplan_renk;
                }

                // Any comma in the number's text is replaced with a dot for display; the
                // TextChanged handler turns dots back into commas before parsing. The handler is
                // attached only after Text is set, so filling the box does not write the value
                // back.
                e_minimum_bakiye.Text = _rapor_secenekleri.MinimumBakiye.ToString().Replace(",", ".");
                e_minimum_bakiye.TextChanged += E_minimum_bakiye_TextChanged;
                Grid.SetRow(e_minimum_bakiye, row_index_d); Grid.SetColumn(e_minimum_bakiye, 1);
                ch_d.Children.Add(e_minimum_bakiye);

                if (renk_hep_acik)
                {
                    renk_hep_acik = false;
                }
                else
                {
                    renk_hep_acik = true;
                }

                row_index_d++;
            }

            // The finished grid becomes the scroll view's content, so long option lists can
            // scroll.
            scroll_view.Content = ch_d;

            // The continue button raises the result event; EkranGuncelle is then called, and it
            // has an empty body.
            b_rapor_olustur.Clicked += B_rapor_olustur_Clicked;
            EkranGuncelle();

            // Percentages become proportions: 98 / 100 = 0.98 of the host's width and height,
            // centered at 0.5, 0.5, with all four bounds proportional.
            double popup_width = 98;
            double popup_height = 98;
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5,
            popup_width / 100, popup_height / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);

            // Adds the whole popup over the full host layout, from proportional origin 0,0 with
            // size 1 by 1. Until this line the popup is not visible.
            _parent_view.Children.Add(this, new Rectangle(0.0, 0.0, 1, 1), AbsoluteLayoutFlags.All);
        }

        /// <summary>
        /// Parses the box text as a whole number after turning dots into commas. Text such as "250"
        /// stores 250. Empty text, text with a fractional part such as "12.5", or a number beyond
        /// the int range throws, and the catch stores 0. The box keeps the typed text either way.
        /// </summary>
        private void E_minimum_bakiye_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                _rapor_secenekleri.MinimumBakiye = Convert.ToInt32(e.NewTextValue.Replace(".", ","));
            }
            catch
            {
                _rapor_secenekleri.MinimumBakiye = 0;
            }
        }

        /// <summary>
        /// Shared cancel handler for every list popup. It only raises OnClosePopup and leaves the
        /// options as they were.
        /// </summary>
        private void Secimview_OnCancel()
        {
            OnClosePopup();
        }

        /// <summary>
        /// Called at the end of Show; the body is empty, so it currently changes nothing.
        /// </summary>
        public void EkranGuncelle()
        {
        }

        /// <summary>
        /// Hands the edited options to the subscriber. Nothing is checked first, for example that
        /// the start date is not after the end date.
        /// </summary>
        void B_rapor_olustur_Clicked(object sender, EventArgs e)
        {
            if (OnRaporYapilacakTahsilatlarSecenekSelected != null)
            {
                OnRaporYapilacakTahsilatlarSecenekSelected(this, _rapor_secenekleri);
            }
        }

        /// <summary>
        /// Builds the date type list. "Özel tarih" is given code "0", and the helper's entries are
        /// numbered from 1 in list order. TarihCinsi_OnItemSelected maps these codes by position,
        /// so the helper list order must match its cases 1 to 30: the helper's first entry, code
        /// "1", becomes TumZamanlar.
        /// </summary>
        void Tarih_Cinsi_Tapped(object sender, System.EventArgs e)
        {
            GenelListSecimiSettings gelen_liste_settings = new GenelListSecimiSettings();
            gelen_liste_settings.secili_kodlar = "";
            gelen_liste_settings.MultiSelect = false;
            gelen_liste_settings.BaslikOzel = AppResource.genel_tarih_secimi;
            gelen_liste_settings.liste = new List<GenelList>();

            List<string> devir_tarih_cinsi_list = Rapor.Genel.RaporHelper.GetTahsilatTarihCinsleriList();
            gelen_liste_settings.liste.Add(new GenelList("0", "Özel tarih"));
            int c = 1;
            foreach (string d_t in devir_tarih_cinsi_list)
            {
                gelen_liste_settings.liste.Add(new GenelList(c.ToString(), d_t));
                c++;
            }

            // The list popup covers 95 percent of the width and height, shows a search box and
            // hides the codes.
            gelen_liste_settings.GenislikYuzdesi = 95;
            gelen_liste_settings.YukseklikYuzdesi = 95;

            gelen_liste_settings.AramaGoster = true;
            gelen_liste_settings.KodGoster = false;

            // OnOpenPopup hands the list view to the owner before the handlers are attached and
            // Show is called.
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, gelen_liste_settings);

            OnOpenPopup(secimview);

            secimview.OnItemSelected += TarihCinsi_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }
        /// <summary>
        /// Removes the list view from the host layout and notifies the owner. It then reads the
        /// code of the first selected item only, since MultiSelect is false, and maps it to a date
        /// type. A code outside 0 to 30 leaves tarih_cinsi unchanged.
        /// </summary>
        void TarihCinsi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);

            OnClosePopup();

            switch (Convert.ToInt32(SelectedItem[0].Kod))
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
                case 19:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.GelecekHafta;
                    break;
                case 20:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.GelecekAy;
                    break;
                case 21:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.GelecekYil;
                    break;
                case 22:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.GelecekUcAy;
                    break;
                case 23:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.GelecekAltiAy;
                    break;
                case 24:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.GelecekOnIkiAy;
                    break;
                case 25:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Gelecek7Gun;
                    break;
                case 26:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Gelecek15Gun;
                    break;
                case 27:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Gelecek30Gun;
                    break;
                case 28:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Gelecek60Gun;
                    break;
                case 29:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Gelecek90Gun;
                    break;
                case 30:
                    _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.Gelecek365Gun;
                    break;
                default:
                    break;
            }

            // Disposes the list view and forces a collection. Setting sender to null clears only
            // this local parameter.
            sender.Dispose();
            sender = null;
            GC.Collect();

            // TarihAyarla must run before the labels are refreshed. For a preset type it replaces
            // both dates with the computed range; for a custom type it keeps the stored dates.
            TarihAyarla();
            l_baslangic_tarihi.Text = _rapor_secenekleri.baslangic_tarihi.ToString("dd.MM.yyyy");
            l_bitis_tarihi.Text = _rapor_secenekleri.bitis_tarihi.ToString("dd.MM.yyyy");
            l_tarih_cinsi.Text = GetTarihCinsiString();
        }
        /// <summary>
        /// Turns the current date type into display text. Most values come from resources and some
        /// are literals; any value not listed yields an empty string.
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
                case Rapor.Genel.enum_tarih_cinsi.GelecekHafta:
                    return "Gelecek Hafta";
                case Rapor.Genel.enum_tarih_cinsi.GelecekAy:
                    return "Gelecek Ay";
                case Rapor.Genel.enum_tarih_cinsi.GelecekYil:
                    return "Gelecek Yıl";
                case Rapor.Genel.enum_tarih_cinsi.GelecekUcAy:
                    return "Gelecek 3 Ay";
                case Rapor.Genel.enum_tarih_cinsi.GelecekAltiAy:
                    return "Gelecek 6 Ay";
                case Rapor.Genel.enum_tarih_cinsi.GelecekOnIkiAy:
                    return "Gelecek 12 Ay";
                case Rapor.Genel.enum_tarih_cinsi.Gelecek7Gun:
                    return "Gelecek 7 Gün";
                case Rapor.Genel.enum_tarih_cinsi.Gelecek15Gun:
                    return "Gelecek 15 Gün";
                case Rapor.Genel.enum_tarih_cinsi.Gelecek30Gun:
                    return "Gelecek 30 Gün";
                case Rapor.Genel.enum_tarih_cinsi.Gelecek60Gun:
                    return "Gelecek 60 Gün";
                case Rapor.Genel.enum_tarih_cinsi.Gelecek90Gun:
                    return "Gelecek 90 Gün";
                case Rapor.Genel.enum_tarih_cinsi.Gelecek365Gun:
                    return "Gelecek 365 Gün";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Fills both option dates from the date type. A custom type writes the stored dates back
        /// unchanged. Any other type asks GenelUtility.GetTarihCinsi for the start (true) and the
        /// end (false). The initial DateTime.Now values are always overwritten.
        /// </summary>
        public void TarihAyarla()
        {
            DateTime baslangic_tarihi = DateTime.Now;
            DateTime bitis_tarihi = DateTime.Now;


            if (_rapor_secenekleri.tarih_cinsi == Rapor.Genel.enum_tarih_cinsi.OzelTarih)
            {
                baslangic_tarihi = _rapor_secenekleri.baslangic_tarihi;
                bitis_tarihi = _rapor_secenekleri.bitis_tarihi;
            }
            else
            {
                baslangic_tarihi = GenelUtility.GetTarihCinsi(_rapor_secenekleri.tarih_cinsi, true);
                bitis_tarihi = GenelUtility.GetTarihCinsi(_rapor_secenekleri.tarih_cinsi, false);
            }

            _rapor_secenekleri.baslangic_tarihi = baslangic_tarihi;
            _rapor_secenekleri.bitis_tarihi = bitis_tarihi;
        }

        /// <summary>
        /// Detaches DateSelected before setting the picker's Date, so loading the current start
        /// date does not fire the handler and force the type to custom. It then reattaches the
        /// handler and focuses the picker to open its dialog.
        /// </summary>
        void Baslangic_Tarihi_Tapped(object sender, System.EventArgs e)
        {
            dp_baslangis_tarihi.DateSelected -= baslangis_tarihi_DateSelected;
            dp_baslangis_tarihi.Date = _rapor_secenekleri.baslangic_tarihi;
            dp_baslangis_tarihi.DateSelected += baslangis_tarihi_DateSelected;
            dp_baslangis_tarihi.Focus();
        }

        /// <summary>
        /// Same sequence for the end date picker.
        /// </summary>
        void Bitis_Tarihi_Tapped(object sender, System.EventArgs e)
        {
            dp_bitis_tarihi.DateSelected -= bitis_tarihi_DateSelected;
            dp_bitis_tarihi.Date = _rapor_secenekleri.bitis_tarihi;
            dp_bitis_tarihi.DateSelected += bitis_tarihi_DateSelected;
            dp_bitis_tarihi.Focus();
        }

        /// <summary>
        /// Fires only when the chosen date differs from the one loaded into the picker. It stores
        /// the new start date and switches the type to custom, so the end date keeps its current
        /// value and TarihAyarla will no longer recompute it.
        /// </summary>
        void baslangis_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            _rapor_secenekleri.baslangic_tarihi = e.NewDate;
            _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.OzelTarih;
            l_baslangic_tarihi.Text = _rapor_secenekleri.baslangic_tarihi.ToString("dd.MM.yyyy");
            // Writes the custom-type resource text directly; GetTarihCinsiString would return the
            // same text for OzelTarih.
            l_tarih_cinsi.Text = AppResource.enum_tarih_cinsi_OzelTarih;
        }

        /// <summary>
        /// Mirror of the start date handler: it stores the new end date and switches the type to
        /// custom.
        /// </summary>
        void bitis_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            _rapor_secenekleri.bitis_tarihi = e.NewDate;
            _rapor_secenekleri.tarih_cinsi = Rapor.Genel.enum_tarih_cinsi.OzelTarih;
            l_bitis_tarihi.Text = _rapor_secenekleri.bitis_tarihi.ToString("dd.MM.yyyy");
            l_tarih_cinsi.Text = AppResource.enum_tarih_cinsi_OzelTarih;
        }

        /// <summary>
        /// Builds the grouping list with codes counted from 0 in helper order.
        /// Gruplama_OnItemSelected maps codes 0 to 10 by position, so the helper order must match
        /// its cases.
        /// </summary>
        void Gruplama_Tapped(object sender, System.EventArgs e)
        {
            GenelListSecimiSettings gelen_liste_settings = new GenelListSecimiSettings();
            gelen_liste_settings.secili_kodlar = "";
            gelen_liste_settings.MultiSelect = false;
            gelen_liste_settings.BaslikOzel = AppResource.genel_gruplama;
            gelen_liste_settings.liste = new List<GenelList>();

            List<string> devir_gruplandirma_secenegi_list = Rapor.Genel.RaporHelper.GetTahsilatGruplamaSecenekleriList();
            int c = 0;
            foreach (string d_t in devir_gruplandirma_secenegi_list)
            {
                gelen_liste_settings.liste.Add(new GenelList(c.ToString(), d_t));
                c++;
            }

            gelen_liste_settings.GenislikYuzdesi = 95;
            gelen_liste_settings.YukseklikYuzdesi = 95;

            gelen_liste_settings.AramaGoster = true;
            gelen_liste_settings.KodGoster = false;

            // Same open sequence as the date type list: hand the view to the owner, attach the
            // handlers, show it.
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, gelen_liste_settings);

            OnOpenPopup(secimview);

            secimview.OnItemSelected += Gruplama_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }
        /// <summary>
        /// Removes the list, closes it, then maps the first selected code to a grouping value. Code
        /// 3, for example, becomes Temsilci, and unknown codes leave the grouping unchanged.
        /// </summary>
        void Gruplama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);

            OnClosePopup();

            switch (Convert.ToInt32(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Cari;
                    break;
                case 1:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Ay;
                    break;
                case 2:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Gun;
                    break;
                case 3:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Temsilci;
                    break;
                case 4:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.CariBolge;
                    break;
                case 5:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.CariGrup;
                    break;
                case 6:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.FirmaNo;
                    break;
                case 7:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Sube;
                    break;
                case 8:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.DovizCinsi;
                    break;
                case 9:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.SorumlulukMerkezi;
                    break;
                case 10:
                    _rapor_secenekleri.gruplandirma_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Proje;
                    break;
                default:
                    break;
            }

            // Disposes the list view and forces a collection before the grouping label is
            // refreshed.
            sender.Dispose();
            sender = null;
            GC.Collect();

            l_gruplama.Text = GetGruplamaString();
        }
        /// <summary>
        /// Display text for the current grouping. Three of the values reuse general resource
        /// strings rather than grouping-specific ones, and values not listed yield an empty string.
        /// </summary>
        public string GetGruplamaString()
        {
            switch (_rapor_secenekleri.gruplandirma_secenegi)
            {
                case Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Cari:
                    return AppResource.enum_gruplandirma_secenekleri_Cari;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Ay:
                    return AppResource.enum_gruplandirma_secenekleri_Ay;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Gun:
                    return AppResource.enum_gruplandirma_secenekleri_Gun;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Temsilci:
                    return AppResource.enum_gruplandirma_secenekleri_Temsilci;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.CariBolge:
                    return AppResource.enum_gruplandirma_secenekleri_CariBolge;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.CariGrup:
                    return AppResource.enum_gruplandirma_secenekleri_CariGrup;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.FirmaNo:
                    return AppResource.evrakgirisi_firma_no;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Sube:
                    return AppResource.genel_sube;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.DovizCinsi:
                    return AppResource.evrakgirisi_doviz_cinsi;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.SorumlulukMerkezi:
                    return AppResource.enum_gruplandirma_secenekleri_SorumlulukMerkezi;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Proje:
                    return AppResource.enum_gruplandirma_secenekleri_Proje;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds the sorting list with codes from 0 in helper order. Siralama_OnItemSelected
        /// handles codes 0 to 3 only.
        /// </summary>
        void Siralama_Tapped(object sender, System.EventArgs e)
        {
            GenelListSecimiSettings gelen_liste_settings = new GenelListSecimiSettings();
            gelen_liste_settings.secili_kodlar = "";
            gelen_liste_settings.MultiSelect = false;
            gelen_liste_settings.BaslikOzel = AppResource.genel_siralama;
            gelen_liste_settings.liste = new List<GenelList>();

            List<string> devir_siralama_tipi_list = Rapor.Genel.RaporHelper.GetTahsilatSiralamaSecenekleriList();
            int c = 0;
            foreach (string d_t in devir_siralama_tipi_list)
            {
                gelen_liste_settings.liste.Add(new GenelList(c.ToString(), d_t));
                c++;
            }

            gelen_liste_settings.GenislikYuzdesi = 95;
            gelen_liste_settings.YukseklikYuzdesi = 95;

            gelen_liste_settings.AramaGoster = true;
            gelen_liste_settings.KodGoster = false;

            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, gelen_liste_settings);

            OnOpenPopup(secimview);

            secimview.OnItemSelected += Siralama_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }
        /// <summary>
        /// Maps the first selected code to a sorting value: 0 is Kod, 1 Isim, 2 Tutar, 3
        /// OrtalamaVade. Other codes leave the sorting unchanged.
        /// </summary>
        void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);

            OnClosePopup();

            switch (Convert.ToInt32(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_siralama_secenekleri.Kod;
                    break;
                case 1:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_siralama_secenekleri.Isim;
                    break;
                case 2:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_siralama_secenekleri.Tutar;
                    break;
                case 3:
                    _rapor_secenekleri.siralama_secenegi = Rapor.Genel.enum_yapilacak_tahsilatlar_siralama_secenekleri.OrtalamaVade;
                    break;
                default:
                    break;
            }

            // Disposes the list view and forces a collection before the sorting label is
            // refreshed.
            sender.Dispose();
            sender = null;
            GC.Collect();

            l_siralama.Text = GetSiralamaString();
        }
        /// <summary>
        /// Display text for the current sorting, or an empty string for any value not listed.
        /// </summary>
        public string GetSiralamaString()
        {
            switch (_rapor_secenekleri.siralama_secenegi)
            {
                case Rapor.Genel.enum_yapilacak_tahsilatlar_siralama_secenekleri.Kod:
                    return AppResource.enum_siralama_secenekleri_Kod;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_siralama_secenekleri.Isim:
                    return AppResource.enum_siralama_secenekleri_Isim;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_siralama_secenekleri.Tutar:
                    return AppResource.genel_tutar;
                case Rapor.Genel.enum_yapilacak_tahsilatlar_siralama_secenekleri.OrtalamaVade:
                    return AppResource.genel_ortalama_vade;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Opens a fixed two-item list, "0" for no and "1" for yes, with search shown even though
        /// it has only two entries.
        /// </summary>
        void SorumlulukMerkeziDetayli_Tapped(object sender, System.EventArgs e)
        {
            GenelListSecimiSettings gelen_liste_settings = new GenelListSecimiSettings();
            gelen_liste_settings.secili_kodlar = "";
            gelen_liste_settings.MultiSelect = false;
            gelen_liste_settings.BaslikOzel = "Sorumluluk Merkezi Detaylı";
            gelen_liste_settings.liste = new List<GenelList>();

            gelen_liste_settings.liste.Add(new GenelList("0", AppResource.genel_hayir));
            gelen_liste_settings.liste.Add(new GenelList("1", AppResource.genel_evet));

            gelen_liste_settings.GenislikYuzdesi = 95;
            gelen_liste_settings.YukseklikYuzdesi = 95;

            gelen_liste_settings.AramaGoster = true;
            gelen_liste_settings.KodGoster = false;

            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, gelen_liste_settings);

            OnOpenPopup(secimview);

            secimview.OnItemSelected += SorumlulukMerkeziDetayli_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }
        /// <summary>
        /// Code 0 clears SorumlulukMerkeziDetayli and code 1 sets it; any other code leaves it as
        /// it was.
        /// </summary>
        void SorumlulukMerkeziDetayli_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);

            OnClosePopup();

            switch (Convert.ToInt32(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.SorumlulukMerkeziDetayli = false;

                    break;
                case 1:
                    _rapor_secenekleri.SorumlulukMerkeziDetayli = true;

                    break;
                default:
                    break;
            }

            // Disposes the list view and forces a collection before the label is refreshed.
            sender.Dispose();
            sender = null;
            GC.Collect();

            l_sorumluluk_merkezi_detayli.Text = GetSorumlulukMerkeziDetayliString();
        }

        /// <summary>
        /// Maps the flag to the resource yes or no text.
        /// </summary>
        public string GetSorumlulukMerkeziDetayliString()
        {
            if (!_rapor_secenekleri.SorumlulukMerkeziDetayli)
            {
                return AppResource.genel_hayir;
            }
            else
            {
                return AppResource.genel_evet;
            }
        }

        /// <summary>
        /// Same fixed no/yes list as the responsibility-center row, with a literal title.
        /// </summary>
        void ProjeDetayli_Tapped(object sender, System.EventArgs e)
        {
            GenelListSecimiSettings gelen_liste_settings = new GenelListSecimiSettings();
            gelen_liste_settings.secili_kodlar = "";
            gelen_liste_settings.MultiSelect = false;
            gelen_liste_settings.BaslikOzel = "Proje Detaylı";
            gelen_liste_settings.liste = new List<GenelList>();

            gelen_liste_settings.liste.Add(new GenelList("0", AppResource.genel_hayir));
            gelen_liste_settings.liste.Add(new GenelList("1", AppResource.genel_evet));

            gelen_liste_settings.GenislikYuzdesi = 95;
            gelen_liste_settings.YukseklikYuzdesi = 95;

            gelen_liste_settings.AramaGoster = true;
            gelen_liste_settings.KodGoster = false;

            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, gelen_liste_settings);

            OnOpenPopup(secimview);

            secimview.OnItemSelected += ProjeDetayli_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }
        /// <summary>
        /// Code 0 clears ProjeDetayli and code 1 sets it; any other code leaves it as it was.
        /// </summary>
        void ProjeDetayli_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _parent_view.Children.Remove(sender);

            OnClosePopup();

            switch (Convert.ToInt32(SelectedItem[0].Kod))
            {
                case 0:
                    _rapor_secenekleri.ProjeDetayli = false;

                    break;
                case 1:
                    _rapor_secenekleri.ProjeDetayli = true;

                    break;
                default:
                    break;
            }

            // Disposes the list view and forces a collection before the label is refreshed.
            sender.Dispose();
            sender = null;
            GC.Collect();

            l_proje_detayli.Text = GetProjeDetayliString();
        }

        /// <summary>
        /// Maps the flag to the resource yes or no text.
        /// </summary>
        public string GetProjeDetayliString()
        {
            if (!_rapor_secenekleri.ProjeDetayli)
            {
                return AppResource.genel_hayir;
            }
            else
            {
                return AppResource.genel_evet;
            }
        }

        /// <summary>
        /// Hides the popup through the inherited _Hide. No result event is raised, but edits
        /// already written into _rapor_secenekleri stay there.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        private void V_navigasyon_OnBaslikClicked()
        {
        }

        /// <summary>
        /// Disposes the inherited Popup if one is set, clears the reference, and forces a
        /// collection.
        /// </summary>
        void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }
            Popup = null;

            GC.Collect();
        }
        /// <summary>
        /// Shows a one-button alert on the host page. The returned task is not awaited, so the
        /// method returns before the alert is dismissed.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
        /// <summary>
        /// Returns midnight of the most recent day matching startOfWeek, on or before dt. For a
        /// Wednesday with a Monday start, diff = 3 - 1 = 2, so it steps back two days. For a Sunday
        /// with a Monday start, diff = 0 - 1 = -1, which becomes 6 after adding 7, so it steps back
        /// six days to the previous Monday.
        /// </summary>
        private static DateTime StartOfWeek(DateTime dt, DayOfWeek startOfWeek)
        {
            int diff = (int)dt.DayOfWeek - (int)startOfWeek;
            if (diff < 0)
            {
                diff += 7;
            }
            return dt.AddDays(-1 * diff).Date;
        }
    }
}
