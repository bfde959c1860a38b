/*
 * Builds, entirely in code, a scrollable two-column sheet of caption and value rows for one
 * account, grouped under full-width section headers and followed by a free-text editor, a save
 * button and a short settings block. The constructor runs InitView, which creates one Grid and,
 * block by block, appends a RowDefinition and places that row's cells while carrying a running row
 * index and a boolean stripe flag from each block to the next. At the end the grid is put inside a
 * ScrollView under a fixed title label, and the resulting stack becomes the view's Content.
 * Captions are locals whose text mostly comes from AppResource; the value labels, the editor and
 * the button are kept in fields, and InitView sets no value text itself.
 */
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// Deriving from ContentView means the whole layout is handed over through the single Content
    /// property at the end of InitView. Every field below stays null until InitView has run, and
    /// each call to InitView replaces all of them with new controls.
    /// </summary>
    public class TestView : ContentView
    {
        /// <summary>
        /// Value cells for the account code and account title; both are start-aligned and both get
        /// a TapGestureRecognizer, unlike the end-aligned value cells of the financial, guarantee,
        /// risk and movement sections.
        /// </summary>
        Label l_cari_kod;
        Label l_cari_unvan;

        /// <summary>
        /// Value cells of the financial section, in the order InitView creates them on grid rows 4
        /// to 11. All of them keep the end alignment, so their text sits against the right edge of
        /// column 1, 3 units in from it because of the value margin.
        /// </summary>
        Label l_bakiye;
        Label l_adat_vadesi;
        Label l_irsaliye_bakiyesi;
        Label l_siparis_bakiyesi;
        Label l_cek_bakiyesi_kendisi;
        Label l_cek_bakiyesi_musterisi;
        Label l_bu_yil_cirosu;
        Label l_gecen_yil_cirosu;

        /// <summary>
        /// Ten guarantee value cells plus their total, on grid rows 13 to 22 and 23. Their captions
        /// are fixed Turkish literals rather than AppResource entries, so unlike the other sections
        /// they do not follow the resource language.
        /// </summary>
        Label l_teminat1;
        Label l_teminat2;
        Label l_teminat3;
        Label l_teminat4;
        Label l_teminat5;
        Label l_teminat6;
        Label l_teminat7;
        Label l_teminat8;
        Label l_teminat9;
        Label l_teminat10;
        Label l_toplam_teminat_tutari;

        /// <summary>
        /// Risk section value cells, created on rows 25 to 31 in the order declared here, with
        /// l_kalan_kredisi on the last of them.
        /// </summary>
        Label l_bakiye_riski;
        Label l_cek_riski_kendisi;
        Label l_cek_riski_musterisi;
        Label l_irsaliye_riski;
        Label l_siparis_riski;
        Label l_toplam_risk_tutari;
        Label l_kalan_kredisi;

        /// <summary>
        /// Last debit movement cells on rows 33 to 35. Their captions reuse the generic
        /// genel_tutar, genel_tarih and genel_evrak_cinsi resources, the same three used by the
        /// credit block below, so only the section header tells the two trios apart on screen.
        /// </summary>
        Label l_son_borc_tutar;
        Label l_son_borc_tarih;
        Label l_son_borc_evrak_cinsi;

        /// <summary>
        /// Last credit movement cells on rows 37 to 39, built exactly like the debit trio above but
        /// under their own header.
        /// </summary>
        Label l_son_alacak_tutar;
        Label l_son_alacak_tarih;
        Label l_son_alacak_evrak_cinsi;

        /// <summary>
        /// General information cells on rows 41 to 47; all are start-aligned, like the account code
        /// and title, rather than end-aligned.
        /// </summary>
        Label l_vergi_dairesi;
        Label l_vergi_no;
        Label l_temsilci;
        Label l_odeme_plani;
        Label l_fiyat_listesi;
        Label l_grubu;
        Label l_bolgesi;

        /// <summary>
        /// Settings value cells on rows 52 to 54. Together with l_cari_kod and l_cari_unvan these
        /// are the only value labels that receive a TapGestureRecognizer in InitView.
        /// </summary>
        Label l_ayarlar_grup;
        Label l_ayarlar_firma_no;
        Label l_ayarlar_sorumluluk_merkezi;

        /// <summary>
        /// The single input control of the view: a multi-line Editor that spans both columns in a
        /// 200-unit row (row 49). InitView neither reads nor sets its text.
        /// </summary>
        Editor e_yazboz_tahtasi;

        /// <summary>
        /// Full-width button in an 80-unit row (row 50) right under the editor, with its text from
        /// AppResource.caridetay_yazboz_kaydet and its look from the application's "buttonStyle"
        /// resource.
        /// </summary>
        Button b_yaz_boz_kaydet;

        /// <summary>
        /// The constructor only builds the layout, so all fields are non-null once construction
        /// returns.
        /// </summary>
        public TestView()
        {
            InitView();
        }

        /// <summary>
        /// Builds everything top to bottom in one pass. Each data block appends exactly one
        /// RowDefinition, places its cells at row_no and then increments row_no, so between blocks
        /// row_no always equals RowDefinitions.Count; any new block must keep that pairing or later
        /// rows land in undefined rows. Calling it again creates a new grid, scroll view and stack,
        /// reassigns every field and replaces Content, leaving any reference taken from an earlier
        /// call on controls no longer shown. The finished grid has 55 rows, indexes 0 to 54.
        /// </summary>
        public void InitView()
        {
			// Created first but only filled at the very end, when the grid becomes its Content;
			// the ScrollView is what lets the 55 rows, whose fixed heights add up to far more than
			// a phone screen, be reached by scrolling.
			ScrollView scroll_all = new ScrollView();
			// ColumnSpacing 0 makes caption and value backgrounds meet without a seam, so a row
			// reads as one band; RowSpacing 1 leaves a one-unit gap between every pair of rows.
			Grid grid = new Grid();
			grid.ColumnSpacing = 0;
			grid.RowSpacing = 1;
			grid.Margin = new Thickness(0);

			// New empty collections are assigned, so the two columns and the rows added below are
			// the only definitions the grid has.
			grid.RowDefinitions = new RowDefinitionCollection();
			grid.ColumnDefinitions = new ColumnDefinitionCollection();

			// Column 0 is a fixed 150 units and holds every caption; a caption longer than that is
			// laid out inside those 150 units and never widens the column.
			grid.ColumnDefinitions.Add(new ColumnDefinition()
			{
				Width = new GridLength(150, GridUnitType.Absolute)
			});

			// Column 1 gets one star, meaning all width left over after column 0; on a
			// 400-unit-wide view the value column is 250 units.
			grid.ColumnDefinitions.Add(new ColumnDefinition()
			{
				Width = new GridLength(1.0, GridUnitType.Star)
			});

			// row_no is the next free row index and evenrow the stripe flag. Both flow through
			// every block in order, so inserting, removing or reordering a block shifts the row
			// index of everything after it and can invert the stripe pattern from that point on.
			int row_no = 0;
			bool evenrow = false;
			// All seven section headers use this 25-unit height, while ordinary data rows use 40
			// units.
			GridLength g_length_baslik = new GridLength(25, GridUnitType.Absolute);
			// Whatever their names suggest, these two are used only as the header text colour and
			// the header background colour of every section header.
			Color color_white = Color.FromHex("#e2e2e2");
			Color color_black = Color.FromHex("#4b2300");
			// Both header layout options are Fill with expansion, so a header label stretches over
			// its whole spanned cell and its background covers both columns of the 25-unit row.
			LayoutOptions LO_1 = new LayoutOptions(LayoutAlignment.Fill, true);
			LayoutOptions LO_2 = new LayoutOptions(LayoutAlignment.Fill, true);
			// Centred horizontally and vertically, so header text sits in the middle of its band.
			TextAlignment TA_baslik_1 = TextAlignment.Center;
			TextAlignment TA_baslik_2 = TextAlignment.Center;
			// Header font size; data captions and values use 14, set further down.
			double TA_FOnt_baslik = 16;
			// Span used by every section header to cover both grid columns; the editor and the
			// button pass a literal 2 for the same effect.
			int TA_span = 2;

			#region cari ozet

			//---------------------------------------------------------------
			//------------ CARI OZET BASLIK
			//---------------------------------------------------------------


			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = g_length_baslik
			});



			// Header on row 0. Headers never touch evenrow, so the first data row after it still
			// sees evenrow false and takes the _dark colour set.
			Label label_ozet = new Label()
			{
				Text = AppResource.anamenu_cari_bilgileri,
				TextColor = color_white,
				BackgroundColor = color_black,

				VerticalOptions = LO_1,
				HorizontalOptions = LO_2,

				HorizontalTextAlignment = TA_baslik_1,
				VerticalTextAlignment = TA_baslik_2,
				FontSize = TA_FOnt_baslik
			};
			// A header needs row, column 0 and a span of 2; without the span it would occupy only
			// the 150-unit caption column and leave the value column blank.
			Grid.SetRow(label_ozet, row_no);
			Grid.SetColumn(label_ozet, 0);
			Grid.SetColumnSpan(label_ozet, TA_span);


			// The label joins the grid only now, after its attached row and column properties are
			// set; the order of SetRow and Children.Add does not change the final placement.
			grid.Children.Add(label_ozet);
			// Headers advance row_no but not evenrow, so the stripe pattern carries on across
			// section boundaries instead of restarting in each section.
			row_no++;


			//---------------------------------------------------------------
			//------------ CARI KODU
			//---------------------------------------------------------------


			GridLength g_length = new GridLength(40, GridUnitType.Absolute);
			// Caption style: End alignment pushes caption text against the right edge of column 0,
			// next to its value, and Center keeps it vertically centred in the row. g_length just
			// above holds the 40-unit data row height that later blocks read through
			// g_length.Value (40, 40 * 3 = 120, 40 * 2 = 80).
			TextAlignment TA_1 = TextAlignment.End;
			TextAlignment TA_2 = TextAlignment.Center;
			double TA_FOnt = 14;
			// Captions get a 3-unit left margin and italic text; value labels get a 3-unit right
			// margin and bold text instead, so each side keeps a small gap from the outer edge it
			// is nearest to.
			Thickness label_bilgi_aciklama_padding = new Thickness(3, 0, 0, 0);
			FontAttributes font_att_1 = FontAttributes.Italic;
			// The _dark and _light font colours hold the same value, so striping shows only in the
			// backgrounds; evenrow true picks the _light background and false the _dark one.
			Color color_bilgi_aciklama_font_dark = Color.FromHex("#101010");
			Color color_bilgi_aciklama_font_light = Color.FromHex("#101010");
			Color color_bilgi_aciklama_back_dark = Color.FromHex("#F0F0F0");
			Color color_bilgi_aciklama_back_light = Color.FromHex("#E9E9E9");

			// Value style: End is the default horizontal alignment for amount rows, while text
			// rows such as code, title and general information set TextAlignment.Start directly
			// instead of this value.
			TextAlignment TA_1_deger = TextAlignment.End;
			TextAlignment TA_2_deger = TextAlignment.Center;
			Thickness label_bilgi_deger_padding = new Thickness(0, 0, 3, 0);
			FontAttributes font_att_1_deger = FontAttributes.Bold;
			// Value colours mirror the caption colours: the font colour is the same for both
			// stripes, and each background matches the caption background of the same parity, so
			// caption and value of one row look like a single continuous band.
			Color color_bilgi_deger_font_dark = Color.FromHex("#005d8d");
			Color color_bilgi_deger_font_light = Color.FromHex("#005d8d");
			Color color_bilgi_deger_back_dark = Color.FromHex("#F0F0F0");
			Color color_bilgi_deger_back_light = Color.FromHex("#E9E9E9");

			// Row 1 height is rebuilt from g_length.Value as a new absolute GridLength, which
			// gives the same 40 units as reusing g_length.
			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Caption text is the resource string with " : " appended, so a resource value "X" is
			// shown as "X : ".
			string string_cari_kodu = AppResource.evrakgirisi_cari_kodu + " : ";
			// InputTransparent makes touches on the caption pass to whatever lies beneath it
			// instead of being taken by the label.
			Label label_cari_kodu = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_cari_kodu,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			// Row 1 is the first data row and evenrow is still false, so both caption and value
			// take the _dark colours here.
			if (evenrow == true)
			{
				label_cari_kodu.TextColor = color_bilgi_aciklama_font_light;
				label_cari_kodu.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_cari_kodu.TextColor = color_bilgi_aciklama_font_dark;
				label_cari_kodu.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_cari_kodu, row_no);
			Grid.SetColumn(label_cari_kodu, 0);
			grid.Children.Add(label_cari_kodu);

			// Stored in a field rather than a local so the cell stays reachable after InitView
			// returns; no Text is assigned, so the cell starts empty.
			l_cari_kod = new Label();
			l_cari_kod.Margin = label_bilgi_deger_padding;
			// Start overrides the End default used by amount rows, keeping the account code
			// against the left side of column 1.
			l_cari_kod.HorizontalTextAlignment = TextAlignment.Start;
			l_cari_kod.VerticalTextAlignment = TA_2_deger;
			l_cari_kod.FontSize = TA_FOnt;
			l_cari_kod.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_cari_kod.TextColor = color_bilgi_deger_font_light;
				l_cari_kod.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_cari_kod.TextColor = color_bilgi_deger_font_dark;
				l_cari_kod.BackgroundColor = color_bilgi_deger_back_dark;
			}
			// Gives the value cell a TapGestureRecognizer; since its caption is InputTransparent
			// and the value is not, the value cell is the element in this row that can receive the
			// tap.
			l_cari_kod.GestureRecognizers.Add(new TapGestureRecognizer());
			Grid.SetRow(l_cari_kod, row_no);
			Grid.SetColumn(l_cari_kod, 1);
			grid.Children.Add(l_cari_kod);

			// Flips the stripe flag after every data row, same effect as evenrow = !evenrow; after
			// row 1 it is true, so row 2 takes the _light colours.
			if (evenrow == true) evenrow = false; else evenrow = true;
			// row_no goes from 1 to 2, matching the two RowDefinitions plus the one about to be
			// added for the title row.
			row_no++;


			//---------------------------------------------------------------
			//------------ CARI UNVAN
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value * 3, GridUnitType.Absolute)
			});

			// Row 2 is three data rows tall (40 * 3 = 120 units), so a long title that wraps has
			// more height than any other data row; evenrow is true here, so caption and value use
			// the _light set.
			string string_cari_unvani = AppResource.evrakgirisi_cari_unvani + " : ";
			Label label_cari_unvani = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_cari_unvani,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_cari_unvani.TextColor = color_bilgi_aciklama_font_light;
				label_cari_unvani.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_cari_unvani.TextColor = color_bilgi_aciklama_font_dark;
				label_cari_unvani.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_cari_unvani, row_no);
			Grid.SetColumn(label_cari_unvani, 0);
			grid.Children.Add(label_cari_unvani);

			// Start-aligned like the code cell; vertical centring places a one-line title in the
			// middle of the 120-unit band.
			l_cari_unvan = new Label();
			l_cari_unvan.Margin = label_bilgi_deger_padding;
			l_cari_unvan.HorizontalTextAlignment = TextAlignment.Start;
			l_cari_unvan.VerticalTextAlignment = TA_2_deger;
			l_cari_unvan.FontSize = TA_FOnt;
			l_cari_unvan.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_cari_unvan.TextColor = color_bilgi_deger_font_light;
				l_cari_unvan.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_cari_unvan.TextColor = color_bilgi_deger_font_dark;
				l_cari_unvan.BackgroundColor = color_bilgi_deger_back_dark;
			}
			// Second of the five value cells that receive a TapGestureRecognizer; the others are
			// l_cari_kod and the three settings cells.
			l_cari_unvan.GestureRecognizers.Add(new TapGestureRecognizer());
			Grid.SetRow(l_cari_unvan, row_no);
			Grid.SetColumn(l_cari_unvan, 1);
			grid.Children.Add(l_cari_unvan);

			// evenrow returns to false after row 2, and row_no moves to 3 for the financial
			// header.
			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;

			#endregion



			#region finansal bilgiler

			//---------------------------------------------------------------
			//------------ DETAY LABEL
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = g_length_baslik
			});

			// Financial header on row 3, text from AppResource.caridetay_finansal_bilgiler;
			// evenrow stays false through it, so the next data row is _dark.
			Label label_finansal_bilgiler = new Label()
			{
				Text = AppResource.caridetay_finansal_bilgiler,
				TextColor = color_white,
				BackgroundColor = color_black,

				VerticalOptions = LO_1,
				HorizontalOptions = LO_2,

				HorizontalTextAlignment = TA_baslik_1,
				VerticalTextAlignment = TA_baslik_2,
				FontSize = TA_FOnt_baslik
			};
			Grid.SetRow(label_finansal_bilgiler, row_no);
			Grid.SetColumn(label_finansal_bilgiler, 0);
			Grid.SetColumnSpan(label_finansal_bilgiler, TA_span);

			grid.Children.Add(label_finansal_bilgiler);
			// row_no is 4, the first financial data row.
			row_no++;


			//---------------------------------------------------------------
			//------------ GENEL BAKIYE
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 4, general balance: evenrow is false, so this row uses the _dark set and leaves
			// the flag true for row 5.
			string string_genel_bakiye = AppResource.genel_bakiye + " : ";
			Label label_genel_bakiye = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_genel_bakiye,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_genel_bakiye.TextColor = color_bilgi_aciklama_font_light;
				label_genel_bakiye.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_genel_bakiye.TextColor = color_bilgi_aciklama_font_dark;
				label_genel_bakiye.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_genel_bakiye, row_no);
			Grid.SetColumn(label_genel_bakiye, 0);
			grid.Children.Add(label_genel_bakiye);


			// Unlike the code and title cells this value keeps TA_1_deger (End), so its text is
			// right-aligned in column 1, 3 units in from the edge.
			l_bakiye = new Label();
			l_bakiye.Margin = label_bilgi_deger_padding;
			l_bakiye.HorizontalTextAlignment = TA_1_deger;
			l_bakiye.VerticalTextAlignment = TA_2_deger;
			l_bakiye.FontSize = TA_FOnt;
			l_bakiye.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_bakiye.TextColor = color_bilgi_deger_font_light;
				l_bakiye.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_bakiye.TextColor = color_bilgi_deger_font_dark;
				l_bakiye.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_bakiye, row_no);
			Grid.SetColumn(l_bakiye, 1);
			grid.Children.Add(l_bakiye);

			// After row 4 evenrow is true; the flip must come after both cells of the row are
			// coloured, or caption and value would get opposite stripes.
			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ ADAT VADESI
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 5, captioned from AppResource.caridetay_adat_vadesi: evenrow is true, so it
			// takes the _light set.
			string string_adat_vadesi_key = AppResource.caridetay_adat_vadesi + " : ";
			Label label_adat_vadesi = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_adat_vadesi_key,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_adat_vadesi.TextColor = color_bilgi_aciklama_font_light;
				label_adat_vadesi.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_adat_vadesi.TextColor = color_bilgi_aciklama_font_dark;
				label_adat_vadesi.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_adat_vadesi, row_no);
			Grid.SetColumn(label_adat_vadesi, 0);
			grid.Children.Add(label_adat_vadesi);

			// End-aligned like the balance cell above, so values in this section line up on the
			// right.
			l_adat_vadesi = new Label();
			l_adat_vadesi.Margin = label_bilgi_deger_padding;
			l_adat_vadesi.HorizontalTextAlignment = TA_1_deger;
			l_adat_vadesi.VerticalTextAlignment = TA_2_deger;
			l_adat_vadesi.FontSize = TA_FOnt;
			l_adat_vadesi.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_adat_vadesi.TextColor = color_bilgi_deger_font_light;
				l_adat_vadesi.BackgroundColor = color_bilgi_deger_back_light;

			}
			else
			{
				l_adat_vadesi.TextColor = color_bilgi_deger_font_dark;
				l_adat_vadesi.BackgroundColor = color_bilgi_deger_back_dark;

			}
			Grid.SetRow(l_adat_vadesi, row_no);
			Grid.SetColumn(l_adat_vadesi, 1);
			grid.Children.Add(l_adat_vadesi);

			if (evenrow == true) evenrow = false; else evenrow = true;
			// row_no becomes 6; evenrow is back to false.
			row_no++;


			//---------------------------------------------------------------
			//------------ IRSALIYE BAKIYESI
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 6 with the caridetay_irsaliye_bakiyesi caption; evenrow false, so _dark colours.
			string string_irsliye_bakiyesi = AppResource.caridetay_irsaliye_bakiyesi + " : ";
			Label label_irsliye_bakiyesi = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_irsliye_bakiyesi,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_irsliye_bakiyesi.TextColor = color_bilgi_aciklama_font_light;
				label_irsliye_bakiyesi.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_irsliye_bakiyesi.TextColor = color_bilgi_aciklama_font_dark;
				label_irsliye_bakiyesi.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_irsliye_bakiyesi, row_no);
			Grid.SetColumn(label_irsliye_bakiyesi, 0);
			grid.Children.Add(label_irsliye_bakiyesi);


			// The local caption names in this block are spelled differently from this field; only
			// the field is visible outside InitView.
			l_irsaliye_bakiyesi = new Label();
			l_irsaliye_bakiyesi.Margin = label_bilgi_deger_padding;
			l_irsaliye_bakiyesi.HorizontalTextAlignment = TA_1_deger;
			l_irsaliye_bakiyesi.VerticalTextAlignment = TA_2_deger;
			l_irsaliye_bakiyesi.FontSize = TA_FOnt;
			l_irsaliye_bakiyesi.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_irsaliye_bakiyesi.TextColor = color_bilgi_deger_font_light;
				l_irsaliye_bakiyesi.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_irsaliye_bakiyesi.TextColor = color_bilgi_deger_font_dark;
				l_irsaliye_bakiyesi.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_irsaliye_bakiyesi, row_no);
			Grid.SetColumn(l_irsaliye_bakiyesi, 1);
			grid.Children.Add(l_irsaliye_bakiyesi);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ SIPARIS BAKIYESI
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 7, caridetay_siparis_bakiyesi caption; evenrow true, so _light colours.
			string string_siparis_bakiyesi = AppResource.caridetay_siparis_bakiyesi + " : ";
			Label label_siparis_bakiyesi = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_siparis_bakiyesi,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_siparis_bakiyesi.TextColor = color_bilgi_aciklama_font_light;
				label_siparis_bakiyesi.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_siparis_bakiyesi.TextColor = color_bilgi_aciklama_font_dark;
				label_siparis_bakiyesi.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_siparis_bakiyesi, row_no);
			Grid.SetColumn(label_siparis_bakiyesi, 0);
			grid.Children.Add(label_siparis_bakiyesi);


			// Same value styling as the other financial cells: bold, size 14, End-aligned, right
			// margin 3.
			l_siparis_bakiyesi = new Label();
			l_siparis_bakiyesi.Margin = label_bilgi_deger_padding;
			l_siparis_bakiyesi.HorizontalTextAlignment = TA_1_deger;
			l_siparis_bakiyesi.VerticalTextAlignment = TA_2_deger;
			l_siparis_bakiyesi.FontSize = TA_FOnt;
			l_siparis_bakiyesi.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_siparis_bakiyesi.TextColor = color_bilgi_deger_font_light;
				l_siparis_bakiyesi.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_siparis_bakiyesi.TextColor = color_bilgi_deger_font_dark;
				l_siparis_bakiyesi.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_siparis_bakiyesi, row_no);
			Grid.SetColumn(l_siparis_bakiyesi, 1);
			grid.Children.Add(l_siparis_bakiyesi);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ CEK_BAKIYESI_KENDISINE
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 8, captioned from caridetay_cek_bakiyesi_kendisi; evenrow false, so _dark.
			string string_cek_bakisi_kendisi = AppResource.caridetay_cek_bakiyesi_kendisi + " : ";
			Label label_cek_bakisi_kendisi = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_cek_bakisi_kendisi,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_cek_bakisi_kendisi.TextColor = color_bilgi_aciklama_font_light;
				label_cek_bakisi_kendisi.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_cek_bakisi_kendisi.TextColor = color_bilgi_aciklama_font_dark;
				label_cek_bakisi_kendisi.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_cek_bakisi_kendisi, row_no);
			Grid.SetColumn(label_cek_bakisi_kendisi, 0);
			grid.Children.Add(label_cek_bakisi_kendisi);


			// Value cell for row 8, stored in l_cek_bakiyesi_kendisi.
			l_cek_bakiyesi_kendisi = new Label();
			l_cek_bakiyesi_kendisi.Margin = label_bilgi_deger_padding;
			l_cek_bakiyesi_kendisi.HorizontalTextAlignment = TA_1_deger;
			l_cek_bakiyesi_kendisi.VerticalTextAlignment = TA_2_deger;
			l_cek_bakiyesi_kendisi.FontSize = TA_FOnt;
			l_cek_bakiyesi_kendisi.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_cek_bakiyesi_kendisi.TextColor = color_bilgi_deger_font_light;
				l_cek_bakiyesi_kendisi.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_cek_bakiyesi_kendisi.TextColor = color_bilgi_deger_font_dark;
				l_cek_bakiyesi_kendisi.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_cek_bakiyesi_kendisi, row_no);
			Grid.SetColumn(l_cek_bakiyesi_kendisi, 1);
			grid.Children.Add(l_cek_bakiyesi_kendisi);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ CEK_BAKIYESI_KENDISININ MUSTERISI
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 9, captioned from caridetay_cek_bakiyesi_musterisi; evenrow true, so _light.
			string string_cek_bakisi_musteri = AppResource.caridetay_cek_bakiyesi_musterisi + " : ";
			Label label_cek_bakisi_musteri = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_cek_bakisi_musteri,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_cek_bakisi_musteri.TextColor = color_bilgi_aciklama_font_light;
				label_cek_bakisi_musteri.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_cek_bakisi_musteri.TextColor = color_bilgi_aciklama_font_dark;
				label_cek_bakisi_musteri.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_cek_bakisi_musteri, row_no);
			Grid.SetColumn(label_cek_bakisi_musteri, 0);
			grid.Children.Add(label_cek_bakisi_musteri);


			// Value cell for row 9, stored in l_cek_bakiyesi_musterisi.
			l_cek_bakiyesi_musterisi = new Label();
			l_cek_bakiyesi_musterisi.Margin = label_bilgi_deger_padding;
			l_cek_bakiyesi_musterisi.HorizontalTextAlignment = TA_1_deger;
			l_cek_bakiyesi_musterisi.VerticalTextAlignment = TA_2_deger;
			l_cek_bakiyesi_musterisi.FontSize = TA_FOnt;
			l_cek_bakiyesi_musterisi.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_cek_bakiyesi_musterisi.TextColor = color_bilgi_deger_font_light;
				l_cek_bakiyesi_musterisi.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_cek_bakiyesi_musterisi.TextColor = color_bilgi_deger_font_dark;
				l_cek_bakiyesi_musterisi.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_cek_bakiyesi_musterisi, row_no);
			Grid.SetColumn(l_cek_bakiyesi_musterisi, 1);
			grid.Children.Add(l_cek_bakiyesi_musterisi);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ BU YIL CİROSU
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 10, caridetay_bu_yil_cirosu caption; evenrow false, so _dark.
			string string_bu_yil_cirosu = AppResource.caridetay_bu_yil_cirosu + " : ";
			Label label_bu_yil_cirosu = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_bu_yil_cirosu,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_bu_yil_cirosu.TextColor = color_bilgi_aciklama_font_light;
				label_bu_yil_cirosu.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_bu_yil_cirosu.TextColor = color_bilgi_aciklama_font_dark;
				label_bu_yil_cirosu.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_bu_yil_cirosu, row_no);
			Grid.SetColumn(label_bu_yil_cirosu, 0);
			grid.Children.Add(label_bu_yil_cirosu);


			// Value cell for row 10, stored in l_bu_yil_cirosu.
			l_bu_yil_cirosu = new Label();
			l_bu_yil_cirosu.Margin = label_bilgi_deger_padding;
			l_bu_yil_cirosu.HorizontalTextAlignment = TA_1_deger;
			l_bu_yil_cirosu.VerticalTextAlignment = TA_2_deger;
			l_bu_yil_cirosu.FontSize = TA_FOnt;
			l_bu_yil_cirosu.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_bu_yil_cirosu.TextColor = color_bilgi_deger_font_light;
				l_bu_yil_cirosu.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_bu_yil_cirosu.TextColor = color_bilgi_deger_font_dark;
				l_bu_yil_cirosu.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_bu_yil_cirosu, row_no);
			Grid.SetColumn(l_bu_yil_cirosu, 1);
			grid.Children.Add(l_bu_yil_cirosu);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ GECEN YIL CIROSU
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 11, caridetay_gecen_yil_cirosu caption, last of the financial section; evenrow
			// true, so _light.
			string string_gecen_yil_cirosu = AppResource.caridetay_gecen_yil_cirosu + " : ";
			Label label_gecen_yil_cirosu = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_gecen_yil_cirosu,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_gecen_yil_cirosu.TextColor = color_bilgi_aciklama_font_light;
				label_gecen_yil_cirosu.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_gecen_yil_cirosu.TextColor = color_bilgi_aciklama_font_dark;
				label_gecen_yil_cirosu.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_gecen_yil_cirosu, row_no);
			Grid.SetColumn(label_gecen_yil_cirosu, 0);
			grid.Children.Add(label_gecen_yil_cirosu);


			// Value cell for row 11, stored in l_gecen_yil_cirosu.
			l_gecen_yil_cirosu = new Label();
			l_gecen_yil_cirosu.Margin = label_bilgi_deger_padding;
			l_gecen_yil_cirosu.HorizontalTextAlignment = TA_1_deger;
			l_gecen_yil_cirosu.VerticalTextAlignment = TA_2_deger;
			l_gecen_yil_cirosu.FontSize = TA_FOnt;
			l_gecen_yil_cirosu.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_gecen_yil_cirosu.TextColor = color_bilgi_deger_font_light;
				l_gecen_yil_cirosu.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_gecen_yil_cirosu.TextColor = color_bilgi_deger_font_dark;
				l_gecen_yil_cirosu.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_gecen_yil_cirosu, row_no);
			Grid.SetColumn(l_gecen_yil_cirosu, 1);
			grid.Children.Add(l_gecen_yil_cirosu);

			// After row 11 evenrow is false again, so the first guarantee row after the next
			// header takes the _dark set.
			if (evenrow == true) evenrow = false; else evenrow = true;
			// row_no becomes 12 for the guarantee header.
			row_no++;





			//---------------------------------------------------------------
			//------------ TEMINAT BILGILERI
			//---------------------------------------------------------------


			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = g_length_baslik
			});

			// Guarantee header on row 12. Its text is a literal string rather than an AppResource
			// entry, as are all eleven captions of this section.
			Label label_teminat_bilgileri = new Label()
			{
				Text = "Teminat bilgileri",
				TextColor = color_white,
				BackgroundColor = color_black,

				VerticalOptions = LO_1,
				HorizontalOptions = LO_2,

				HorizontalTextAlignment = TA_baslik_1,
				VerticalTextAlignment = TA_baslik_2,
				FontSize = TA_FOnt_baslik
			};
			Grid.SetRow(label_teminat_bilgileri, row_no);
			Grid.SetColumn(label_teminat_bilgileri, 0);
			Grid.SetColumnSpan(label_teminat_bilgileri, TA_span);

			grid.Children.Add(label_teminat_bilgileri);
			// row_no becomes 13, the first of eleven guarantee data rows.
			row_no++;


			

			//---------------------------------------------------------------
			//------------ ACIK TANINAN KREDI
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 13, first guarantee row with a literal caption; evenrow false, so _dark. Its
			// value cell is l_teminat1.
			string string_teminat1 = "Açık tanınan kredi : ";
			Label label_teminat1 = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_teminat1,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_teminat1.TextColor = color_bilgi_aciklama_font_light;
				label_teminat1.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_teminat1.TextColor = color_bilgi_aciklama_font_dark;
				label_teminat1.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_teminat1, row_no);
			Grid.SetColumn(label_teminat1, 0);
			grid.Children.Add(label_teminat1);

			// Guarantee values use the same End alignment and bold style as the financial values.
			l_teminat1 = new Label();
			l_teminat1.Margin = label_bilgi_deger_padding;
			l_teminat1.HorizontalTextAlignment = TA_1_deger;
			l_teminat1.VerticalTextAlignment = TA_2_deger;
			l_teminat1.FontSize = TA_FOnt;
			l_teminat1.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_teminat1.TextColor = color_bilgi_deger_font_light;
				l_teminat1.BackgroundColor = color_bilgi_deger_back_light;

			}
			else
			{
				l_teminat1.TextColor = color_bilgi_deger_font_dark;
				l_teminat1.BackgroundColor = color_bilgi_deger_back_dark;

			}
			Grid.SetRow(l_teminat1, row_no);
			Grid.SetColumn(l_teminat1, 1);
			grid.Children.Add(l_teminat1);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ BANKA TEMINAT MEKTUBU
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 14, second guarantee row, literal caption; evenrow true, so _light; value cell
			// l_teminat2.
			string string_teminat2 = "Banka teminat mektubu : ";
			Label label_teminat2 = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_teminat2,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_teminat2.TextColor = color_bilgi_aciklama_font_light;
				label_teminat2.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_teminat2.TextColor = color_bilgi_aciklama_font_dark;
				label_teminat2.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_teminat2, row_no);
			Grid.SetColumn(label_teminat2, 0);
			grid.Children.Add(label_teminat2);


			l_teminat2 = new Label();
			l_teminat2.Margin = label_bilgi_deger_padding;
			l_teminat2.HorizontalTextAlignment = TA_1_deger;
			l_teminat2.VerticalTextAlignment = TA_2_deger;
			l_teminat2.FontSize = TA_FOnt;
			l_teminat2.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_teminat2.TextColor = color_bilgi_deger_font_light;
				l_teminat2.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_teminat2.TextColor = color_bilgi_deger_font_dark;
				l_teminat2.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_teminat2, row_no);
			Grid.SetColumn(l_teminat2, 1);
			grid.Children.Add(l_teminat2);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ IPOTEK
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 15, third guarantee row, literal caption; evenrow false, so _dark; value cell
			// l_teminat3.
			string string_teminat3 = "Gayrimenkul ipoteği : ";
			Label label_teminat3 = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_teminat3,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_teminat3.TextColor = color_bilgi_aciklama_font_light;
				label_teminat3.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_teminat3.TextColor = color_bilgi_aciklama_font_dark;
				label_teminat3.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_teminat3, row_no);
			Grid.SetColumn(label_teminat3, 0);
			grid.Children.Add(label_teminat3);


			l_teminat3 = new Label();
			l_teminat3.Margin = label_bilgi_deger_padding;
			l_teminat3.HorizontalTextAlignment = TA_1_deger;
			l_teminat3.VerticalTextAlignment = TA_2_deger;
			l_teminat3.FontSize = TA_FOnt;
			l_teminat3.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_teminat3.TextColor = color_bilgi_deger_font_light;
				l_teminat3.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_teminat3.TextColor = color_bilgi_deger_font_dark;
				l_teminat3.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_teminat3, row_no);
			Grid.SetColumn(l_teminat3, 1);
			grid.Children.Add(l_teminat3);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;

			//---------------------------------------------------------------
			//------------ DIGER TEMINATLAR 1
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 16, fourth guarantee row, literal caption; evenrow true, so _light; value cell
			// l_teminat4.
			string string_teminat4 = "Diğer teminatlar 1 : ";
			Label label_teminat4 = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_teminat4,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_teminat4.TextColor = color_bilgi_aciklama_font_light;
				label_teminat4.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_teminat4.TextColor = color_bilgi_aciklama_font_dark;
				label_teminat4.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_teminat4, row_no);
			Grid.SetColumn(label_teminat4, 0);
			grid.Children.Add(label_teminat4);


			l_teminat4 = new Label();
			l_teminat4.Margin = label_bilgi_deger_padding;
			l_teminat4.HorizontalTextAlignment = TA_1_deger;
			l_teminat4.VerticalTextAlignment = TA_2_deger;
			l_teminat4.FontSize = TA_FOnt;
			l_teminat4.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_teminat4.TextColor = color_bilgi_deger_font_light;
				l_teminat4.BackgroundColor = color_bilgi_deger_back_light;

			}
			else
			{
				l_teminat4.TextColor = color_bilgi_deger_font_dark;
				l_teminat4.BackgroundColor = color_bilgi_deger_back_dark;

			}
			Grid.SetRow(l_teminat4, row_no);
			Grid.SetColumn(l_teminat4, 1);
			grid.Children.Add(l_teminat4);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ DIGER TEMINATLAR 2
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 17, fifth guarantee row, literal caption; evenrow false, so _dark; value cell
			// l_teminat5.
			string string_teminat5 = "Diğer teminatlar 2 : ";
			Label label_teminat5 = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_teminat5,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_teminat5.TextColor = color_bilgi_aciklama_font_light;
				label_teminat5.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_teminat5.TextColor = color_bilgi_aciklama_font_dark;
				label_teminat5.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_teminat5, row_no);
			Grid.SetColumn(label_teminat5, 0);
			grid.Children.Add(label_teminat5);

			l_teminat5 = new Label();
			l_teminat5.Margin = label_bilgi_deger_padding;
			l_teminat5.HorizontalTextAlignment = TA_1_deger;
			l_teminat5.VerticalTextAlignment = TA_2_deger;
			l_teminat5.FontSize = TA_FOnt;
			l_teminat5.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_teminat5.TextColor = color_bilgi_deger_font_light;
				l_teminat5.BackgroundColor = color_bilgi_deger_back_light;

			}
			else
			{
				l_teminat5.TextColor = color_bilgi_deger_font_dark;
				l_teminat5.BackgroundColor = color_bilgi_deger_back_dark;

			}
			Grid.SetRow(l_teminat5, row_no);
			Grid.SetColumn(l_teminat5, 1);
			grid.Children.Add(l_teminat5);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;



			//---------------------------------------------------------------
			//------------ ORTAK KEFALET
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 18, sixth guarantee row, literal caption; evenrow true, so _light; value cell
			// l_teminat6.
			string string_teminat6 = "Ortak kefalet : ";
			Label label_teminat6 = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_teminat6,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_teminat6.TextColor = color_bilgi_aciklama_font_light;
				label_teminat6.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_teminat6.TextColor = color_bilgi_aciklama_font_dark;
				label_teminat6.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_teminat6, row_no);
			Grid.SetColumn(label_teminat6, 0);
			grid.Children.Add(label_teminat6);


			l_teminat6 = new Label();
			l_teminat6.Margin = label_bilgi_deger_padding;
			l_teminat6.HorizontalTextAlignment = TA_1_deger;
			l_teminat6.VerticalTextAlignment = TA_2_deger;
			l_teminat6.FontSize = TA_FOnt;
			l_teminat6.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_teminat6.TextColor = color_bilgi_deger_font_light;
				l_teminat6.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_teminat6.TextColor = color_bilgi_deger_font_dark;
				l_teminat6.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_teminat6, row_no);
			Grid.SetColumn(l_teminat6, 1);
			grid.Children.Add(l_teminat6);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;



			//---------------------------------------------------------------
			//------------ SAHSI KEFALET
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 19, seventh guarantee row, literal caption; evenrow false, so _dark; value cell
			// l_teminat7.
			string string_teminat7 = "Şahsi kefalet : ";
			Label label_teminat7 = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_teminat7,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_teminat7.TextColor = color_bilgi_aciklama_font_light;
				label_teminat7.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_teminat7.TextColor = color_bilgi_aciklama_font_dark;
				label_teminat7.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_teminat7, row_no);
			Grid.SetColumn(label_teminat7, 0);
			grid.Children.Add(label_teminat7);

			l_teminat7 = new Label();
			l_teminat7.Margin = label_bilgi_deger_padding;
			l_teminat7.HorizontalTextAlignment = TA_1_deger;
			l_teminat7.VerticalTextAlignment = TA_2_deger;
			l_teminat7.FontSize = TA_FOnt;
			l_teminat7.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_teminat7.TextColor = color_bilgi_deger_font_light;
				l_teminat7.BackgroundColor = color_bilgi_deger_back_light;

			}
			else
			{
				l_teminat7.TextColor = color_bilgi_deger_font_dark;
				l_teminat7.BackgroundColor = color_bilgi_deger_back_dark;

			}
			Grid.SetRow(l_teminat7, row_no);
			Grid.SetColumn(l_teminat7, 1);
			grid.Children.Add(l_teminat7);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;



			//---------------------------------------------------------------
			//------------ TEMINAT SENET
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 20, eighth guarantee row, literal caption; evenrow true, so _light; value cell
			// l_teminat8.
			string string_teminat8 = "Teminat senetleri : ";
			Label label_teminat8 = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_teminat8,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_teminat8.TextColor = color_bilgi_aciklama_font_light;
				label_teminat8.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_teminat8.TextColor = color_bilgi_aciklama_font_dark;
				label_teminat8.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_teminat8, row_no);
			Grid.SetColumn(label_teminat8, 0);
			grid.Children.Add(label_teminat8);

			l_teminat8 = new Label();
			l_teminat8.Margin = label_bilgi_deger_padding;
			l_teminat8.HorizontalTextAlignment = TA_1_deger;
			l_teminat8.VerticalTextAlignment = TA_2_deger;
			l_teminat8.FontSize = TA_FOnt;
			l_teminat8.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_teminat8.TextColor = color_bilgi_deger_font_light;
				l_teminat8.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_teminat8.TextColor = color_bilgi_deger_font_dark;
				l_teminat8.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_teminat8, row_no);
			Grid.SetColumn(l_teminat8, 1);
			grid.Children.Add(l_teminat8);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ DIGER TEMINATLAR 3
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 21, ninth guarantee row, literal caption; evenrow false, so _dark; value cell
			// l_teminat9.
			string string_teminat9 = "Diğer teminatlar 3 : ";
			Label label_teminat9 = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_teminat9,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_teminat9.TextColor = color_bilgi_aciklama_font_light;
				label_teminat9.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_teminat9.TextColor = color_bilgi_aciklama_font_dark;
				label_teminat9.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_teminat9, row_no);
			Grid.SetColumn(label_teminat9, 0);
			grid.Children.Add(label_teminat9);

			l_teminat9 = new Label();
			l_teminat9.Margin = label_bilgi_deger_padding;
			l_teminat9.HorizontalTextAlignment = TA_1_deger;
			l_teminat9.VerticalTextAlignment = TA_2_deger;
			l_teminat9.FontSize = TA_FOnt;
			l_teminat9.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_teminat9.TextColor = color_bilgi_deger_font_light;
				l_teminat9.BackgroundColor = color_bilgi_deger_back_light;

			}
			else
			{
				l_teminat9.TextColor = color_bilgi_deger_font_dark;
				l_teminat9.BackgroundColor = color_bilgi_deger_back_dark;

			}
			Grid.SetRow(l_teminat9, row_no);
			Grid.SetColumn(l_teminat9, 1);
			grid.Children.Add(l_teminat9);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ DIGER TEMINATLAR 4
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 22, tenth guarantee row, literal caption; evenrow true, so _light; value cell
			// l_teminat10.
			string string_teminat10 = "Diğer teminatlar 4 : ";
			Label label_teminat10 = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_teminat10,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_teminat10.TextColor = color_bilgi_aciklama_font_light;
				label_teminat10.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_teminat10.TextColor = color_bilgi_aciklama_font_dark;
				label_teminat10.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_teminat10, row_no);
			Grid.SetColumn(label_teminat10, 0);
			grid.Children.Add(label_teminat10);

			l_teminat10 = new Label();
			l_teminat10.Margin = label_bilgi_deger_padding;
			l_teminat10.HorizontalTextAlignment = TA_1_deger;
			l_teminat10.VerticalTextAlignment = TA_2_deger;
			l_teminat10.FontSize = TA_FOnt;
			l_teminat10.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_teminat10.TextColor = color_bilgi_deger_font_light;
				l_teminat10.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_teminat10.TextColor = color_bilgi_deger_font_dark;
				l_teminat10.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_teminat10, row_no);
			Grid.SetColumn(l_teminat10, 1);
			grid.Children.Add(l_teminat10);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;


			//---------------------------------------------------------------
			//------------ TOPLAM TEMINAT TUTARI
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value, GridUnitType.Absolute)
			});

			// Row 23, the guarantee total. Its caption local is numbered 11 but its value cell is
			// l_toplam_teminat_tutari; evenrow false, so _dark.
			string string_teminat11 = "Toplam teminat tutarı : ";
			Label label_teminat11 = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_teminat11,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_teminat11.TextColor = color_bilgi_aciklama_font_light;
				label_teminat11.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_teminat11.TextColor = color_bilgi_aciklama_font_dark;
				label_teminat11.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_teminat11, row_no);
			Grid.SetColumn(label_teminat11, 0);
			grid.Children.Add(label_teminat11);

			// The total cell is styled exactly like the individual guarantee cells; nothing here
			// sums the ten values into it.
			l_toplam_teminat_tutari = new Label();
			l_toplam_teminat_tutari.Margin = label_bilgi_deger_padding;
			l_toplam_teminat_tutari.HorizontalTextAlignment = TA_1_deger;
			l_toplam_teminat_tutari.VerticalTextAlignment = TA_2_deger;
			l_toplam_teminat_tutari.FontSize = TA_FOnt;
			l_toplam_teminat_tutari.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_toplam_teminat_tutari.TextColor = color_bilgi_deger_font_light;
				l_toplam_teminat_tutari.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_toplam_teminat_tutari.TextColor = color_bilgi_deger_font_dark;
				l_toplam_teminat_tutari.BackgroundColor = color_bilgi_deger_back_dark;
			}
			Grid.SetRow(l_toplam_teminat_tutari, row_no);
			Grid.SetColumn(l_toplam_teminat_tutari, 1);
			grid.Children.Add(l_toplam_teminat_tutari);

			// After row 23 evenrow becomes true, so the risk section opens on the _light set.
			if (evenrow == true) evenrow = false; else evenrow = true;
			// row_no becomes 24 for the risk header.
			row_no++;








			#endregion



            #region risk bilgileri

            //---------------------------------------------------------------
            //------------ RISK BILGILERI
            //---------------------------------------------------------------


            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = g_length_baslik
            });

            // Risk header on row 24, text from AppResource.caridetay_risk_bilgileri.
            Label label_risk_bilgileri = new Label()
            {
                Text = AppResource.caridetay_risk_bilgileri,
                TextColor = color_white,
                BackgroundColor = color_black,

                VerticalOptions = LO_1,
                HorizontalOptions = LO_2,

                HorizontalTextAlignment = TA_baslik_1,
                VerticalTextAlignment = TA_baslik_2,
                FontSize = TA_FOnt_baslik
            };
            Grid.SetRow(label_risk_bilgileri, row_no);
            Grid.SetColumn(label_risk_bilgileri, 0);
            Grid.SetColumnSpan(label_risk_bilgileri, TA_span);

            grid.Children.Add(label_risk_bilgileri);
            // row_no becomes 25; evenrow is still true from row 23.
            row_no++;




            //---------------------------------------------------------------
            //------------ BAKIYE RISKI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 25, caridetay_bakiye_riski caption; evenrow true, so _light.
            string string_bakiye_riski = AppResource.caridetay_bakiye_riski + " : ";
            Label label_bakiye_riski = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_bakiye_riski,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_bakiye_riski.TextColor = color_bilgi_aciklama_font_light;
                label_bakiye_riski.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_bakiye_riski.TextColor = color_bilgi_aciklama_font_dark;
                label_bakiye_riski.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_bakiye_riski, row_no);
            Grid.SetColumn(label_bakiye_riski, 0);
            grid.Children.Add(label_bakiye_riski);

            // Value cell for row 25; End-aligned like all risk values.
            l_bakiye_riski = new Label();
            l_bakiye_riski.Margin = label_bilgi_deger_padding;
            l_bakiye_riski.HorizontalTextAlignment = TA_1_deger;
            l_bakiye_riski.VerticalTextAlignment = TA_2_deger;
            l_bakiye_riski.FontSize = TA_FOnt;
            l_bakiye_riski.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_bakiye_riski.TextColor = color_bilgi_deger_font_light;
                l_bakiye_riski.BackgroundColor = color_bilgi_deger_back_light;

            }
            else
            {
                l_bakiye_riski.TextColor = color_bilgi_deger_font_dark;
                l_bakiye_riski.BackgroundColor = color_bilgi_deger_back_dark;

            }
            Grid.SetRow(l_bakiye_riski, row_no);
            Grid.SetColumn(l_bakiye_riski, 1);
            grid.Children.Add(l_bakiye_riski);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ CEK RISKI KENDISI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 26, caridetay_cek_riski_kendisi caption; evenrow false, so _dark.
            string string_cek_riski_kendisi = AppResource.caridetay_cek_riski_kendisi + " : ";
            Label label_cek_riski_kendisi = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_cek_riski_kendisi,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_cek_riski_kendisi.TextColor = color_bilgi_aciklama_font_light;
                label_cek_riski_kendisi.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_cek_riski_kendisi.TextColor = color_bilgi_aciklama_font_dark;
                label_cek_riski_kendisi.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_cek_riski_kendisi, row_no);
            Grid.SetColumn(label_cek_riski_kendisi, 0);
            grid.Children.Add(label_cek_riski_kendisi);


            // Value cell for row 26, stored in l_cek_riski_kendisi.
            l_cek_riski_kendisi = new Label();
            l_cek_riski_kendisi.Margin = label_bilgi_deger_padding;
            l_cek_riski_kendisi.HorizontalTextAlignment = TA_1_deger;
            l_cek_riski_kendisi.VerticalTextAlignment = TA_2_deger;
            l_cek_riski_kendisi.FontSize = TA_FOnt;
            l_cek_riski_kendisi.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_cek_riski_kendisi.TextColor = color_bilgi_deger_font_light;
                l_cek_riski_kendisi.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_cek_riski_kendisi.TextColor = color_bilgi_deger_font_dark;
                l_cek_riski_kendisi.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_cek_riski_kendisi, row_no);
            Grid.SetColumn(l_cek_riski_kendisi, 1);
            grid.Children.Add(l_cek_riski_kendisi);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ CEK RISKI MUSTERISI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 27, caridetay_cek_riski_musterisi caption; evenrow true, so _light.
            string string_cek_riski_musterisi = AppResource.caridetay_cek_riski_musterisi + " : ";
            Label label_cek_riski_musterisi = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_cek_riski_musterisi,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_cek_riski_musterisi.TextColor = color_bilgi_aciklama_font_light;
                label_cek_riski_musterisi.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_cek_riski_musterisi.TextColor = color_bilgi_aciklama_font_dark;
                label_cek_riski_musterisi.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_cek_riski_musterisi, row_no);
            Grid.SetColumn(label_cek_riski_musterisi, 0);
            grid.Children.Add(label_cek_riski_musterisi);


            // Value cell for row 27, stored in l_cek_riski_musterisi.
            l_cek_riski_musterisi = new Label();
            l_cek_riski_musterisi.Margin = label_bilgi_deger_padding;
            l_cek_riski_musterisi.HorizontalTextAlignment = TA_1_deger;
            l_cek_riski_musterisi.VerticalTextAlignment = TA_2_deger;
            l_cek_riski_musterisi.FontSize = TA_FOnt;
            l_cek_riski_musterisi.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_cek_riski_musterisi.TextColor = color_bilgi_deger_font_light;
                l_cek_riski_musterisi.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_cek_riski_musterisi.TextColor = color_bilgi_deger_font_dark;
                l_cek_riski_musterisi.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_cek_riski_musterisi, row_no);
            Grid.SetColumn(l_cek_riski_musterisi, 1);
            grid.Children.Add(l_cek_riski_musterisi);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ IRSLIYE_RISKI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 28, caridetay_irsaliye_riski caption; evenrow false, so _dark.
            string string_irsaliye_riski = AppResource.caridetay_irsaliye_riski + " : ";
            Label label_irsaliye_riski = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_irsaliye_riski,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_irsaliye_riski.TextColor = color_bilgi_aciklama_font_light;
                label_irsaliye_riski.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_irsaliye_riski.TextColor = color_bilgi_aciklama_font_dark;
                label_irsaliye_riski.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_irsaliye_riski, row_no);
            Grid.SetColumn(label_irsaliye_riski, 0);
            grid.Children.Add(label_irsaliye_riski);


            // Value cell for row 28, stored in l_irsaliye_riski.
            l_irsaliye_riski = new Label();
            l_irsaliye_riski.Margin = label_bilgi_deger_padding;
            l_irsaliye_riski.HorizontalTextAlignment = TA_1_deger;
            l_irsaliye_riski.VerticalTextAlignment = TA_2_deger;
            l_irsaliye_riski.FontSize = TA_FOnt;
            l_irsaliye_riski.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_irsaliye_riski.TextColor = color_bilgi_deger_font_light;
                l_irsaliye_riski.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_irsaliye_riski.TextColor = color_bilgi_deger_font_dark;
                l_irsaliye_riski.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_irsaliye_riski, row_no);
            Grid.SetColumn(l_irsaliye_riski, 1);
            grid.Children.Add(l_irsaliye_riski);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;



            //---------------------------------------------------------------
            //------------ SIPARIS_RISKI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 29, caridetay_siparis_riski caption; evenrow true, so _light. The locals here
            // carry a 2 suffix while the value goes into l_siparis_riski.
            string string_siparis_riski2 = AppResource.caridetay_siparis_riski + " : ";
            Label label_siparis_riski2 = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_siparis_riski2,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_siparis_riski2.TextColor = color_bilgi_aciklama_font_light;
                label_siparis_riski2.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_siparis_riski2.TextColor = color_bilgi_aciklama_font_dark;
                label_siparis_riski2.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_siparis_riski2, row_no);
            Grid.SetColumn(label_siparis_riski2, 0);
            grid.Children.Add(label_siparis_riski2);


            // Value cell for row 29; only this field, not the suffixed locals, is visible outside
            // InitView.
            l_siparis_riski = new Label();
            l_siparis_riski.Margin = label_bilgi_deger_padding;
            l_siparis_riski.HorizontalTextAlignment = TA_1_deger;
            l_siparis_riski.VerticalTextAlignment = TA_2_deger;
            l_siparis_riski.FontSize = TA_FOnt;
            l_siparis_riski.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_siparis_riski.TextColor = color_bilgi_deger_font_light;
                l_siparis_riski.BackgroundColor = color_bilgi_deger_back_light;

            }
            else
            {
                l_siparis_riski.TextColor = color_bilgi_deger_font_dark;
                l_siparis_riski.BackgroundColor = color_bilgi_deger_back_dark;

            }
            Grid.SetRow(l_siparis_riski, row_no);
            Grid.SetColumn(l_siparis_riski, 1);
            grid.Children.Add(l_siparis_riski);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ TOPLAM RISK
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 30, caridetay_toplam_risk_tutari caption; evenrow false, so _dark.
            string string_toplam_risk_tutari = AppResource.caridetay_toplam_risk_tutari + " : ";
            Label label_toplam_risk_tutari = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_toplam_risk_tutari,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_toplam_risk_tutari.TextColor = color_bilgi_aciklama_font_light;
                label_toplam_risk_tutari.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_toplam_risk_tutari.TextColor = color_bilgi_aciklama_font_dark;
                label_toplam_risk_tutari.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_toplam_risk_tutari, row_no);
            Grid.SetColumn(label_toplam_risk_tutari, 0);
            grid.Children.Add(label_toplam_risk_tutari);


            // Value cell for row 30; like the guarantee total, nothing in InitView derives it from
            // the rows above.
            l_toplam_risk_tutari = new Label();
            l_toplam_risk_tutari.Margin = label_bilgi_deger_padding;
            l_toplam_risk_tutari.HorizontalTextAlignment = TA_1_deger;
            l_toplam_risk_tutari.VerticalTextAlignment = TA_2_deger;
            l_toplam_risk_tutari.FontSize = TA_FOnt;
            l_toplam_risk_tutari.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_toplam_risk_tutari.TextColor = color_bilgi_deger_font_light;
                l_toplam_risk_tutari.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_toplam_risk_tutari.TextColor = color_bilgi_deger_font_dark;
                l_toplam_risk_tutari.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_toplam_risk_tutari, row_no);
            Grid.SetColumn(l_toplam_risk_tutari, 1);
            grid.Children.Add(l_toplam_risk_tutari);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ KALAN_KREDI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 31, caridetay_kalan_kredisi caption, last risk row; evenrow true, so _light.
            string string_kalan_kredisi = AppResource.caridetay_kalan_kredisi + " : ";
            Label label_kalan_kredisi = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_kalan_kredisi,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_kalan_kredisi.TextColor = color_bilgi_aciklama_font_light;
                label_kalan_kredisi.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_kalan_kredisi.TextColor = color_bilgi_aciklama_font_dark;
                label_kalan_kredisi.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_kalan_kredisi, row_no);
            Grid.SetColumn(label_kalan_kredisi, 0);
            grid.Children.Add(label_kalan_kredisi);


            // Value cell for row 31, stored in l_kalan_kredisi.
            l_kalan_kredisi = new Label();
            l_kalan_kredisi.Margin = label_bilgi_deger_padding;
            l_kalan_kredisi.HorizontalTextAlignment = TA_1_deger;
            l_kalan_kredisi.VerticalTextAlignment = TA_2_deger;
            l_kalan_kredisi.FontSize = TA_FOnt;
            l_kalan_kredisi.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_kalan_kredisi.TextColor = color_bilgi_deger_font_light;
                l_kalan_kredisi.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_kalan_kredisi.TextColor = color_bilgi_deger_font_dark;
                l_kalan_kredisi.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_kalan_kredisi, row_no);
            Grid.SetColumn(l_kalan_kredisi, 1);
            grid.Children.Add(l_kalan_kredisi);

            // After row 31 evenrow is false, so the debit trio starts on the _dark set.
            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            #endregion

            #region son borc tutarı

            //---------------------------------------------------------------
            //------------ SON BORC HAREKETI
            //---------------------------------------------------------------


            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = g_length_baslik
            });

            // Debit movement header on row 32, text from AppResource.caridetay_son_borc_hareketi.
            Label label_son_borc_hareketi = new Label()
            {
                Text = AppResource.caridetay_son_borc_hareketi,
                TextColor = color_white,
                BackgroundColor = color_black,

                VerticalOptions = LO_1,
                HorizontalOptions = LO_2,

                HorizontalTextAlignment = TA_baslik_1,
                VerticalTextAlignment = TA_baslik_2,
                FontSize = TA_FOnt_baslik
            };
            Grid.SetRow(label_son_borc_hareketi, row_no);
            Grid.SetColumn(label_son_borc_hareketi, 0);
            Grid.SetColumnSpan(label_son_borc_hareketi, TA_span);

            grid.Children.Add(label_son_borc_hareketi);
            // row_no becomes 33.
            row_no++;



            //---------------------------------------------------------------
            //------------ SON BORC TUTARI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 33, amount of the last debit movement, captioned with the generic genel_tutar
            // resource; evenrow false, so _dark.
            string string_son_borc_tutar = AppResource.genel_tutar + " : ";
            Label label_son_borc_tutar = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_son_borc_tutar,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_son_borc_tutar.TextColor = color_bilgi_aciklama_font_light;
                label_son_borc_tutar.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_son_borc_tutar.TextColor = color_bilgi_aciklama_font_dark;
                label_son_borc_tutar.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_son_borc_tutar, row_no);
            Grid.SetColumn(label_son_borc_tutar, 0);
            grid.Children.Add(label_son_borc_tutar);


            // Value cell for row 33, stored in l_son_borc_tutar and End-aligned.
            l_son_borc_tutar = new Label();
            l_son_borc_tutar.Margin = label_bilgi_deger_padding;
            l_son_borc_tutar.HorizontalTextAlignment = TA_1_deger;
            l_son_borc_tutar.VerticalTextAlignment = TA_2_deger;
            l_son_borc_tutar.FontSize = TA_FOnt;
            l_son_borc_tutar.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_son_borc_tutar.TextColor = color_bilgi_deger_font_light;
                l_son_borc_tutar.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_son_borc_tutar.TextColor = color_bilgi_deger_font_dark;
                l_son_borc_tutar.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_son_borc_tutar, row_no);
            Grid.SetColumn(l_son_borc_tutar, 1);
            grid.Children.Add(l_son_borc_tutar);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ TARIH
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 34, date of the last debit movement, generic genel_tarih caption; evenrow true,
            // so _light.
            string string_son_borc_tutar_tarih = AppResource.genel_tarih + " : ";
            Label label_son_borc_tutar_tarih = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_son_borc_tutar_tarih,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_son_borc_tutar_tarih.TextColor = color_bilgi_aciklama_font_light;
                label_son_borc_tutar_tarih.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_son_borc_tutar_tarih.TextColor = color_bilgi_aciklama_font_dark;
                label_son_borc_tutar_tarih.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_son_borc_tutar_tarih, row_no);
            Grid.SetColumn(label_son_borc_tutar_tarih, 0);
            grid.Children.Add(label_son_borc_tutar_tarih);


            // The date cell is End-aligned like the amounts, so it shares their right edge.
            l_son_borc_tarih = new Label();
            l_son_borc_tarih.Margin = label_bilgi_deger_padding;
            l_son_borc_tarih.HorizontalTextAlignment = TA_1_deger;
            l_son_borc_tarih.VerticalTextAlignment = TA_2_deger;
            l_son_borc_tarih.FontSize = TA_FOnt;
            l_son_borc_tarih.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_son_borc_tarih.TextColor = color_bilgi_deger_font_light;
                l_son_borc_tarih.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_son_borc_tarih.TextColor = color_bilgi_deger_font_dark;
                l_son_borc_tarih.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_son_borc_tarih, row_no);
            Grid.SetColumn(l_son_borc_tarih, 1);
            grid.Children.Add(l_son_borc_tarih);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ EVRAK CINSI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 35, document type of the last debit movement, generic genel_evrak_cinsi caption;
            // evenrow false, so _dark.
            string string_son_borc_tutar_evrak_cinsi = AppResource.genel_evrak_cinsi + " : ";
            Label label_son_borc_tutar_evrak_cinsi = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_son_borc_tutar_evrak_cinsi,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_son_borc_tutar_evrak_cinsi.TextColor = color_bilgi_aciklama_font_light;
                label_son_borc_tutar_evrak_cinsi.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_son_borc_tutar_evrak_cinsi.TextColor = color_bilgi_aciklama_font_dark;
                label_son_borc_tutar_evrak_cinsi.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_son_borc_tutar_evrak_cinsi, row_no);
            Grid.SetColumn(label_son_borc_tutar_evrak_cinsi, 0);
            grid.Children.Add(label_son_borc_tutar_evrak_cinsi);


            // Value cell for row 35, stored in l_son_borc_evrak_cinsi.
            l_son_borc_evrak_cinsi = new Label();
            l_son_borc_evrak_cinsi.Margin = label_bilgi_deger_padding;
            l_son_borc_evrak_cinsi.HorizontalTextAlignment = TA_1_deger;
            l_son_borc_evrak_cinsi.VerticalTextAlignment = TA_2_deger;
            l_son_borc_evrak_cinsi.FontSize = TA_FOnt;
            l_son_borc_evrak_cinsi.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_son_borc_evrak_cinsi.TextColor = color_bilgi_deger_font_light;
                l_son_borc_evrak_cinsi.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_son_borc_evrak_cinsi.TextColor = color_bilgi_deger_font_dark;
                l_son_borc_evrak_cinsi.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_son_borc_evrak_cinsi, row_no);
            Grid.SetColumn(l_son_borc_evrak_cinsi, 1);
            grid.Children.Add(l_son_borc_evrak_cinsi);

            // After row 35 evenrow is true, so the credit trio starts on the _light set, the
            // reverse of the debit trio.
            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            #endregion
            #region son alacak tutarı

            //---------------------------------------------------------------
            //------------ SON ALACAK HAREKETI
            //---------------------------------------------------------------


            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = g_length_baslik
            });

            // Credit movement header on row 36, text from
            // AppResource.caridetay_son_alacak_hareketi.
            Label label_son_alacak_tahsilat_hareketi = new Label()
            {
                Text = AppResource.caridetay_son_alacak_hareketi,
                TextColor = color_white,
                BackgroundColor = color_black,

                VerticalOptions = LO_1,
                HorizontalOptions = LO_2,

                HorizontalTextAlignment = TA_baslik_1,
                VerticalTextAlignment = TA_baslik_2,
                FontSize = TA_FOnt_baslik
            };
            Grid.SetRow(label_son_alacak_tahsilat_hareketi, row_no);
            Grid.SetColumn(label_son_alacak_tahsilat_hareketi, 0);
            Grid.SetColumnSpan(label_son_alacak_tahsilat_hareketi, TA_span);

            grid.Children.Add(label_son_alacak_tahsilat_hareketi);
            // row_no becomes 37.
            row_no++;



            //---------------------------------------------------------------
            //------------ SON ALACAK TUTARI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 37, amount of the last credit movement, reusing the genel_tutar caption; evenrow
            // true, so _light.
            string string_son_alacak_tutar = AppResource.genel_tutar + " : ";
            Label label_son_alacak_tutar = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_son_alacak_tutar,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_son_alacak_tutar.TextColor = color_bilgi_aciklama_font_light;
                label_son_alacak_tutar.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_son_alacak_tutar.TextColor = color_bilgi_aciklama_font_dark;
                label_son_alacak_tutar.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_son_alacak_tutar, row_no);
            Grid.SetColumn(label_son_alacak_tutar, 0);
            grid.Children.Add(label_son_alacak_tutar);


            // Value cell for row 37, stored in l_son_alacak_tutar.
            l_son_alacak_tutar = new Label();
            l_son_alacak_tutar.Margin = label_bilgi_deger_padding;
            l_son_alacak_tutar.HorizontalTextAlignment = TA_1_deger;
            l_son_alacak_tutar.VerticalTextAlignment = TA_2_deger;
            l_son_alacak_tutar.FontSize = TA_FOnt;
            l_son_alacak_tutar.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_son_alacak_tutar.TextColor = color_bilgi_deger_font_light;
                l_son_alacak_tutar.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_son_alacak_tutar.TextColor = color_bilgi_deger_font_dark;
                l_son_alacak_tutar.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_son_alacak_tutar, row_no);
            Grid.SetColumn(l_son_alacak_tutar, 1);
            grid.Children.Add(l_son_alacak_tutar);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ TARIH
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 38, date of the last credit movement, reusing genel_tarih; evenrow false, so
            // _dark.
            string string_son_alacak_tutar_tarih = AppResource.genel_tarih + " : ";
            Label label_son_alacak_tutar_tarih = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_son_alacak_tutar_tarih,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_son_alacak_tutar_tarih.TextColor = color_bilgi_aciklama_font_light;
                label_son_alacak_tutar_tarih.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_son_alacak_tutar_tarih.TextColor = color_bilgi_aciklama_font_dark;
                label_son_alacak_tutar_tarih.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_son_alacak_tutar_tarih, row_no);
            Grid.SetColumn(label_son_alacak_tutar_tarih, 0);
            grid.Children.Add(label_son_alacak_tutar_tarih);


            // Value cell for row 38, stored in l_son_alacak_tarih.
            l_son_alacak_tarih = new Label();
            l_son_alacak_tarih.Margin = label_bilgi_deger_padding;
            l_son_alacak_tarih.HorizontalTextAlignment = TA_1_deger;
            l_son_alacak_tarih.VerticalTextAlignment = TA_2_deger;
            l_son_alacak_tarih.FontSize = TA_FOnt;
            l_son_alacak_tarih.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_son_alacak_tarih.TextColor = color_bilgi_deger_font_light;
                l_son_alacak_tarih.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_son_alacak_tarih.TextColor = color_bilgi_deger_font_dark;
                l_son_alacak_tarih.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_son_alacak_tarih, row_no);
            Grid.SetColumn(l_son_alacak_tarih, 1);
            grid.Children.Add(l_son_alacak_tarih);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ EVRAK CINSI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 39, document type of the last credit movement, reusing genel_evrak_cinsi;
            // evenrow true, so _light.
            string string_son_alacak_tutar_evrak_cinsi = AppResource.genel_evrak_cinsi + " : ";
            Label label_son_alacak_tutar_evrak_cinsi = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_son_alacak_tutar_evrak_cinsi,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_son_alacak_tutar_evrak_cinsi.TextColor = color_bilgi_aciklama_font_light;
                label_son_alacak_tutar_evrak_cinsi.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_son_alacak_tutar_evrak_cinsi.TextColor = color_bilgi_aciklama_font_dark;
                label_son_alacak_tutar_evrak_cinsi.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_son_alacak_tutar_evrak_cinsi, row_no);
            Grid.SetColumn(label_son_alacak_tutar_evrak_cinsi, 0);
            grid.Children.Add(label_son_alacak_tutar_evrak_cinsi);


            // Value cell for row 39, stored in l_son_alacak_evrak_cinsi.
            l_son_alacak_evrak_cinsi = new Label();
            l_son_alacak_evrak_cinsi.Margin = label_bilgi_deger_padding;
            l_son_alacak_evrak_cinsi.HorizontalTextAlignment = TA_1_deger;
            l_son_alacak_evrak_cinsi.VerticalTextAlignment = TA_2_deger;
            l_son_alacak_evrak_cinsi.FontSize = TA_FOnt;
            l_son_alacak_evrak_cinsi.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_son_alacak_evrak_cinsi.TextColor = color_bilgi_deger_font_light;
                l_son_alacak_evrak_cinsi.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_son_alacak_evrak_cinsi.TextColor = color_bilgi_deger_font_dark;
                l_son_alacak_evrak_cinsi.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_son_alacak_evrak_cinsi, row_no);
            Grid.SetColumn(l_son_alacak_evrak_cinsi, 1);
            grid.Children.Add(l_son_alacak_evrak_cinsi);

            // After row 39 evenrow is false, so the general information rows start on the _dark
            // set.
            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            #endregion

            #region cari genel bilgiler

            //---------------------------------------------------------------
            //------------ DETAY LABEL
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = g_length_baslik
            });

            // General information header on row 40, text from
            // AppResource.caridetay_genel_bilgiler.
            Label label_genel_bilgiler = new Label()
            {
                Text = AppResource.caridetay_genel_bilgiler,
                TextColor = color_white,
                BackgroundColor = color_black,

                VerticalOptions = LO_1,
                HorizontalOptions = LO_2,

                HorizontalTextAlignment = TA_baslik_1,
                VerticalTextAlignment = TA_baslik_2,
                FontSize = TA_FOnt_baslik
            };
            Grid.SetRow(label_genel_bilgiler, row_no);
            Grid.SetColumn(label_genel_bilgiler, 0);
            Grid.SetColumnSpan(label_genel_bilgiler, TA_span);

            grid.Children.Add(label_genel_bilgiler);
            // row_no becomes 41.
            row_no++;




            //---------------------------------------------------------------
            //------------ VERGI DAIRESI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 41, caridetay_vergi_dairesi caption; evenrow false, so _dark.
            string string_vergi_dairesi = AppResource.caridetay_vergi_dairesi + " : ";
            Label label_vergi_dairesi = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_vergi_dairesi,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_vergi_dairesi.TextColor = color_bilgi_aciklama_font_light;
                label_vergi_dairesi.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_vergi_dairesi.TextColor = color_bilgi_aciklama_font_dark;
                label_vergi_dairesi.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_vergi_dairesi, row_no);
            Grid.SetColumn(label_vergi_dairesi, 0);
            grid.Children.Add(label_vergi_dairesi);

            // From here on every value cell uses TextAlignment.Start instead of TA_1_deger, so
            // these texts line up on the left of column 1.
            l_vergi_dairesi = new Label();
            l_vergi_dairesi.Margin = label_bilgi_deger_padding;
            l_vergi_dairesi.HorizontalTextAlignment = TextAlignment.Start;
            l_vergi_dairesi.VerticalTextAlignment = TA_2_deger;
            l_vergi_dairesi.FontSize = TA_FOnt;
            l_vergi_dairesi.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_vergi_dairesi.TextColor = color_bilgi_deger_font_light;
                l_vergi_dairesi.BackgroundColor = color_bilgi_deger_back_light;

            }
            else
            {
                l_vergi_dairesi.TextColor = color_bilgi_deger_font_dark;
                l_vergi_dairesi.BackgroundColor = color_bilgi_deger_back_dark;

            }
            Grid.SetRow(l_vergi_dairesi, row_no);
            Grid.SetColumn(l_vergi_dairesi, 1);
            grid.Children.Add(l_vergi_dairesi);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ VERGI NO
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 42, caridetay_vergi_no caption; evenrow true, so _light.
            string string_vergi_no = AppResource.caridetay_vergi_no + " : ";
            Label label_vergi_no = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_vergi_no,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_vergi_no.TextColor = color_bilgi_aciklama_font_light;
                label_vergi_no.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_vergi_no.TextColor = color_bilgi_aciklama_font_dark;
                label_vergi_no.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_vergi_no, row_no);
            Grid.SetColumn(label_vergi_no, 0);
            grid.Children.Add(label_vergi_no);


            // Start-aligned value for row 42, stored in l_vergi_no.
            l_vergi_no = new Label();
            l_vergi_no.Margin = label_bilgi_deger_padding;
            l_vergi_no.HorizontalTextAlignment = TextAlignment.Start;
            l_vergi_no.VerticalTextAlignment = TA_2_deger;
            l_vergi_no.FontSize = TA_FOnt;
            l_vergi_no.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_vergi_no.TextColor = color_bilgi_deger_font_light;
                l_vergi_no.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_vergi_no.TextColor = color_bilgi_deger_font_dark;
                l_vergi_no.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_vergi_no, row_no);
            Grid.SetColumn(l_vergi_no, 1);
            grid.Children.Add(l_vergi_no);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ CARI TEMSILCI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 43, genel_temsilci caption; evenrow false, so _dark.
            string string_temsilci = AppResource.genel_temsilci + " : ";
            Label label_temsilci = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_temsilci,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_temsilci.TextColor = color_bilgi_aciklama_font_light;
                label_temsilci.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_temsilci.TextColor = color_bilgi_aciklama_font_dark;
                label_temsilci.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_temsilci, row_no);
            Grid.SetColumn(label_temsilci, 0);
            grid.Children.Add(label_temsilci);


            // Start-aligned value for row 43, stored in l_temsilci.
            l_temsilci = new Label();
            l_temsilci.Margin = label_bilgi_deger_padding;
            l_temsilci.HorizontalTextAlignment = TextAlignment.Start;
            l_temsilci.VerticalTextAlignment = TA_2_deger;
            l_temsilci.FontSize = TA_FOnt;
            l_temsilci.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_temsilci.TextColor = color_bilgi_deger_font_light;
                l_temsilci.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_temsilci.TextColor = color_bilgi_deger_font_dark;
                l_temsilci.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_temsilci, row_no);
            Grid.SetColumn(l_temsilci, 1);
            grid.Children.Add(l_temsilci);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ ODEME PLANI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 44, genel_odeme_plani caption; evenrow true, so _light.
            string string_odeme_plani = AppResource.genel_odeme_plani + " : ";
            Label label_odeme_plani = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_odeme_plani,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_odeme_plani.TextColor = color_bilgi_aciklama_font_light;
                label_odeme_plani.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_odeme_plani.TextColor = color_bilgi_aciklama_font_dark;
                label_odeme_plani.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_odeme_plani, row_no);
            Grid.SetColumn(label_odeme_plani, 0);
            grid.Children.Add(label_odeme_plani);


            // Start-aligned value for row 44, stored in l_odeme_plani.
            l_odeme_plani = new Label();
            l_odeme_plani.Margin = label_bilgi_deger_padding;
            l_odeme_plani.HorizontalTextAlignment = TextAlignment.Start;
            l_odeme_plani.VerticalTextAlignment = TA_2_deger;
            l_odeme_plani.FontSize = TA_FOnt;
            l_odeme_plani.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_odeme_plani.TextColor = color_bilgi_deger_font_light;
                l_odeme_plani.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_odeme_plani.TextColor = color_bilgi_deger_font_dark;
                l_odeme_plani.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_odeme_plani, row_no);
            Grid.SetColumn(l_odeme_plani, 1);
            grid.Children.Add(l_odeme_plani);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ FIYAT LISTESI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 45, genel_fiyat_listesi caption; evenrow false, so _dark.
            string string_fiyat_listesi = AppResource.genel_fiyat_listesi + " : ";
            Label label_fiyat_listesi = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_fiyat_listesi,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_fiyat_listesi.TextColor = color_bilgi_aciklama_font_light;
                label_fiyat_listesi.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_fiyat_listesi.TextColor = color_bilgi_aciklama_font_dark;
                label_fiyat_listesi.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_fiyat_listesi, row_no);
            Grid.SetColumn(label_fiyat_listesi, 0);
            grid.Children.Add(label_fiyat_listesi);


            // Start-aligned value for row 45, stored in l_fiyat_listesi.
            l_fiyat_listesi = new Label();
            l_fiyat_listesi.Margin = label_bilgi_deger_padding;
            l_fiyat_listesi.HorizontalTextAlignment = TextAlignment.Start;
            l_fiyat_listesi.VerticalTextAlignment = TA_2_deger;
            l_fiyat_listesi.FontSize = TA_FOnt;
            l_fiyat_listesi.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_fiyat_listesi.TextColor = color_bilgi_deger_font_light;
                l_fiyat_listesi.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_fiyat_listesi.TextColor = color_bilgi_deger_font_dark;
                l_fiyat_listesi.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_fiyat_listesi, row_no);
            Grid.SetColumn(l_fiyat_listesi, 1);
            grid.Children.Add(l_fiyat_listesi);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ CARI GRUPLARI  1
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 46, genel_grubu caption; evenrow true, so _light. The settings block further
            // down uses a different resource, genel_grup, for its own group row.
            string string_grup = AppResource.genel_grubu + " : ";
            Label label_grup = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_grup,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_grup.TextColor = color_bilgi_aciklama_font_light;
                label_grup.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_grup.TextColor = color_bilgi_aciklama_font_dark;
                label_grup.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_grup, row_no);
            Grid.SetColumn(label_grup, 0);
            grid.Children.Add(label_grup);


            // Start-aligned value for row 46, stored in l_grubu.
            l_grubu = new Label();
            l_grubu.Margin = label_bilgi_deger_padding;
            l_grubu.HorizontalTextAlignment = TextAlignment.Start;
            l_grubu.VerticalTextAlignment = TA_2_deger;
            l_grubu.FontSize = TA_FOnt;
            l_grubu.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_grubu.TextColor = color_bilgi_deger_font_light;
                l_grubu.BackgroundColor = color_bilgi_deger_back_light;
            }
            else
            {
                l_grubu.TextColor = color_bilgi_deger_font_dark;
                l_grubu.BackgroundColor = color_bilgi_deger_back_dark;
            }
            Grid.SetRow(l_grubu, row_no);
            Grid.SetColumn(l_grubu, 1);
            grid.Children.Add(l_grubu);

            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;


            //---------------------------------------------------------------
            //------------ CARI BOLGESI
            //---------------------------------------------------------------

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(g_length.Value, GridUnitType.Absolute)
            });

            // Row 47, genel_bolgesi caption, last general information row; evenrow false, so
            // _dark.
            string string_bolgesi = AppResource.genel_bolgesi + " : ";
            Label label_bolgesi = new Label()
            {
                InputTransparent = true,
                Margin = label_bilgi_aciklama_padding,
                Text = string_bolgesi,
                HorizontalTextAlignment = TA_1,
                VerticalTextAlignment = TA_2,
                FontSize = TA_FOnt,
                FontAttributes = font_att_1
            };

            if (evenrow == true)
            {
                label_bolgesi.TextColor = color_bilgi_aciklama_font_light;
                label_bolgesi.BackgroundColor = color_bilgi_aciklama_back_light;
            }
            else
            {
                label_bolgesi.TextColor = color_bilgi_aciklama_font_dark;
                label_bolgesi.BackgroundColor = color_bilgi_aciklama_back_dark;
            }

            Grid.SetRow(label_bolgesi, row_no);
            Grid.SetColumn(label_bolgesi, 0);
            grid.Children.Add(label_bolgesi);

            // Start-aligned value for row 47, stored in l_bolgesi.
            l_bolgesi = new Label();
            l_bolgesi.Margin = label_bilgi_deger_padding;
            l_bolgesi.HorizontalTextAlignment = TextAlignment.Start;
            l_bolgesi.VerticalTextAlignment = TA_2_deger;
            l_bolgesi.FontSize = TA_FOnt;
            l_bolgesi.FontAttributes = font_att_1_deger;

            if (evenrow == true)
            {
                l_bolgesi.TextColor = color_bilgi_deger_font_light;
                l_bolgesi.BackgroundColor = color_bilgi_deger_back_light;

            }
            else
            {
                l_bolgesi.TextColor = color_bilgi_deger_font_dark;
                l_bolgesi.BackgroundColor = color_bilgi_deger_back_dark;

            }
            Grid.SetRow(l_bolgesi, row_no);
            Grid.SetColumn(l_bolgesi, 1);
            grid.Children.Add(l_bolgesi);

            // After row 47 evenrow is true, which decides the editor's colours two rows down.
            if (evenrow == true) evenrow = false; else evenrow = true;
            row_no++;





            #endregion


			#region yaz_boz_tahtasi

			//---------------------------------------------------------------
			//------------ YAZBOZ TAHTASI
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = g_length_baslik
			});

			// Header on row 48 above the editor, text from AppResource.caridetay_yazboz_tahtasi.
			Label label_yazboz_tahtasi = new Label()
			{
				Text = AppResource.caridetay_yazboz_tahtasi,
				TextColor = color_white,
				BackgroundColor = color_black,

				VerticalOptions = LO_1,
				HorizontalOptions = LO_2,

				HorizontalTextAlignment = TA_baslik_1,
				VerticalTextAlignment = TA_baslik_2,
				FontSize = TA_FOnt_baslik
			};
			Grid.SetRow(label_yazboz_tahtasi, row_no);
			Grid.SetColumn(label_yazboz_tahtasi, 0);
			Grid.SetColumnSpan(label_yazboz_tahtasi, TA_span);

			grid.Children.Add(label_yazboz_tahtasi);
			// row_no becomes 49 for the editor row.
			row_no++;

			//---------------------------------------------------------------
			//------------ YAZBOZ EDITOR
			//---------------------------------------------------------------


			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(200.0, GridUnitType.Absolute)
			});

			// The editor takes the value margin, font size and bold attribute, but no text
			// alignment; its 200-unit row is the tallest in the grid.
			e_yazboz_tahtasi = new Editor();
			e_yazboz_tahtasi.Margin = label_bilgi_deger_padding;
			e_yazboz_tahtasi.FontSize = TA_FOnt;
			e_yazboz_tahtasi.FontAttributes = font_att_1_deger;


			// evenrow is true at row 49, so the editor takes the _light value colours, making it
			// blend with the data stripes rather than stand out.
			if (evenrow == true)
			{
				e_yazboz_tahtasi.TextColor = color_bilgi_deger_font_light;
				e_yazboz_tahtasi.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				e_yazboz_tahtasi.TextColor = color_bilgi_deger_font_dark;
				e_yazboz_tahtasi.BackgroundColor = color_bilgi_deger_back_dark;
			}

			// Placed from column 0 with a span of 2, so the editor covers the full width instead
			// of sitting in the value column.
			Grid.SetRow(e_yazboz_tahtasi, row_no);
			Grid.SetColumn(e_yazboz_tahtasi, 0);
			Grid.SetColumnSpan(e_yazboz_tahtasi, 2);

			grid.Children.Add(e_yazboz_tahtasi);

			// Toggled like a data row, so evenrow is false going into the button row.
			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;








			//---------------------------------------------------------------
			//------------ KAYDET BUTONU
			//---------------------------------------------------------------

			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = new GridLength(g_length.Value * 2, GridUnitType.Absolute)
			});

			// Row 50 is 40 * 2 = 80 units tall; the 5-unit top and bottom margins leave the button
			// 70 units of that height.
			b_yaz_boz_kaydet = new Button();
			b_yaz_boz_kaydet.Text = AppResource.caridetay_yazboz_kaydet;
			b_yaz_boz_kaydet.Margin = new Thickness(0, 5, 0, 5);

			// Needs Application.Current to be set and its Resources to contain a "buttonStyle"
			// entry; the as-cast leaves Style null if that entry is not a Style, and the button
			// then keeps its default look.
			b_yaz_boz_kaydet.Style = Xamarin.Forms.Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;

			// Full-width like the editor: column 0 with a span of 2.
			Grid.SetRow(b_yaz_boz_kaydet, row_no);
			Grid.SetColumn(b_yaz_boz_kaydet, 0);
			Grid.SetColumnSpan(b_yaz_boz_kaydet, 2);

			grid.Children.Add(b_yaz_boz_kaydet);

			// The button takes no stripe colour, yet the flag still flips, so evenrow is true
			// again when the settings rows start; removing this flip would invert the stripes of
			// the three settings rows.
			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;

			#endregion



			#region ayarlar

			//---------------------------------------------------------------
			//------------ ayarlar  label
			//---------------------------------------------------------------


			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = g_length_baslik
			});

			// Settings header on row 51, text from AppResource.genel_ayarlar, styled like the
			// other section headers.
			Label label_ayarlar = new Label()
			{
				Text = AppResource.genel_ayarlar,
				TextColor = color_white,

				BackgroundColor = color_black,

				VerticalOptions = LO_1,
				HorizontalOptions = LO_2,

				HorizontalTextAlignment = TA_baslik_1,
				VerticalTextAlignment = TA_baslik_2,
				FontSize = TA_FOnt_baslik
			};
			Grid.SetRow(label_ayarlar, row_no);
			Grid.SetColumn(label_ayarlar, 0);
			Grid.SetColumnSpan(label_ayarlar, TA_span);
			grid.Children.Add(label_ayarlar);
			// row_no becomes 52.
			row_no++;


			// Casting g_length.Value uses the implicit double-to-GridLength conversion, which
			// produces an absolute length, so this row is 40 units like the data rows built with
			// new GridLength.
			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = (GridLength)g_length.Value
			});

			// Row 52, genel_grup caption; evenrow true, so _light.
			string string_ayarlar_grup = AppResource.genel_grup + " : ";
			Label label_ayarlar_grup = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_ayarlar_grup,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_ayarlar_grup.TextColor = color_bilgi_aciklama_font_light;
				label_ayarlar_grup.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_ayarlar_grup.TextColor = color_bilgi_aciklama_font_dark;
				label_ayarlar_grup.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_ayarlar_grup, row_no);
			Grid.SetColumn(label_ayarlar_grup, 0);
			grid.Children.Add(label_ayarlar_grup);

			// Start-aligned value for row 52, stored in l_ayarlar_grup.
			l_ayarlar_grup = new Label();
			l_ayarlar_grup.Margin = label_bilgi_deger_padding;
			l_ayarlar_grup.HorizontalTextAlignment = TextAlignment.Start;
			l_ayarlar_grup.VerticalTextAlignment = TA_2_deger;
			l_ayarlar_grup.FontSize = TA_FOnt;
			l_ayarlar_grup.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_ayarlar_grup.TextColor = color_bilgi_deger_font_light;
				l_ayarlar_grup.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_ayarlar_grup.TextColor = color_bilgi_deger_font_dark;
				l_ayarlar_grup.BackgroundColor = color_bilgi_deger_back_dark;
			}
			// Settings cells carry a TapGestureRecognizer, like the account code and title cells.
			l_ayarlar_grup.GestureRecognizers.Add(new TapGestureRecognizer());
			Grid.SetRow(l_ayarlar_grup, row_no);
			Grid.SetColumn(l_ayarlar_grup, 1);
			grid.Children.Add(l_ayarlar_grup);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;




			// Row 53 height, again 40 units through the implicit conversion.
			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = (GridLength)g_length.Value
			});

			// Row 53, evrakgirisi_firma_no caption; evenrow false, so _dark.
			string string_ayarlar_firma_no = AppResource.evrakgirisi_firma_no + " : ";
			Label label_ayarlar_firma_no = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_ayarlar_firma_no,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_ayarlar_firma_no.TextColor = color_bilgi_aciklama_font_light;
				label_ayarlar_firma_no.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_ayarlar_firma_no.TextColor = color_bilgi_aciklama_font_dark;
				label_ayarlar_firma_no.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_ayarlar_firma_no, row_no);
			Grid.SetColumn(label_ayarlar_firma_no, 0);
			grid.Children.Add(label_ayarlar_firma_no);


			// Start-aligned value for row 53, stored in l_ayarlar_firma_no.
			l_ayarlar_firma_no = new Label();
			l_ayarlar_firma_no.Margin = label_bilgi_deger_padding;
			l_ayarlar_firma_no.HorizontalTextAlignment = TextAlignment.Start;
			l_ayarlar_firma_no.VerticalTextAlignment = TA_2_deger;
			l_ayarlar_firma_no.FontSize = TA_FOnt;
			l_ayarlar_firma_no.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_ayarlar_firma_no.TextColor = color_bilgi_deger_font_light;
				l_ayarlar_firma_no.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_ayarlar_firma_no.TextColor = color_bilgi_deger_font_dark;
				l_ayarlar_firma_no.BackgroundColor = color_bilgi_deger_back_dark;
			}
			// Fourth of the five value cells given a tap recognizer.
			l_ayarlar_firma_no.GestureRecognizers.Add(new TapGestureRecognizer());
			Grid.SetRow(l_ayarlar_firma_no, row_no);
			Grid.SetColumn(l_ayarlar_firma_no, 1);
			grid.Children.Add(l_ayarlar_firma_no);

			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;



			// Row 54, the last row of the grid; 55 RowDefinitions exist once it is added.
			grid.RowDefinitions.Add(new RowDefinition()
			{
				Height = (GridLength)g_length.Value
			});

			// Row 54, evrakgirisi_sorumluluk_merkezi caption; evenrow true, so _light.
			string string_ayarlar_sorumluluk_merkezi = AppResource.evrakgirisi_sorumluluk_merkezi + " : ";
			Label label_ayarlar_sorumluluk_merkezi = new Label()
			{
				InputTransparent = true,
				Margin = label_bilgi_aciklama_padding,
				Text = string_ayarlar_sorumluluk_merkezi,
				HorizontalTextAlignment = TA_1,
				VerticalTextAlignment = TA_2,
				FontSize = TA_FOnt,
				FontAttributes = font_att_1
			};

			if (evenrow == true)
			{
				label_ayarlar_sorumluluk_merkezi.TextColor = color_bilgi_aciklama_font_light;
				label_ayarlar_sorumluluk_merkezi.BackgroundColor = color_bilgi_aciklama_back_light;
			}
			else
			{
				label_ayarlar_sorumluluk_merkezi.TextColor = color_bilgi_aciklama_font_dark;
				label_ayarlar_sorumluluk_merkezi.BackgroundColor = color_bilgi_aciklama_back_dark;
			}

			Grid.SetRow(label_ayarlar_sorumluluk_merkezi, row_no);
			Grid.SetColumn(label_ayarlar_sorumluluk_merkezi, 0);
			grid.Children.Add(label_ayarlar_sorumluluk_merkezi);


			// Start-aligned value for row 54, stored in l_ayarlar_sorumluluk_merkezi.
			l_ayarlar_sorumluluk_merkezi = new Label();
			l_ayarlar_sorumluluk_merkezi.Margin = label_bilgi_deger_padding;
			l_ayarlar_sorumluluk_merkezi.HorizontalTextAlignment = TextAlignment.Start;
			l_ayarlar_sorumluluk_merkezi.VerticalTextAlignment = TA_2_deger;
			l_ayarlar_sorumluluk_merkezi.FontSize = TA_FOnt;
			l_ayarlar_sorumluluk_merkezi.FontAttributes = font_att_1_deger;

			if (evenrow == true)
			{
				l_ayarlar_sorumluluk_merkezi.TextColor = color_bilgi_deger_font_light;
				l_ayarlar_sorumluluk_merkezi.BackgroundColor = color_bilgi_deger_back_light;
			}
			else
			{
				l_ayarlar_sorumluluk_merkezi.TextColor = color_bilgi_deger_font_dark;
				l_ayarlar_sorumluluk_merkezi.BackgroundColor = color_bilgi_deger_back_dark;
			}
			// Last of the five tap recognizers.
			l_ayarlar_sorumluluk_merkezi.GestureRecognizers.Add(new TapGestureRecognizer());
			Grid.SetRow(l_ayarlar_sorumluluk_merkezi, row_no);
			Grid.SetColumn(l_ayarlar_sorumluluk_merkezi, 1);
			grid.Children.Add(l_ayarlar_sorumluluk_merkezi);

			// The final flip and increment leave evenrow false and row_no at 55, equal to the
			// number of RowDefinitions.
			if (evenrow == true) evenrow = false; else evenrow = true;
			row_no++;

			#endregion



            // Outer vertical stack with no padding, margin or spacing, filling and expanding both
            // ways, so the title and the scroll view touch and take the whole view.
            StackLayout mainSTL = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Spacing = 0,
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                Orientation = StackOrientation.Vertical
            };

            // The title sits outside the ScrollView, so it stays fixed at the top while the grid
            // scrolls underneath it; its text is AppResource.caridetay_ozet.
            Label l_baslik = new Label
            {
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),

                HorizontalTextAlignment = TextAlignment.Center,

                FontSize = 20,
                BackgroundColor = Color.FromRgb(180, 135, 90),
                TextColor = Color.FromRgb(240, 230, 220),
                FontAttributes = FontAttributes.Bold,
                Text = AppResource.caridetay_ozet
            };

            // add title label and scroll view to the stacklayout

            mainSTL.Children.Add(l_baslik);
            // Added after the title so it lies below it; the stack's children are drawn in
            // insertion order from top to bottom.
            mainSTL.Children.Add(scroll_all);

            // put the grid into the scroll view

            scroll_all.Content = grid;

            // show the stacklayout as the view content

            Content = mainSTL;
        }

    }
}
