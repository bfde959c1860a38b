/*
 * Builds and fills a two-column stock summary panel that sits inside a StokDetayi page, and lets
 * the user change the stock, customer, depot, company, price list or warehouse address from it.
 * The constructor keeps the owning page and the AbsoluteLayout used to host popups, then InitView
 * lays out the grid once: section headers, caption/value rows with alternating backgrounds, unit
 * rows only for non-empty unit names, and price-setting rows only when the
 * StokDetayiFiyatAyarlariGoster parameter is true. EkranGuncelle reads the page's current stock
 * and its selected codes, computes gross and net prices with and without VAT, and writes them with
 * the lookup names and the photo into the value labels, so InitView must have run first. Tapping a
 * value label checks a permission parameter and opens a selection popup; its handler writes the
 * choice back to the page and calls StokDetayGuncelle. The warehouse address flow instead saves
 * through a background task and reports back on the UI thread.
 */
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Depolar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.Firmalar;
using Fenvelia.Mikro.Barkodlar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Stoklar.StokAnaGruplari;
using Fenvelia.Mikro.Stoklar.StokReyonlari;
using Fenvelia.Mikro.Stoklar.StokAltGruplari;
using Fenvelia.Mikro.Stoklar.StokMarkalari;
using Fenvelia.Mikro.Stoklar.StokUreticileri;
using Fenvelia.Mikro.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

using Acr.UserDialogs;
using System.Globalization;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	/// <summary>
	/// A ContentView that stores no stock data of its own: every value it shows is read through
	/// _mainpage, and every selection is written back there. Its Content is replaced at the end of
	/// InitView.
	/// </summary>
	public class StokDetayiOzet : ContentView
	{
		/// <summary>
		/// Owning page. It supplies _stok and the selected _depono, _firmano, _fiyatlisteno and
		/// _carikodu, receives each new selection, and provides Popup, Popup_OnCancel, HataGoster
		/// and StokDetayGuncelle to the handlers here.
		/// </summary>
		private StokDetayi _mainpage;
		/// <summary>
		/// Layout passed to every selection popup constructor. Each OnItemSelected handler removes
		/// the popup from its Children again.
		/// </summary>
		private AbsoluteLayout _anayapi;

		/// <summary>
		/// Right-column value labels. InitView creates them and EkranGuncelle sets their Text.
		/// Calling EkranGuncelle before InitView would dereference null fields.
		/// </summary>
		private Label l_stok_kod;
		private Label l_stok_ismi;
		private Label l_stok_kisa_ismi;
		private Label l_stok_ana_grubu;
		private Label l_stok_alt_grubu;
		private Label l_stok_marka;
		private Label l_stok_uretici;
		private Label l_stok_reyon;
		private Label l_stok_ambar_adresi;
		/// <summary>
		/// The unit labels are created only when the matching sto_birimN_ad is non-empty, and
		/// EkranGuncelle writes them under the same test. The two checks must stay identical or a
		/// null label would be dereferenced.
		/// </summary>
		private Label l_birim1;
		private Label l_birim2;
		private Label l_birim3;
		private Label l_birim4;
		private Label l_brut_fiyat;
		private Label l_brut_fiyat_kdv_dahil;
		private Label l_net_fiyat;
		private Label l_net_fiyat_kdv_dahil;
		/// <summary>
		/// These four labels exist only when StokDetayiFiyatAyarlariGoster was true while InitView
		/// ran; otherwise they stay null. That is why EkranGuncelle tests each of them for null
		/// before writing.
		/// </summary>
		private Label l_cari_unvan;
		private Label l_fiyat_listesi;
		private Label l_firma_no;
		private Label l_depo;
		
		/// <summary>
		/// Image in the row under the photo header. EkranGuncelle sets its Source to a stock
		/// picture file or to the fallback image.
		/// </summary>
		private Image fotograf;
		
		/// <summary>
		/// InitView runs inside the constructor and reads the unit names from mainpage._stok, so
		/// the page's stock must already be loaded when this view is created.
		/// </summary>
		public StokDetayiOzet(StokDetayi mainpage, AbsoluteLayout anayapi)
		{
			_mainpage = mainpage;
			_anayapi = anayapi;
			InitView();
		}
		/// <summary>
		/// Lays out every row in order, header rows and caption/value pairs, tracking the next free
		/// grid row in row_say. Each row first appends a RowDefinition, then places its children at
		/// row_say, then increments row_say. Running it again would build a new grid and replace
		/// the label fields and Content.
		/// </summary>
		public void InitView()
		{
			// Only the grid scrolls. The title label added later sits above this scroll view in
			// the outer stack, so it stays in view.
			ScrollView anascrollView = new ScrollView();

			// The left column is a fixed 120 units for captions, and the right column takes all
			// remaining width through star sizing. No rows are defined up front; each section
			// appends its own.
			Grid anagrid = new Grid
			{
				ColumnSpacing = 0,
				RowSpacing = 1,
				Margin = new Thickness(0, 0, 0, 0),
				RowDefinitions = new RowDefinitionCollection { },
				ColumnDefinitions = new ColumnDefinitionCollection()
						{
							new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) },  //sol kolon
							new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },  //sağ kolon
						}
			};
			// Index of the next grid row. Every block appends exactly one RowDefinition and then
			// adds one, so the row count and this index stay equal, and skipped optional blocks
			// leave no gaps.
			int row_say = 0;
			// Stripe flag for caption/value rows. It flips after each data row but never after a
			// header row. When true, the row takes the "z" colour set. Example: the stock code row
			// starts false, the name row is true, the short name row false, and after the
			// warehouse address row it is true again.
			bool renkli = false;
			// Settings shared by every section header: a 25-unit row, centred text at size 16,
			// stretched to fill the cell.
			GridLength baslik_grid_row_width = new GridLength(25, GridUnitType.Absolute);
			Color baslik_grid_renk = Color.FromHex("#e2e2e2");
			Color baslik_grid_bgcolor = Color.FromHex("#4b2300");
			LayoutOptions baslik_grid_vertical_options = new LayoutOptions(LayoutAlignment.Fill, true);
			LayoutOptions baslik_grid_horizontal_options = new LayoutOptions(LayoutAlignment.Fill, true);
			TextAlignment baslik_grid_horizontalTextAlignment = TextAlignment.Center;
			TextAlignment baslik_grid_verticalTextAlignment = TextAlignment.Center;
			double baslik_grid_fontsize = 16;
			// Headers and the photo span both columns, so they use the whole width instead of
			// sitting in the 120-unit caption column.
			int baslik_grid_column_span = 2;
			//-------------------------------------------------------------
			GridLength grid_row_width = new GridLength(50, GridUnitType.Absolute);

			// Captions are right-aligned, so their text ends next to the value column. They are
			// italic at size 14.
			TextAlignment sol_label_horizontalTextAlignment = TextAlignment.End;
			TextAlignment sol_label_verticalTextAlignment = TextAlignment.Center;
			double sol_label_fontsize = 14;
			Thickness sol_label_margin = new Thickness(0, 0, 0, 0);
			FontAttributes sol_label_fontattributes = FontAttributes.Italic;
			Color sol_label_textcolor = Color.FromHex("#101010");
			Color sol_label_backcolor = Color.FromHex("#F0F0F0");
			// The "z" variants are used when renkli is true. The text colours of the two sets are
			// identical, so the stripes differ only in background.
			Color sol_label_textcolorz = Color.FromHex("#101010");
			Color sol_label_backcolorz = Color.FromHex("#E9E9E9");


			// Values are left-aligned and bold. They carry the same two background variants as the
			// captions, so both halves of a row share one stripe.
			TextAlignment sag_label_horizontalTextAlignment = TextAlignment.Start;
			TextAlignment sag_label_verticalTextAlignment = TextAlignment.Center;
			double sag_label_fontsize = 14;
			Thickness sag_label_margin = new Thickness(0, 0, 0, 0);
			FontAttributes sag_label_fontattributes = FontAttributes.Bold;
			Color sag_label_textcolor = Color.FromHex("#005d8d");
			Color sag_label_backcolor = Color.FromHex("#F0F0F0");
			Color sag_label_textcolorz = Color.FromHex("#005d8d");
			Color sag_label_backcolorz = Color.FromHex("#E9E9E9");


			//-------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = baslik_grid_row_width });
			// Photo section header in grid row 0. It never depends on data, so the image always
			// lands in row 1.
			Label grid_label_0_1 = new Label()
			{
				Text = AppResource.genel_fotograf ,
				TextColor = baslik_grid_renk,
				BackgroundColor = baslik_grid_bgcolor,
				VerticalOptions = baslik_grid_vertical_options,
				HorizontalOptions = baslik_grid_horizontal_options,
				HorizontalTextAlignment = baslik_grid_horizontalTextAlignment,
				VerticalTextAlignment = baslik_grid_verticalTextAlignment,
				FontSize = baslik_grid_fontsize,
			};
			Grid.SetRow(grid_label_0_1, row_say);
			Grid.SetColumn(grid_label_0_1, 0);
			Grid.SetColumnSpan(grid_label_0_1, baslik_grid_column_span);
			anagrid.Children.Add(grid_label_0_1);
			row_say = row_say + 1;
			//--------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
			// The image requests a 200-unit height and uses AspectFit, so the picture scales to
			// fit inside without cropping. Its row is Auto-sized, so the row follows the image.
			fotograf = new Image()
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = 200,
				Aspect = Aspect.AspectFit
			};
			TapGestureRecognizer foto_tgr = new TapGestureRecognizer();
			foto_tgr.Tapped += Fotograf_Tapped;

			fotograf.GestureRecognizers.Add(foto_tgr);

			Grid.SetRow(fotograf, row_say);
			Grid.SetColumn(fotograf, 0);
			Grid.SetColumnSpan(fotograf, baslik_grid_column_span);
			anagrid.Children.Add(fotograf);
			row_say = row_say + 1;
			//-------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = baslik_grid_row_width });
			// General information header, followed by nine caption/value rows that are always
			// present.
			Label grid_label_0_3 = new Label()
			{
				Text = AppResource.genel_genel_bilgiler,
				TextColor = baslik_grid_renk,
				BackgroundColor = baslik_grid_bgcolor,
				VerticalOptions = baslik_grid_vertical_options,
				HorizontalOptions = baslik_grid_horizontal_options,
				HorizontalTextAlignment = baslik_grid_horizontalTextAlignment,
				VerticalTextAlignment = baslik_grid_verticalTextAlignment,
				FontSize = baslik_grid_fontsize,
			};
			Grid.SetRow(grid_label_0_3, row_say);
			Grid.SetColumn(grid_label_0_3, 0);
			Grid.SetColumnSpan(grid_label_0_3, baslik_grid_column_span);
			anagrid.Children.Add(grid_label_0_3);
			row_say = row_say + 1;
			//------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			// The caption is InputTransparent, so it takes no touches. In each row only the value
			// label in the right column carries a tap recognizer.
			Label grid_label_1_1 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.stok_kodu + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			// Colours are chosen from the current stripe state before the flag flips at the end of
			// the row, so caption and value in one row always match.
			if (renkli)
			{
				grid_label_1_1.TextColor = sol_label_textcolorz;
				grid_label_1_1.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_1_1.TextColor = sol_label_textcolor;
				grid_label_1_1.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_1_1, row_say);
			Grid.SetColumn(grid_label_1_1, 0);
			anagrid.Children.Add(grid_label_1_1);

			// Value label for the stock code. It stays empty until EkranGuncelle copies sto_kod
			// into it.
			l_stok_kod = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_stok_kod.TextColor = sag_label_textcolorz;
				l_stok_kod.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_stok_kod.TextColor = sag_label_textcolor;
				l_stok_kod.BackgroundColor = sag_label_backcolor;
			}
			// Tapping the code opens the stock picker. Choosing another stock there reloads the
			// whole page through StokDetayGuncelle.
			TapGestureRecognizer stok_kodu_tgr = new TapGestureRecognizer();
			stok_kodu_tgr.Tapped += Stok_kod_Tapped;

			l_stok_kod.GestureRecognizers.Add(stok_kodu_tgr);

			Grid.SetRow(l_stok_kod, row_say);
			Grid.SetColumn(l_stok_kod, 1);
			anagrid.Children.Add(l_stok_kod);
			// The flag flips here, after both labels of the row exist, so the next row gets the
			// other background.
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//--------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_2_1 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.stok_ismi + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			if (renkli)
			{
				grid_label_2_1.TextColor = sol_label_textcolorz;
				grid_label_2_1.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_2_1.TextColor = sol_label_textcolor;
				grid_label_2_1.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_2_1, row_say);
			Grid.SetColumn(grid_label_2_1, 0);
			anagrid.Children.Add(grid_label_2_1);

			l_stok_ismi = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_stok_ismi.TextColor = sag_label_textcolorz;
				l_stok_ismi.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_stok_ismi.TextColor = sag_label_textcolor;
				l_stok_ismi.BackgroundColor = sag_label_backcolor;
			}
			// The name label is wired to the same handler as the code label, so tapping either one
			// opens the same stock picker.
			TapGestureRecognizer stok_ismi_tgr = new TapGestureRecognizer();
			stok_ismi_tgr.Tapped += Stok_kod_Tapped;

			l_stok_ismi.GestureRecognizers.Add(stok_ismi_tgr);

			Grid.SetRow(l_stok_ismi, row_say);
			Grid.SetColumn(l_stok_ismi, 1);
			anagrid.Children.Add(l_stok_ismi);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//--------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_2_1_1 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.stok_kisa_ismi + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			if (renkli)
			{
				grid_label_2_1_1.TextColor = sol_label_textcolorz;
				grid_label_2_1_1.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_2_1_1.TextColor = sol_label_textcolor;
				grid_label_2_1_1.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_2_1_1, row_say);
			Grid.SetColumn(grid_label_2_1_1, 0);
			anagrid.Children.Add(grid_label_2_1_1);

			// The short-name value has no tap recognizer; it only displays sto_kisa_ismi.
			l_stok_kisa_ismi = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_stok_kisa_ismi.TextColor = sag_label_textcolorz;
				l_stok_kisa_ismi.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_stok_kisa_ismi.TextColor = sag_label_textcolor;
				l_stok_kisa_ismi.BackgroundColor = sag_label_backcolor;
			}
			Grid.SetRow(l_stok_kisa_ismi, row_say);
			Grid.SetColumn(l_stok_kisa_ismi, 1);
			anagrid.Children.Add(l_stok_kisa_ismi);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//--------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_3_1 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.stok_ana_grubu + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			if (renkli)
			{
				grid_label_3_1.TextColor = sol_label_textcolorz;
				grid_label_3_1.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_3_1.TextColor = sol_label_textcolor;
				grid_label_3_1.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_3_1, row_say);
			Grid.SetColumn(grid_label_3_1, 0);
			anagrid.Children.Add(grid_label_3_1);

			// The group, subgroup, brand, producer and aisle values are read-only. EkranGuncelle
			// fills them with names looked up from the stock's codes, not with the codes
			// themselves.
			l_stok_ana_grubu = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_stok_ana_grubu.TextColor = sag_label_textcolorz;
				l_stok_ana_grubu.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_stok_ana_grubu.TextColor = sag_label_textcolor;
				l_stok_ana_grubu.BackgroundColor = sag_label_backcolor;
			}
			Grid.SetRow(l_stok_ana_grubu, row_say);
			Grid.SetColumn(l_stok_ana_grubu, 1);
			anagrid.Children.Add(l_stok_ana_grubu);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//--------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_4_1 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.stok_alt_grubu + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			if (renkli)
			{
				grid_label_4_1.TextColor = sol_label_textcolorz;
				grid_label_4_1.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_4_1.TextColor = sol_label_textcolor;
				grid_label_4_1.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_4_1, row_say);
			Grid.SetColumn(grid_label_4_1, 0);
			anagrid.Children.Add(grid_label_4_1);

			l_stok_alt_grubu = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_stok_alt_grubu.TextColor = sag_label_textcolorz;
				l_stok_alt_grubu.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_stok_alt_grubu.TextColor = sag_label_textcolor;
				l_stok_alt_grubu.BackgroundColor = sag_label_backcolor;
			}
			Grid.SetRow(l_stok_alt_grubu, row_say);
			Grid.SetColumn(l_stok_alt_grubu, 1);
			anagrid.Children.Add(l_stok_alt_grubu);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//--------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_5_1 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.stok_marka + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			if (renkli)
			{
				grid_label_5_1.TextColor = sol_label_textcolorz;
				grid_label_5_1.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_5_1.TextColor = sol_label_textcolor;
				grid_label_5_1.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_5_1, row_say);
			Grid.SetColumn(grid_label_5_1, 0);
			anagrid.Children.Add(grid_label_5_1);

			l_stok_marka = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_stok_marka.TextColor = sag_label_textcolorz;
				l_stok_marka.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_stok_marka.TextColor = sag_label_textcolor;
				l_stok_marka.BackgroundColor = sag_label_backcolor;
			}
			Grid.SetRow(l_stok_marka, row_say);
			Grid.SetColumn(l_stok_marka, 1);
			anagrid.Children.Add(l_stok_marka);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//--------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_6_1 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.stok_uretici + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
		};
			if (renkli)
			{
				grid_label_6_1.TextColor = sol_label_textcolorz;
				grid_label_6_1.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_6_1.TextColor = sol_label_textcolor;
				grid_label_6_1.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_6_1, row_say);
			Grid.SetColumn(grid_label_6_1, 0);
			anagrid.Children.Add(grid_label_6_1);

			l_stok_uretici = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_stok_uretici.TextColor = sag_label_textcolorz;
				l_stok_uretici.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_stok_uretici.TextColor = sag_label_textcolor;
				l_stok_uretici.BackgroundColor = sag_label_backcolor;
			}
			Grid.SetRow(l_stok_uretici, row_say);
			Grid.SetColumn(l_stok_uretici, 1);
			anagrid.Children.Add(l_stok_uretici);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//--------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_7_1 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.stok_reyon + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			if (renkli)
			{
				grid_label_7_1.TextColor = sol_label_textcolorz;
				grid_label_7_1.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_7_1.TextColor = sol_label_textcolor;
				grid_label_7_1.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_7_1, row_say);
			Grid.SetColumn(grid_label_7_1, 0);
			anagrid.Children.Add(grid_label_7_1);

			// The aisle row is placed before the warehouse address row even though the warehouse
			// address label field is declared before the aisle field; grid order follows this
			// code, not field order.
			l_stok_reyon = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_stok_reyon.TextColor = sag_label_textcolorz;
				l_stok_reyon.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_stok_reyon.TextColor = sag_label_textcolor;
				l_stok_reyon.BackgroundColor = sag_label_backcolor;
			}
			Grid.SetRow(l_stok_reyon, row_say);
			Grid.SetColumn(l_stok_reyon, 1);
			anagrid.Children.Add(l_stok_reyon);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//--------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_8_1 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.stokdetay_ambar_adresi + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			if (renkli)
			{
				grid_label_8_1.TextColor = sol_label_textcolorz;
				grid_label_8_1.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_8_1.TextColor = sol_label_textcolor;
				grid_label_8_1.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_8_1, row_say);
			Grid.SetColumn(grid_label_8_1, 0);
			anagrid.Children.Add(grid_label_8_1);

			// The warehouse address value shows the raw sto_yer_kod string, which may hold several
			// addresses joined by commas after a multi-select save.
			l_stok_ambar_adresi = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_stok_ambar_adresi.TextColor = sag_label_textcolorz;
				l_stok_ambar_adresi.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_stok_ambar_adresi.TextColor = sag_label_textcolor;
				l_stok_ambar_adresi.BackgroundColor = sag_label_backcolor;
			}
			// Tapping opens a multi-select list of addresses. The permission check happens in the
			// handler, so the recognizer is attached for every user.
			TapGestureRecognizer ambar_tgr = new TapGestureRecognizer();
			ambar_tgr.Tapped += Ambar_adresi_Tapped;

			l_stok_ambar_adresi.GestureRecognizers.Add(ambar_tgr);

			Grid.SetRow(l_stok_ambar_adresi, row_say);
			Grid.SetColumn(l_stok_ambar_adresi, 1);
			anagrid.Children.Add(l_stok_ambar_adresi);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//-----------------------------------------------------------------
			if (_mainpage._stok.sto_birim1_ad != "" || _mainpage._stok.sto_birim2_ad != "" || _mainpage._stok.sto_birim3_ad != "" || _mainpage._stok.sto_birim4_ad != "")
			{
				anagrid.RowDefinitions.Add(new RowDefinition() { Height = baslik_grid_row_width });
				Label grid_label_0_11 = new Label()
				{
					Text = AppResource.stok_birimler  ,
					TextColor = baslik_grid_renk,
					BackgroundColor = baslik_grid_bgcolor,
					VerticalOptions = baslik_grid_vertical_options,
					HorizontalOptions = baslik_grid_horizontal_options,
					HorizontalTextAlignment = baslik_grid_horizontalTextAlignment,
					VerticalTextAlignment = baslik_grid_verticalTextAlignment,
					FontSize = baslik_grid_fontsize,
				};
				Grid.SetRow(grid_label_0_11, row_say);
				Grid.SetColumn(grid_label_0_11, 0);
				Grid.SetColumnSpan(grid_label_0_11, baslik_grid_column_span);
				anagrid.Children.Add(grid_label_0_11);
				row_say = row_say + 1;
			}
			//------------------------------------------------
			if (_mainpage._stok.sto_birim1_ad != "")
			{
				anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
				Label grid_label_1_12 = new Label
				{
					InputTransparent = true,
					Margin = sol_label_margin,
					Text = AppResource.stok_birim1 + " : ",
					HorizontalTextAlignment = sol_label_horizontalTextAlignment,
					VerticalTextAlignment = sol_label_verticalTextAlignment,
					FontSize = sol_label_fontsize,
					FontAttributes = sol_label_fontattributes,
				};
				if (renkli)
				{
					grid_label_1_12.TextColor = sol_label_textcolorz;
					grid_label_1_12.BackgroundColor = sol_label_backcolorz;
				}
				else
				{
					grid_label_1_12.TextColor = sol_label_textcolor;
					grid_label_1_12.BackgroundColor = sol_label_backcolor;
				}
				Grid.SetRow(grid_label_1_12, row_say);
				Grid.SetColumn(grid_label_1_12, 0);
				anagrid.Children.Add(grid_label_1_12);

				// l_birim1 stays null when sto_birim1_ad is empty, and EkranGuncelle skips it
				// under the same condition.
				l_birim1 = new Label
				{
					Margin = sag_label_margin,
					HorizontalTextAlignment = sag_label_horizontalTextAlignment,
					VerticalTextAlignment = sag_label_verticalTextAlignment,
					FontSize = sag_label_fontsize,
					FontAttributes = sag_label_fontattributes,
				};
				if (renkli)
				{
					l_birim1.TextColor = sag_label_textcolorz;
					l_birim1.BackgroundColor = sag_label_backcolorz;
				}
				else
				{
					l_birim1.TextColor = sag_label_textcolor;
					l_birim1.BackgroundColor = sag_label_backcolor;
				}
				Grid.SetRow(l_birim1, row_say);
				Grid.SetColumn(l_birim1, 1);
				anagrid.Children.Add(l_birim1);
				if (renkli)
				{
					renkli = false;
				}
				else
				{
					renkli = true;
				}
				row_say = row_say + 1;
			}
			//--------------------------------------------------------------
			if (_mainpage._stok.sto_birim2_ad != "")
			{
				anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
				Label grid_label_2_12 = new Label
				{
					InputTransparent = true,
					Margin = sol_label_margin,
					Text = AppResource.stok_birim2 + " : ",
					HorizontalTextAlignment = sol_label_horizontalTextAlignment,
					VerticalTextAlignment = sol_label_verticalTextAlignment,
					FontSize = sol_label_fontsize,
					FontAttributes = sol_label_fontattributes,
				};
				if (renkli)
				{
					grid_label_2_12.TextColor = sol_label_textcolorz;
					grid_label_2_12.BackgroundColor = sol_label_backcolorz;
				}
				else
				{
					grid_label_2_12.TextColor = sol_label_textcolor;
					grid_label_2_12.BackgroundColor = sol_label_backcolor;
				}
				Grid.SetRow(grid_label_2_12, row_say);
				Grid.SetColumn(grid_label_2_12, 0);
				anagrid.Children.Add(grid_label_2_12);

				l_birim2 = new Label
				{
					Margin = sag_label_margin,
					HorizontalTextAlignment = sag_label_horizontalTextAlignment,
					VerticalTextAlignment = sag_label_verticalTextAlignment,
					FontSize = sag_label_fontsize,
					FontAttributes = sag_label_fontattributes,
				};
				if (renkli)
				{
					l_birim2.TextColor = sag_label_textcolorz;
					l_birim2.BackgroundColor = sag_label_backcolorz;
				}
				else
				{
					l_birim2.TextColor = sag_label_textcolor;
					l_birim2.BackgroundColor = sag_label_backcolor;
				}
				Grid.SetRow(l_birim2, row_say);
				Grid.SetColumn(l_birim2, 1);
				anagrid.Children.Add(l_birim2);
				if (renkli)
				{
					renkli = false;
				}
				else
				{
					renkli = true;
				}
				row_say = row_say + 1;
			};
			//--------------------------------------------------------------
			if (_mainpage._stok.sto_birim3_ad != "")
			{
				anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
				Label grid_label_3_12 = new Label
				{
					InputTransparent = true,
					Margin = sol_label_margin,
					Text = AppResource.stok_birim3 + " : ",
					HorizontalTextAlignment = sol_label_horizontalTextAlignment,
					VerticalTextAlignment = sol_label_verticalTextAlignment,
					FontSize = sol_label_fontsize,
					FontAttributes = sol_label_fontattributes,
				};
				if (renkli)
				{
					grid_label_3_12.TextColor = sol_label_textcolorz;
					grid_label_3_12.BackgroundColor = sol_label_backcolorz;
				}
				else
				{
					grid_label_3_12.TextColor = sol_label_textcolor;
					grid_label_3_12.BackgroundColor = sol_label_backcolor;
				}
				Grid.SetRow(grid_label_3_12, row_say);
				Grid.SetColumn(grid_label_3_12, 0);
				anagrid.Children.Add(grid_label_3_12);

				l_birim3 = new Label
				{
					Margin = sag_label_margin,
					HorizontalTextAlignment = sag_label_horizontalTextAlignment,
					VerticalTextAlignment = sag_label_verticalTextAlignment,
					FontSize = sag_label_fontsize,
					FontAttributes = sag_label_fontattributes,
				};
				if (renkli)
				{
					l_birim3.TextColor = sag_label_textcolorz;
					l_birim3.BackgroundColor = sag_label_backcolorz;
				}
				else
				{
					l_birim3.TextColor = sag_label_textcolor;
					l_birim3.BackgroundColor = sag_label_backcolor;
				}
				Grid.SetRow(l_birim3, row_say);
				Grid.SetColumn(l_birim3, 1);
				anagrid.Children.Add(l_birim3);
				if (renkli)
				{
					renkli = false;
				}
				else
				{
					renkli = true;
				}
				row_say = row_say + 1;
			};
			//--------------------------------------------------------------
			if (_mainpage._stok.sto_birim4_ad != "")
			{
				anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
				Label grid_label_4_12 = new Label
				{
					InputTransparent = true,
					Margin = sol_label_margin,
					Text = AppResource.stok_birim4 + " : ",
					HorizontalTextAlignment = sol_label_horizontalTextAlignment,
					VerticalTextAlignment = sol_label_verticalTextAlignment,
					FontSize = sol_label_fontsize,
					FontAttributes = sol_label_fontattributes,
				};
				if (renkli)
				{
					grid_label_4_12.TextColor = sol_label_textcolorz;
					grid_label_4_12.BackgroundColor = sol_label_backcolorz;
				}
				else
				{
					grid_label_4_12.TextColor = sol_label_textcolor;
					grid_label_4_12.BackgroundColor = sol_label_backcolor;
				}
				Grid.SetRow(grid_label_4_12, row_say);
				Grid.SetColumn(grid_label_4_12, 0);
				anagrid.Children.Add(grid_label_4_12);

				l_birim4 = new Label
				{
					Margin = sag_label_margin,
					HorizontalTextAlignment = sag_label_horizontalTextAlignment,
					VerticalTextAlignment = sag_label_verticalTextAlignment,
					FontSize = sag_label_fontsize,
					FontAttributes = sag_label_fontattributes,
				};
				if (renkli)
				{
					l_birim4.TextColor = sag_label_textcolorz;
					l_birim4.BackgroundColor = sag_label_backcolorz;
				}
				else
				{
					l_birim4.TextColor = sag_label_textcolor;
					l_birim4.BackgroundColor = sag_label_backcolor;
				}
				Grid.SetRow(l_birim4, row_say);
				Grid.SetColumn(l_birim4, 1);
				anagrid.Children.Add(l_birim4);
				if (renkli)
				{
					renkli = false;
				}
				else
				{
					renkli = true;
				}
				row_say = row_say + 1;
			};
			//-----------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = baslik_grid_row_width });
			Label grid_label_0_2 = new Label()
			{
				Text = AppResource.stokdetay_finansal_bilgiler,
				TextColor = baslik_grid_renk,
				BackgroundColor = baslik_grid_bgcolor,
				VerticalOptions = baslik_grid_vertical_options,
				HorizontalOptions = baslik_grid_horizontal_options,
				HorizontalTextAlignment = baslik_grid_horizontalTextAlignment,
				VerticalTextAlignment = baslik_grid_verticalTextAlignment,
				FontSize = baslik_grid_fontsize,
			};
			Grid.SetRow(grid_label_0_2, row_say);
			Grid.SetColumn(grid_label_0_2, 0);
			Grid.SetColumnSpan(grid_label_0_2, baslik_grid_column_span);
			anagrid.Children.Add(grid_label_0_2);
			row_say = row_say + 1;
			//-----------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_4_2 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.genel_brut_fiyat + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			if (renkli)
			{
				grid_label_4_2.TextColor = sol_label_textcolorz;
				grid_label_4_2.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_4_2.TextColor = sol_label_textcolor;
				grid_label_4_2.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_4_2, row_say);
			Grid.SetColumn(grid_label_4_2, 0);
			anagrid.Children.Add(grid_label_4_2);

			l_brut_fiyat = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_brut_fiyat.TextColor = sag_label_textcolorz;
				l_brut_fiyat.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_brut_fiyat.TextColor = sag_label_textcolor;
				l_brut_fiyat.BackgroundColor = sag_label_backcolor;
			}
			Grid.SetRow(l_brut_fiyat, row_say);
			Grid.SetColumn(l_brut_fiyat, 1);
			anagrid.Children.Add(l_brut_fiyat);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//-----------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_5_2 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.genel_brut_fiyat + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			if (renkli)
			{
				grid_label_5_2.TextColor = sol_label_textcolorz;
				grid_label_5_2.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_5_2.TextColor = sol_label_textcolor;
				grid_label_5_2.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_5_2, row_say);
			Grid.SetColumn(grid_label_5_2, 0);
			anagrid.Children.Add(grid_label_5_2);

			l_brut_fiyat_kdv_dahil = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_brut_fiyat_kdv_dahil.TextColor = sag_label_textcolorz;
				l_brut_fiyat_kdv_dahil.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_brut_fiyat_kdv_dahil.TextColor = sag_label_textcolor;
				l_brut_fiyat_kdv_dahil.BackgroundColor = sag_label_backcolor;
			}
			Grid.SetRow(l_brut_fiyat_kdv_dahil, row_say);
			Grid.SetColumn(l_brut_fiyat_kdv_dahil, 1);
			anagrid.Children.Add(l_brut_fiyat_kdv_dahil);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//-------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_6_2 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.genel_net_fiyat + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			if (renkli)
			{
				grid_label_6_2.TextColor = sol_label_textcolorz;
				grid_label_6_2.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_6_2.TextColor = sol_label_textcolor;
				grid_label_6_2.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_6_2, row_say);
			Grid.SetColumn(grid_label_6_2, 0);
			anagrid.Children.Add(grid_label_6_2);

			l_net_fiyat = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_net_fiyat.TextColor = sag_label_textcolorz;
				l_net_fiyat.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_net_fiyat.TextColor = sag_label_textcolor;
				l_net_fiyat.BackgroundColor = sag_label_backcolor;
			}
			Grid.SetRow(l_net_fiyat, row_say);
			Grid.SetColumn(l_net_fiyat, 1);
			anagrid.Children.Add(l_net_fiyat);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//----------------------------------------------------------------
			anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
			Label grid_label_7_2 = new Label
			{
				InputTransparent = true,
				Margin = sol_label_margin,
				Text = AppResource.genel_net_fiyat + " : ",
				HorizontalTextAlignment = sol_label_horizontalTextAlignment,
				VerticalTextAlignment = sol_label_verticalTextAlignment,
				FontSize = sol_label_fontsize,
				FontAttributes = sol_label_fontattributes,
			};
			if (renkli)
			{
				grid_label_7_2.TextColor = sol_label_textcolorz;
				grid_label_7_2.BackgroundColor = sol_label_backcolorz;
			}
			else
			{
				grid_label_7_2.TextColor = sol_label_textcolor;
				grid_label_7_2.BackgroundColor = sol_label_backcolor;
			}
			Grid.SetRow(grid_label_7_2, row_say);
			Grid.SetColumn(grid_label_7_2, 0);
			anagrid.Children.Add(grid_label_7_2);

			l_net_fiyat_kdv_dahil = new Label
			{
				Margin = sag_label_margin,
				HorizontalTextAlignment = sag_label_horizontalTextAlignment,
				VerticalTextAlignment = sag_label_verticalTextAlignment,
				FontSize = sag_label_fontsize,
				FontAttributes = sag_label_fontattributes,
			};
			if (renkli)
			{
				l_net_fiyat_kdv_dahil.TextColor = sag_label_textcolorz;
				l_net_fiyat_kdv_dahil.BackgroundColor = sag_label_backcolorz;
			}
			else
			{
				l_net_fiyat_kdv_dahil.TextColor = sag_label_textcolor;
				l_net_fiyat_kdv_dahil.BackgroundColor = sag_label_backcolor;
			}
			Grid.SetRow(l_net_fiyat_kdv_dahil, row_say);
			Grid.SetColumn(l_net_fiyat_kdv_dahil, 1);
			anagrid.Children.Add(l_net_fiyat_kdv_dahil);
			if (renkli)
			{
				renkli = false;
			}
			else
			{
				renkli = true;
			}
			row_say = row_say + 1;
			//---------------------------------------------------------------
			if (AppBase.KullaniciParametreleri._GetParametre("StokDetayiFiyatAyarlariGoster")._GetBoolean)
			{
				anagrid.RowDefinitions.Add(new RowDefinition() { Height = baslik_grid_row_width });
				Label grid_label_0_21 = new Label()
				{
					Text = AppResource.stokdetay_fiyat_ayarlari ,
					TextColor = baslik_grid_renk,
					BackgroundColor = baslik_grid_bgcolor,
					VerticalOptions = baslik_grid_vertical_options,
					HorizontalOptions = baslik_grid_horizontal_options,
					HorizontalTextAlignment = baslik_grid_horizontalTextAlignment,
					VerticalTextAlignment = baslik_grid_verticalTextAlignment,
					FontSize = baslik_grid_fontsize,
				};
				Grid.SetRow(grid_label_0_21, row_say);
				Grid.SetColumn(grid_label_0_21, 0);
				Grid.SetColumnSpan(grid_label_0_21, baslik_grid_column_span);
				anagrid.Children.Add(grid_label_0_21);
				row_say = row_say + 1;
			}

			// Customer title row. The customer here comes from the page's _carikodu and is what
			// EkranGuncelle passes into the price lookup.
			if (AppBase.KullaniciParametreleri._GetParametre("StokDetayiFiyatAyarlariGoster")._GetBoolean)
			{
				//---------------------------------------------------------------
				anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
				Label grid_label_8_27 = new Label
				{
					InputTransparent = true,
					Margin = sol_label_margin,
					Text = AppResource.evrakgirisi_cari_unvani + " : ",
					HorizontalTextAlignment = sol_label_horizontalTextAlignment,
					VerticalTextAlignment = sol_label_verticalTextAlignment,
					FontSize = sol_label_fontsize,
					FontAttributes = sol_label_fontattributes,
				};
				if (renkli)
				{
					grid_label_8_27.TextColor = sol_label_textcolorz;
					grid_label_8_27.BackgroundColor = sol_label_backcolorz;
				}
				else
				{
					grid_label_8_27.TextColor = sol_label_textcolor;
					grid_label_8_27.BackgroundColor = sol_label_backcolor;
				}
				Grid.SetRow(grid_label_8_27, row_say);
				Grid.SetColumn(grid_label_8_27, 0);
				anagrid.Children.Add(grid_label_8_27);

				l_cari_unvan = new Label
				{
					Margin = sag_label_margin,
					HorizontalTextAlignment = sag_label_horizontalTextAlignment,
					VerticalTextAlignment = sag_label_verticalTextAlignment,
					FontSize = sag_label_fontsize,
					FontAttributes = sag_label_fontattributes,
				};
				if (renkli)
				{
					l_cari_unvan.TextColor = sag_label_textcolorz;
					l_cari_unvan.BackgroundColor = sag_label_backcolorz;
				}
				else
				{
					l_cari_unvan.TextColor = sag_label_textcolor;
					l_cari_unvan.BackgroundColor = sag_label_backcolor;
				}
				// Tapping the customer title opens the customer picker through Cari_unvan_Tapped,
				// which checks the HakDegistirebilmeCari parameter first.
				TapGestureRecognizer cariunvan_tgr = new TapGestureRecognizer();
				cariunvan_tgr.Tapped += Cari_unvan_Tapped;
				l_cari_unvan.GestureRecognizers.Add(cariunvan_tgr);

				Grid.SetRow(l_cari_unvan, row_say);
				Grid.SetColumn(l_cari_unvan, 1);
				anagrid.Children.Add(l_cari_unvan);
				if (renkli)
				{
					renkli = false;
				}
				else
				{
					renkli = true;
				}
				row_say = row_say + 1;
			}
			//--------------------------------------------------------------
			if (AppBase.KullaniciParametreleri._GetParametre("StokDetayiFiyatAyarlariGoster")._GetBoolean)
			{
				anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
				Label grid_label_8_23 = new Label
				{
					InputTransparent = true,
					Margin = sol_label_margin,
					Text = AppResource.evrakgirisi_fiyat_listesi + " : ",
					HorizontalTextAlignment = sol_label_horizontalTextAlignment,
					VerticalTextAlignment = sol_label_verticalTextAlignment,
					FontSize = sol_label_fontsize,
					FontAttributes = sol_label_fontattributes,
				};
				if (renkli)
				{
					grid_label_8_23.TextColor = sol_label_textcolorz;
					grid_label_8_23.BackgroundColor = sol_label_backcolorz;
				}
				else
				{
					grid_label_8_23.TextColor = sol_label_textcolor;
					grid_label_8_23.BackgroundColor = sol_label_backcolor;
				}
				Grid.SetRow(grid_label_8_23, row_say);
				Grid.SetColumn(grid_label_8_23, 0);
				anagrid.Children.Add(grid_label_8_23);

				l_fiyat_listesi = new Label
				{
					Margin = sag_label_margin,
					HorizontalTextAlignment = sag_label_horizontalTextAlignment,
					VerticalTextAlignment = sag_label_verticalTextAlignment,
					FontSize = sag_label_fontsize,
					FontAttributes = sag_label_fontattributes,
				};
				if (renkli)
				{
					l_fiyat_listesi.TextColor = sag_label_textcolorz;
					l_fiyat_listesi.BackgroundColor = sag_label_backcolorz;
				}
				else
				{
					l_fiyat_listesi.TextColor = sag_label_textcolor;
					l_fiyat_listesi.BackgroundColor = sag_label_backcolor;
				}
				TapGestureRecognizer fiyat_listesi_tgr = new TapGestureRecognizer();
				fiyat_listesi_tgr.Tapped += Fiyat_listesi_Tapped;

				l_fiyat_listesi.GestureRecognizers.Add(fiyat_listesi_tgr);

				Grid.SetRow(l_fiyat_listesi, row_say);
				Grid.SetColumn(l_fiyat_listesi, 1);
				anagrid.Children.Add(l_fiyat_listesi);
				if (renkli)
				{
					renkli = false;
				}
				else
				{
					renkli = true;
				}
				row_say = row_say + 1;
			}
			//--------------------------------------------------------------
			if (AppBase.KullaniciParametreleri._GetParametre("StokDetayiFiyatAyarlariGoster")._GetBoolean)
			{
				anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
				Label grid_label_8_2 = new Label
				{
					InputTransparent = true,
					Margin = sol_label_margin,
					Text = AppResource.evrakgirisi_firma_no + " : ",
					HorizontalTextAlignment = sol_label_horizontalTextAlignment,
					VerticalTextAlignment = sol_label_verticalTextAlignment,
					FontSize = sol_label_fontsize,
					FontAttributes = sol_label_fontattributes,
				};
				if (renkli)
				{
					grid_label_8_2.TextColor = sol_label_textcolorz;
					grid_label_8_2.BackgroundColor = sol_label_backcolorz;
				}
				else
				{
					grid_label_8_2.TextColor = sol_label_textcolor;
					grid_label_8_2.BackgroundColor = sol_label_backcolor;
				}
				Grid.SetRow(grid_label_8_2, row_say);
				Grid.SetColumn(grid_label_8_2, 0);
				anagrid.Children.Add(grid_label_8_2);

				l_firma_no = new Label
				{
					Margin = sag_label_margin,
					HorizontalTextAlignment = sag_label_horizontalTextAlignment,
					VerticalTextAlignment = sag_label_verticalTextAlignment,
					FontSize = sag_label_fontsize,
					FontAttributes = sag_label_fontattributes,
				};
				if (renkli)
				{
					l_firma_no.TextColor = sag_label_textcolorz;
					l_firma_no.BackgroundColor = sag_label_backcolorz;
				}
				else
				{
					l_firma_no.TextColor = sag_label_textcolor;
					l_firma_no.BackgroundColor = sag_label_backcolor;
				}
				TapGestureRecognizer firma_tgr = new TapGestureRecognizer();
				firma_tgr.Tapped += Firma_no_Tapped;

				l_firma_no.GestureRecognizers.Add(firma_tgr);

				Grid.SetRow(l_firma_no, row_say);
				Grid.SetColumn(l_firma_no, 1);
				anagrid.Children.Add(l_firma_no);
				if (renkli)
				{
					renkli = false;
				}
				else
				{
					renkli = true;
				}
				row_say = row_say + 1;
			}
			//--------------------------------------------------------------
			if (AppBase.KullaniciParametreleri._GetParametre("StokDetayiFiyatAyarlariGoster")._GetBoolean)
			{
				anagrid.RowDefinitions.Add(new RowDefinition() { Height = grid_row_width });
				Label grid_label_8_5 = new Label
				{
					InputTransparent = true,
					Margin = sol_label_margin,
					Text = AppResource.genel_depo + " : ",
					HorizontalTextAlignment = sol_label_horizontalTextAlignment,
					VerticalTextAlignment = sol_label_verticalTextAlignment,
					FontSize = sol_label_fontsize,
					FontAttributes = sol_label_fontattributes,
				};
				if (renkli)
				{
					grid_label_8_5.TextColor = sol_label_textcolorz;
					grid_label_8_5.BackgroundColor = sol_label_backcolorz;
				}
				else
				{
					grid_label_8_5.TextColor = sol_label_textcolor;
					grid_label_8_5.BackgroundColor = sol_label_backcolor;
				}
				Grid.SetRow(grid_label_8_5, row_say);
				Grid.SetColumn(grid_label_8_5, 0);
				anagrid.Children.Add(grid_label_8_5);

				l_depo = new Label
				{
					Margin = sag_label_margin,
					HorizontalTextAlignment = sag_label_horizontalTextAlignment,
					VerticalTextAlignment = sag_label_verticalTextAlignment,
					FontSize = sag_label_fontsize,
					FontAttributes = sag_label_fontattributes,
				};
				if (renkli)
				{
					l_depo.TextColor = sag_label_textcolorz;
					l_depo.BackgroundColor = sag_label_backcolorz;
				}
				else
				{
					l_depo.TextColor = sag_label_textcolor;
					l_depo.BackgroundColor = sag_label_backcolor;
				}
				TapGestureRecognizer depo_tgr = new TapGestureRecognizer();
				depo_tgr.Tapped += Depo_Tapped;

				l_depo.GestureRecognizers.Add(depo_tgr);

				Grid.SetRow(l_depo, row_say);
				Grid.SetColumn(l_depo, 1);
				anagrid.Children.Add(l_depo);
				if (renkli)
				{
					renkli = false;
				}
				else
				{
					renkli = true;
				}
				row_say = row_say + 1;
			}
			//--------------------------------------------------------------
			StackLayout anayapi = new StackLayout()
			{
				Padding = new Thickness(0, 0, 0, 0),
				Margin = new Thickness(0, 0, 0, 0),
				Spacing = 0,
				HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
				VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
				Orientation = StackOrientation.Vertical
			};
			// Fixed title above the scrolling grid. It is added to the outer stack before the
			// scroll view, so it stays on top.
			Label baslik_label = new Label()
			{
				HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
				HorizontalTextAlignment = TextAlignment.Center,
				FontSize = 20,
				BackgroundColor = Color.FromRgb(180, 135, 90),
				TextColor = Color.FromRgb(240, 230, 220),
				FontAttributes = FontAttributes.Bold,
				Text = AppResource.genel_ozet ,
			};
			anayapi.Children.Add(baslik_label);
			anayapi.Children.Add(anascrollView);
			// The grid becomes scroll content only after every row exists. This local stack is
			// distinct from the _anayapi field that hosts popups.
			anascrollView.Content = anagrid;
			// Replacing Content makes the outer stack, with the title and the scroll view, this
			// view's whole visual tree.
			Content = anayapi;

		}
		private void Fotograf_Tapped(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Shows a warning and stops when the HakDegistirebilmeDepo parameter is false. Otherwise
		/// it opens a single-select depot picker for the page's current company, sized at 95% of
		/// width and height, with nothing preselected.
		/// </summary>
		private void Depo_Tapped(object sender, System.EventArgs e)
		{
			if (!(AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeDepo")._GetBoolean))
			{
				_mainpage.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			DepoSecimiSettings deposecimSettings = new DepoSecimiSettings();
			deposecimSettings.firmano = _mainpage._firmano;
			deposecimSettings.BaslikOzel = AppResource.genel_depo_secimi;
			deposecimSettings.secili_depo_nolari = "";
			deposecimSettings.MultiSelect = false;
			deposecimSettings.GenislikYuzdesi = 95;
			deposecimSettings.YukseklikYuzdesi = 95;

			DepoSecimi depo_secimi = new DepoSecimi(_mainpage, _anayapi,deposecimSettings);
			// The page records the open popup. Every selection handler here sets it back to null,
			// and cancelling goes to the page's own Popup_OnCancel.
			_mainpage.Popup = depo_secimi;
			depo_secimi.OnItemSelected += Deposecimi_OnItemSelected;
			depo_secimi.OnCancel += _mainpage.Popup_OnCancel;
			depo_secimi.Show();
		}
		/// <summary>
		/// Only the first selected depot is used. With MultiSelect off one item is expected, and an
		/// empty list would make SelectedItem[0] throw. The popup is removed and released after the
		/// page reload.
		/// </summary>
		private void Deposecimi_OnItemSelected(DepoSecimi sender, string Tag, List<Depo> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_mainpage.Popup = null;
			_mainpage._depono = SelectedItem[0].dep_no;
			_mainpage.StokDetayGuncelle();
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Gated by the HakDegistirebilmeFirmaNo parameter. The company list comes from
		/// FirmaSqlite, with search and codes shown in the picker.
		/// </summary>
		private void Firma_no_Tapped(object sender, System.EventArgs e)
		{
			if (!(AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeFirmaNo")._GetBoolean))
			{
				_mainpage.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings genelListSecimiSettings = new GenelListSecimiSettings();
			genelListSecimiSettings.secili_kodlar = "";
			genelListSecimiSettings.MultiSelect = false;
			genelListSecimiSettings.BaslikOzel = AppResource.evrakgirisi_firma_secimi;
			genelListSecimiSettings.liste = FirmaSqlite.GetFirmaGenelList();
			genelListSecimiSettings.GenislikYuzdesi = 95;
			genelListSecimiSettings.YukseklikYuzdesi = 95;
			genelListSecimiSettings.AramaGoster = true;
			genelListSecimiSettings.KodGoster = true;


			GenelListSecimi genellist_secimi = new GenelListSecimi(_mainpage, _anayapi, genelListSecimiSettings);
			_mainpage.Popup = genellist_secimi;
			genellist_secimi.OnItemSelected += Secimview_OnItemSelected;
			genellist_secimi.OnCancel += _mainpage.Popup_OnCancel;
			genellist_secimi.Show();
		}
		/// <summary>
		/// The selected Kod is parsed as an integer into _firmano. For example "3" becomes 3, while
		/// a non-numeric code would make int.Parse throw before the page reloads.
		/// </summary>
		private void Secimview_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_mainpage.Popup = null;
			_mainpage._firmano = int.Parse(SelectedItem[0].Kod);
			_mainpage.StokDetayGuncelle();
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Gated by the HakDegistirebilmeFiyatListesi parameter. The full price-list list is
		/// loaded, and then entries named in GosterilmeyecekFiyatListesiNolari are removed before
		/// the picker opens.
		/// </summary>
		private void Fiyat_listesi_Tapped(object sender, System.EventArgs e)
		{
			if (!(AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeFiyatListesi")._GetBoolean))
			{
				_mainpage.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			GenelListSecimiSettings genelListSecimiSettings = new GenelListSecimiSettings();
			genelListSecimiSettings.secili_kodlar = "";
			genelListSecimiSettings.MultiSelect = false;
			genelListSecimiSettings.BaslikOzel = AppResource.evrakgirisi_fiyat_listesi_secimi;
			genelListSecimiSettings.liste = FiyatListesiSqlite.GetFiyatListesiGenelList();
			// The parameter is split on commas with no trimming. "2,5" removes codes "2" and "5",
			// but "2, 5" yields " 5", which matches no code without that leading space. An empty
			// parameter gives one empty entry, which removes only items whose Kod is empty.
			string[] hariclist = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekFiyatListesiNolari")._GetString.Split(',');
			for (int i = 0; i < hariclist.Length; i++)
			{
				// RemoveAll runs at once for each entry and drops every list item whose Kod equals
				// that entry, so duplicate codes in the list are all removed.
				string harickod = hariclist[i];
				genelListSecimiSettings.liste.RemoveAll(s => s.Kod == harickod);
			}

			genelListSecimiSettings.GenislikYuzdesi = 95;
			genelListSecimiSettings.YukseklikYuzdesi = 95;
			genelListSecimiSettings.AramaGoster = true;
			genelListSecimiSettings.KodGoster = true;

			GenelListSecimi genellist_secimi = new GenelListSecimi(_mainpage, _anayapi,genelListSecimiSettings);
			_mainpage.Popup = genellist_secimi;
			genellist_secimi.OnItemSelected += fiyatlistesi_OnItemSelected;
			genellist_secimi.OnCancel += _mainpage.Popup_OnCancel;
			genellist_secimi.Show();

		}
		/// <summary>
		/// Kod is parsed to int for _fiyatlisteno; EkranGuncelle later looks the list up again by
		/// that number through StokDetayGuncelle.
		/// </summary>
		private void fiyatlistesi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_mainpage.Popup = null;
			_mainpage._fiyatlisteno = int.Parse(SelectedItem[0].Kod);
			_mainpage.StokDetayGuncelle();
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Gated by the HakDegistirebilmeCari parameter. Before building the picker, the global
		/// AppBase customer listing mode and active group are reset from the default parameters.
		/// </summary>
		private void Cari_unvan_Tapped(object sender, System.EventArgs e)
		{
			if (!(AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeCari")._GetBoolean))
			{
				_mainpage.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			// Enum.Parse throws ArgumentException when the CariSecimiDefaultSecenek string matches
			// no member name or number of enum_CariListelemeSecenekleri.
			AppBase.CariListelemeSecenek = (enum_CariListelemeSecenekleri)Enum.Parse(typeof(enum_CariListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultSecenek")._GetString);
			AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultAktifGrup")._GetString;

			CariSecimiSettings cariSecimiSettings = new CariSecimiSettings();
			cariSecimiSettings._KilitliCarileriKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKilitlileriKirmiziGoster")._GetBoolean; ;
			cariSecimiSettings._ListelemeCariBakiyeGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariBakiyeGoster")._GetBoolean;
			cariSecimiSettings._EFaturaAktif = (AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean);
			cariSecimiSettings._ListelemeCariKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKoduGoster")._GetBoolean;
			cariSecimiSettings._ListelemeCariIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariIsmiGoster")._GetBoolean;
			// The sort order is stored as an int parameter and cast straight to CariSiralamaSekli;
			// an int outside the defined members is kept as is by the cast.
			cariSecimiSettings.SiralamaSekli = (CariSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("ListelemeCariSiralamaSekli")._GetInt;
			cariSecimiSettings.GenislikYuzdesi = 95;
			cariSecimiSettings.YukseklikYuzdesi = 95;

			CariSecimi cari_secimi = new CariSecimi(_mainpage, _anayapi, cariSecimiSettings);
			_mainpage.Popup = cari_secimi;
			cari_secimi.OnCariSelected += Carisecimi_OnCariSelected;
			cari_secimi.OnCancel += _mainpage.Popup_OnCancel;
			cari_secimi.Show();
		}
		/// <summary>
		/// Only cari_kod is stored on the page. Unlike the other handlers, this one receives a
		/// single Cari rather than a list, so there is no empty-list case.
		/// </summary>
		private void Carisecimi_OnCariSelected(CariSecimi sender, string Tag, Cari SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_mainpage.Popup = null;
			_mainpage._carikodu = SelectedItem.cari_kod;
			_mainpage.StokDetayGuncelle();
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Opens the stock picker with no permission check, unlike the other tap handlers. It first
		/// resets the global AppBase stock listing mode, group and subgroup from default
		/// parameters, then copies many display and price-source parameters into the settings.
		/// </summary>
		private void Stok_kod_Tapped(object sender, System.EventArgs e)
		{
			// Enum.Parse throws if StokSecimiDefaultSecenek names no member of
			// enum_StokListelemeSecenekleri, and then the picker never opens.
			AppBase.StokListelemeSecenek = (enum_StokListelemeSecenekleri)Enum.Parse(typeof(enum_StokListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultSecenek")._GetString);
			AppBase.StokListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultAktifGrup")._GetString;
			AppBase.StokListelemeAktifAltGrup = AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultAktifAltGrup")._GetString;

			StokSecimiSettings stokSecimiSettings = new StokSecimiSettings();
			stokSecimiSettings.GenislikYuzdesi = 95;
			stokSecimiSettings.YukseklikYuzdesi = 95;
			stokSecimiSettings.BaslikOzel = AppResource.evrakgirisi_stok_secimi;
			stokSecimiSettings.SiralamaSekli = (enum_StokSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("StokAramaVarsayilanSiralamaSekli")._GetInt;
			stokSecimiSettings.AlisFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("AlisFiyatKaynaklari")._GetString;
			stokSecimiSettings.SatisFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
			stokSecimiSettings.DigerFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("DigerFiyatKaynaklari")._GetString;
			stokSecimiSettings.StokListelemeDepoMiktarGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeDepoMiktarGoster")._GetBoolean;
			stokSecimiSettings.StokListelemeIskontoBilgisiGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIskontoBilgisiGoster")._GetBoolean;
			stokSecimiSettings.StokListelemeAcikSiparisMiktariGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeAcikSiparisMiktariGoster")._GetBoolean;
			stokSecimiSettings.ListelemeStokKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokKoduGoster")._GetBoolean;
			stokSecimiSettings.ListelemeStokIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokIsmiGoster")._GetBoolean;
			stokSecimiSettings.StokListelemeIkinciFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatGoster")._GetBoolean;
			stokSecimiSettings.StokListelemeUcuncuFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatGoster")._GetBoolean;
			stokSecimiSettings.ListelemeStokYabanciIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokYabanciIsmiGoster")._GetBoolean;
			stokSecimiSettings.ListelemeStokKisaIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokKisaIsmiGoster")._GetBoolean;
			stokSecimiSettings.StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle = AppBase.KullaniciParametreleri._GetParametre("StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle")._GetDouble;
			stokSecimiSettings.ToplamDepoMiktarindanCikartilacakDepolar = AppBase.KullaniciParametreleri._GetParametre("ToplamDepoMiktarindanCikartilacakDepolar")._GetString;
			stokSecimiSettings.DepoMiktarEksileriSifirGoster = (AppBase.KullaniciParametreleri._GetParametre("DepoMiktarEksileriSifirGoster")._GetBoolean);
			stokSecimiSettings.DepoMiktarGosterimSekli = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarGosterimSekli")._GetString;
			stokSecimiSettings.StokListelemeOlmayanStokKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeOlmayanStokKirmiziGoster")._GetBoolean;
			stokSecimiSettings.StokListelemeFiyatCins = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatCins")._GetString;
			stokSecimiSettings.StokListelemeFiyatKDVBilgiGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatKDVBilgiGoster")._GetBoolean;
			stokSecimiSettings.StokListelemeFiyatKDVDahilGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatKDVDahilGoster")._GetBoolean;
			stokSecimiSettings.StokListelemeIkinciFiyatListeNo = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatListeNo")._GetInt;
			stokSecimiSettings.StokListelemeIkinciFiyatIsim = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatIsim")._GetString;
			stokSecimiSettings.StokListelemeUcuncuFiyatListeNo = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatListeNo")._GetInt;
			stokSecimiSettings.StokListelemeUcuncuFiyatIsim = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatIsim")._GetString;
			stokSecimiSettings.FullTextKullan = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFullTextKullan")._GetBoolean;
			stokSecimiSettings.BarkodlardaAra = AppBase.KullaniciParametreleri._GetParametre("StokAramaBarkodlardaAra")._GetBoolean;
			stokSecimiSettings.WebSayfasinagonderileceklermi = (enum_StokListelemeWebSayfasinaGonderilecek)AppBase.KullaniciParametreleri._GetParametre("StokListelemeWebSayfasinaGonderilecek")._GetInt;
			//-----custom props---------------------------------------
			stokSecimiSettings.depono = _mainpage._depono;
			stokSecimiSettings.fiyatlistesi = FiyatListesiSqlite.GetFiyatListesi(_mainpage._fiyatlisteno);
			// The customer lookup here passes false and an empty string, while EkranGuncelle
			// passes the TemsilciCariKartMiAdresMi flag and CariPersonelKodu, so the two lookups
			// can be made with different arguments.
			stokSecimiSettings.cari = CariSqlite.GetCariByCariKod(_mainpage._carikodu,false, "");
			// The price date is set ten years before now, for example a call in 2030 sends a date
			// in 2020.
			stokSecimiSettings.fiyattarih = DateTime.Now.AddYears(-10);
			// The transaction context is fixed to a purchase, the HarcamaTalebi document type and
			// wholesale, independent of any parameter.
			stokSecimiSettings.evraksatisalis = enum_SatisAlis.Alis;
			stokSecimiSettings.odeme_plani = AppBase.KullaniciParametreleri._GetParametre("StokListelemeOdemePlani")._GetInt;
			stokSecimiSettings.evraktipi = enum_GenelEvrakTipleri.HarcamaTalebi;
			stokSecimiSettings.toptan_perakende = enum_toptan_perakende.Toptan;

			StokSecimi stok_secimi = new StokSecimi(_mainpage, _anayapi, stokSecimiSettings);
			_mainpage.Popup = stok_secimi;
			stok_secimi.OnStokSelected += Stoksecimi_OnItemSelected;
			stok_secimi.OnCancel += _mainpage.Popup_OnCancel;
			stok_secimi.Show();
		}
		/// <summary>
		/// The page's stock code changes and its colour and size pointers are reset to 0 before the
		/// reload, so the previous stock's selection is not applied to the new one.
		/// </summary>
		private void Stoksecimi_OnItemSelected(StokSecimi sender, string Tag, StokListItem SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_mainpage.Popup = null;
			_mainpage._stokkodu = SelectedItem.sto_kod;
			_mainpage._renk_pntr = 0;
			_mainpage._beden_pntr = 0;
			_mainpage.StokDetayGuncelle();
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Gated by the StokAmbarAdresiDegistirebilir parameter. The options come from the
		/// comma-separated StokAmbarAdresiListesi parameter, each entry used as both code and name;
		/// "A1,B2" yields two items.
		/// </summary>
		private void Ambar_adresi_Tapped(object sender, System.EventArgs e)
		{
			if (!(AppBase.KullaniciParametreleri._GetParametre("StokAmbarAdresiDegistirebilir")._GetBoolean))
			{
				_mainpage.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			GenelListSecimiSettings genelListSecimiSettings = new GenelListSecimiSettings();
			// The current sto_yer_kod string is passed as the preselected codes, so the addresses
			// already stored appear selected when the picker opens.
			genelListSecimiSettings.secili_kodlar = _mainpage._stok.sto_yer_kod;
			genelListSecimiSettings.MultiSelect = true;
			genelListSecimiSettings.BaslikOzel = AppResource.stok_ambar_adresi_secimi;
			genelListSecimiSettings.liste = new List<GenelList>();
			var istekler = AppBase.KullaniciParametreleri._GetParametre("StokAmbarAdresiListesi")._GetString.Split(',');
			foreach (var istek in istekler)
			{
				genelListSecimiSettings.liste.Add(new GenelList(istek, istek));
			}
		
			genelListSecimiSettings.GenislikYuzdesi = 95;
			genelListSecimiSettings.YukseklikYuzdesi = 95;
			genelListSecimiSettings.AramaGoster = true;
			genelListSecimiSettings.KodGoster = true;

			GenelListSecimi genellist_secimi = new GenelListSecimi(_mainpage, _anayapi, genelListSecimiSettings);
			_mainpage.Popup = genellist_secimi;
			genellist_secimi.OnItemSelected += AmbarAdresi_OnItemSelected;
			genellist_secimi.OnCancel += _mainpage.Popup_OnCancel;
			genellist_secimi.Show();
		}
		/// <summary>
		/// Joins the selected codes with commas in list order, for example A1 then B2 gives
		/// "A1,B2"; an empty selection gives "". A loading indicator is shown before the save
		/// starts.
		/// </summary>
		private void AmbarAdresi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_mainpage.Popup = null;
			UserDialogs.Instance.ShowLoading(AppResource.genel_kayit_ediliyor);
			String yeni_ambar_adresi = "";
			String virgul = "";
			foreach (var item in SelectedItem)
			{
				yeni_ambar_adresi += virgul+item.Kod;
				virgul = ",";
			}
			// The save runs on a thread-pool task so the UI thread stays free. Its result arrives
			// only through the OnStokAmbarAdresiDegistirTaskBitti event.
			Task.Run(() =>
			{
				StokAmbarAdresiDegistirTask task_stok_ambar_adresi_degistir = new StokAmbarAdresiDegistirTask();
				task_stok_ambar_adresi_degistir.OnStokAmbarAdresiDegistirTaskBitti += Task_stok_ambar_adresi_degistir_OnStokAmbarAdresiDegistirTaskBitti;
				// _mainpage._stok is read inside the task when it runs, not when the selection was
				// made.
				task_stok_ambar_adresi_degistir.Baslat(_mainpage._stok.sto_kod, yeni_ambar_adresi);
			}
			);

			// The popup is disposed right after the task is started; the method does not wait for
			// the save to finish.
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Receives the save result from the background task and switches to the UI thread before
		/// touching dialogs or the page.
		/// </summary>
		private void Task_stok_ambar_adresi_degistir_OnStokAmbarAdresiDegistirTaskBitti(object sender, string Cevap)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				// Hiding the indicator is wrapped in an empty catch so that a failure there still
				// lets the result message below be shown.
				try
				{
					UserDialogs.Instance.HideLoading();
				}
				catch
				{

				}
				// A reply starting with "Hata" is shown as an error through the page; any other
				// reply counts as success and only shows a toast.
				if (Cevap.StartsWith("Hata"))
				{
					_mainpage.HataGoster(AppResource.genel_hata, Cevap);
				}
				else
				{
					UserDialogs.Instance.Toast(AppResource.stok_ambar_adresi_bilgileri_kayit_edildi, null);
				}
			});
		}
		/// <summary>
		/// Reloads the price list, customer, depot and company for the page's selected numbers and
		/// codes, computes the unit price, and writes every value label and the photo. The labels
		/// must already exist from InitView.
		/// </summary>
		public void EkranGuncelle()
		{
			FiyatListesi fiyatlistesi = FiyatListesiSqlite.GetFiyatListesi(_mainpage._fiyatlisteno);
			bool AnaCariIleFiyatBelirlensin = false;
			// When TemsilciCariKartMiAdresMi equals 1, the customer lookup gets true as its second
			// argument; any other value leaves it false.
			if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
			{
				AnaCariIleFiyatBelirlensin = true;
			}
			Cari cari = CariSqlite.GetCariByCariKod(_mainpage._carikodu, AnaCariIleFiyatBelirlensin, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
			Depo depo = DepoSqlite.GetDepo(_mainpage._depono);
			Firma firma = FirmaSqlite.GetFirma(_mainpage._firmano);

			// Only the sale price sources from SatisFiyatKaynaklari are passed, so the price shown
			// follows the sale settings even though the stock picker is opened with purchase
			// context.
			List<enum_Fiyat_Kaynagi> fiyat_kaynaklari = FiyatUtility.GetFiyatKaynaklariList(AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString);
			// The price result is stored on the page's stock object, and every later step, the
			// markup, the VAT amounts and the label text, reads it from there.
			_mainpage._stok.ekleme_bilgileri.BirimFiyat = StokSqlite.GetFiyatFromMultiSource(_mainpage._stok,
					_mainpage._stok.ekleme_bilgileri.vergi_pntr,
					fiyatlistesi.sfl_sirano,
					fiyatlistesi.sfl_kdvdahil,
					cari.cari_kod,
					_mainpage._stok.ekleme_bilgileri.sth_birim_pntr,
					cari.cari_Ana_cari_kodu,
					cari.cari_satis_isk_kod,
					_mainpage._depono,
					DateTime.Now,
					fiyat_kaynaklari,
					AppBase._vergitanimlari, 0);
			// A markup is applied only when the price came from one of these four purchase-based
			// sources; a price from any other source is left unchanged.
			if (_mainpage._stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.SonAlisFiyati ||
			_mainpage._stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.OrtalamaAlisFiyati ||
			_mainpage._stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.IskontosuzOrtalamaAlisFiyati ||
			_mainpage._stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.IskontosuzSonAlisFiyati)
			{
				double AlisiSeYuzdeEkle = AppBase.KullaniciParametreleri._GetParametre("StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle")._GetDouble;
				// A zero markup skips the change. Example: FiyatBrut 200 with a markup of 15 gives
				// 200 + (200 / 100) * 15 = 230. Only the gross field changes, so the net price
				// shown below is not marked up.
				if (AlisiSeYuzdeEkle != 0)
				{
					_mainpage._stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = _mainpage._stok.ekleme_bilgileri.BirimFiyat.FiyatBrut + (_mainpage._stok.ekleme_bilgileri.BirimFiyat.FiyatBrut / 100) * AlisiSeYuzdeEkle;
				}
			}
			// The direct stock fields are copied as they are; the group, brand, producer and aisle
			// fields below are resolved to names through their lookup tables.
			l_stok_kod.Text = _mainpage._stok.sto_kod;
			l_stok_ismi.Text = _mainpage._stok.sto_isim;
			l_stok_kisa_ismi.Text = _mainpage._stok.sto_kisa_ismi;
			l_stok_ana_grubu.Text = StokAnaGrupSqlite.GetAnaGrupAdi(_mainpage._stok.sto_anagrup_kod);
			// The subgroup name lookup takes both the subgroup code and the main group code.
			l_stok_alt_grubu.Text = StokAltGrupSqlite.GetAltGrupAdi(_mainpage._stok.sto_altgrup_kod, _mainpage._stok.sto_anagrup_kod);
			l_stok_marka.Text = StokMarkaSqlite.GetMarkaAdi(_mainpage._stok.sto_marka_kodu);
			l_stok_uretici.Text = StokUreticiSqlite.GetUreticiAdi(_mainpage._stok.sto_uretici_kodu);
			l_stok_ambar_adresi.Text = _mainpage._stok.sto_yer_kod;
			l_stok_reyon.Text = StokReyonSqlite.GetReyonAdi(_mainpage._stok.sto_reyon_kodu);
			// Guarded by the same condition that created l_birim1. A barcode for unit index 1 is
			// appended only when the lookup returns a non-empty string.
			if (_mainpage._stok.sto_birim1_ad != "")
			{
				string barkod = "";
				string xbarkod = BarkodSqlite.GetBarkodKodu(_mainpage._stok.sto_kod, 1);
				if (xbarkod != "")
				{
					barkod = " (" + AppResource.genel_barkod + " : " + xbarkod + ")";
				}
				l_birim1.Text = _mainpage._stok.sto_birim1_ad + barkod;
			}
			if (_mainpage._stok.sto_birim2_ad != "")
			{
				string olcu;
				// The sign of the factor picks the wording. Example: with birim1 "ADET" and birim2
				// "KOLI", a factor of 12 gives " (1 ADET = 12 KOLI)", while -12 gives " (1 KOLI =
				// 12 ADET)". Zero falls into the second branch. The absolute value is rounded to
				// two decimals and formatted in the current culture.
				if (_mainpage._stok.sto_birim2_katsayi > 0)
				{
					olcu = " (1 " + _mainpage._stok.sto_birim1_ad + " = " + Math.Round(Math.Abs(_mainpage._stok.sto_birim2_katsayi), 2).ToString() + " " + _mainpage._stok.sto_birim2_ad + ")";
				}
				else
				{
					olcu = " (1 " + _mainpage._stok.sto_birim2_ad + " = " + Math.Round(Math.Abs(_mainpage._stok.sto_birim2_katsayi), 2).ToString() + " " + _mainpage._stok.sto_birim1_ad + ")";

				}
				// The barcode text goes after the conversion text, so a unit can end with two
				// bracketed parts.
				string barkod = "";
				string xbarkod = BarkodSqlite.GetBarkodKodu(_mainpage._stok.sto_kod, 2);
				if (xbarkod != "")
				{
					barkod = " (" + AppResource.genel_barkod + " : " + xbarkod + ")";
				}
				l_birim2.Text = _mainpage._stok.sto_birim2_ad + olcu + barkod;
			}
			// Unit 3 uses the same sign rule and formatting as unit 2, with barcode index 3.
			if (_mainpage._stok.sto_birim3_ad != "")
			{
				string olcu;
				if (_mainpage._stok.sto_birim3_katsayi > 0)
				{
					olcu = " (1 " + _mainpage._stok.sto_birim1_ad + " = " + Math.Round(Math.Abs(_mainpage._stok.sto_birim3_katsayi), 2).ToString() + " " + _mainpage._stok.sto_birim3_ad + ")";
				}
				else
				{
					olcu = " (1 " + _mainpage._stok.sto_birim3_ad + " = " + Math.Round(Math.Abs(_mainpage._stok.sto_birim3_katsayi), 2).ToString() + " " + _mainpage._stok.sto_birim1_ad + ")";

				}
				string barkod = "";
				string xbarkod = BarkodSqlite.GetBarkodKodu(_mainpage._stok.sto_kod, 3);
				if (xbarkod != "")
				{
					barkod = " (" + AppResource.genel_barkod + " : " + xbarkod + ")";
				}
				l_birim3.Text = _mainpage._stok.sto_birim3_ad + olcu + barkod;
			}
			// Unit 4 repeats the same rule with its own factor and barcode index 4.
			if (_mainpage._stok.sto_birim4_ad != "")
			{
				string olcu;
				if (_mainpage._stok.sto_birim4_katsayi > 0)
				{
					olcu = " (1 " + _mainpage._stok.sto_birim1_ad + " = " + Math.Round(Math.Abs(_mainpage._stok.sto_birim4_katsayi), 2).ToString() + " " + _mainpage._stok.sto_birim4_ad + ")";
				}
				else
				{
					olcu = " (1 " + _mainpage._stok.sto_birim4_ad + " = " + Math.Round(Math.Abs(_mainpage._stok.sto_birim4_katsayi), 2).ToString() + " " + _mainpage._stok.sto_birim1_ad + ")";

				}
				string barkod = "";
				string xbarkod = BarkodSqlite.GetBarkodKodu(_mainpage._stok.sto_kod, 4);
				if (xbarkod != "")
				{
					barkod = " (" + AppResource.genel_barkod + " : " + xbarkod + ")";
				}
				l_birim4.Text = _mainpage._stok.sto_birim4_ad + olcu + barkod;
			}

			// The VAT-inclusive gross is the (possibly marked-up) FiyatBrut plus the amount from
			// KdvTutariBirimBrut on the same stock object.
			double brut_fiyat_kdv_haric =_mainpage._stok.ekleme_bilgileri.BirimFiyat.FiyatBrut;
			double brut_fiyat_kdvli = _mainpage._stok.ekleme_bilgileri.BirimFiyat.FiyatBrut + _mainpage._stok.KdvTutariBirimBrut();

			// The "N" format with the tr-TR culture uses a dot for thousands and a comma for
			// decimals, with two decimals: 1234.5 becomes "1.234,50". The currency symbol and the
			// tax short name at vergi_pntr follow; an index outside _vergitanimlari throws.
			l_brut_fiyat.Text = brut_fiyat_kdv_haric.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " +
			AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_mainpage._stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol + " + " + AppResource.genel_kdv + " (" +
													   AppBase._vergitanimlari[_mainpage._stok.ekleme_bilgileri.vergi_pntr].KisaAdi + ")";
			l_brut_fiyat_kdv_dahil.Text = brut_fiyat_kdvli.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " +
			AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_mainpage._stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol + " (" + AppResource.genel_kdv_dahil + ")";

			// Net figures come from FiyatNetMasrafli, which the markup step does not touch, plus
			// the amount from KdvTutariBirimNet for the VAT-inclusive line.
			double net_fiyat_kdv_haric = _mainpage._stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli;
			double net_fiyat_kdvli = _mainpage._stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli + _mainpage._stok.KdvTutariBirimNet();
			l_net_fiyat.Text = net_fiyat_kdv_haric.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " +
						   AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_mainpage._stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol + " + " + AppResource.genel_kdv + " (" +
						   AppBase._vergitanimlari[_mainpage._stok.ekleme_bilgileri.vergi_pntr].KisaAdi + ")";
			l_net_fiyat_kdv_dahil.Text = net_fiyat_kdvli.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " +
							  AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_mainpage._stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol + " (" + AppResource.genel_kdv_dahil + ")";

			// These labels are null when the price-settings rows were hidden at InitView time, so
			// each one is written only if it exists.
			if (l_cari_unvan != null)
			{
				l_cari_unvan.Text = cari.cari_unvan1 + " " + cari.cari_unvan2;
			}
			if (l_depo != null)
			{

				l_depo.Text = depo.dep_adi;
			}
			if (l_fiyat_listesi != null)
			{
				l_fiyat_listesi.Text = fiyatlistesi.sfl_aciklama;
			}

			if (l_firma_no != null)
			{
				l_firma_no.Text = firma.fir_unvan;
			}
			// Any exception from building the path or checking the files falls back to the same
			// default image as a missing file.
			try
			{
				// The photo path is <picture path>/Fenvelia/<_FirmaID>/stoklar/<stock code>. A .jpg
				// file is preferred over a .png file.
				string jpg_dosyasi = AppBase.FenveliaPlatformTools.GetPicturePath() + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + _mainpage._stok.sto_kod + ".jpg";
				if (File.Exists(jpg_dosyasi))
				{
					fotograf.Source = ImageSource.FromFile(jpg_dosyasi);
				}
				else
				{
					string png_dosyasi = AppBase.FenveliaPlatformTools.GetPicturePath() + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + _mainpage._stok.sto_kod + ".png";
					if (File.Exists(png_dosyasi))
					{
						fotograf.Source = ImageSource.FromFile(png_dosyasi);
					}
					else
					{
						// The string converts implicitly to a file-based ImageSource, so a stock
						// with no .jpg or .png shows this default picture.
						fotograf.Source = "fotoyok.png";
					}
				}


			}
			catch
			{
				fotograf.Source = "fotoyok.png";
			}
		}
	}

}
