/*
 * Builds and runs a one-screen form for starting a visit. The constructor creates one Ziyaret
 * record with defaults from user parameters, lays out a two-column grid of caption and value
 * labels with two buttons, fills the grid and opens the account picker at once. Tapping a value
 * label opens a picker popup; its selection handler writes into the shared _ziyaret, removes the
 * popup and calls EkranGuncelle, the only place the value labels get their text. The location
 * button fills the start coordinates from the device geolocator. The confirm button runs its
 * checks in a fixed order and, only if all pass, writes the record to a per-day file and leaves
 * the page.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Acr.UserDialogs;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Projeler;
// using Fenvelia.Mikro.Cihaz; (a namespace that stands nowhere in the tree; nothing in this file uses it)
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.CariHesaplar.CariAdresleri;
using Fenvelia.Mikro.SorumlulukMerkezleri;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System.IO;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	public partial class ZiyareteBasla : ContentPage
	{
		/// <summary>
		/// The one visit record this page edits: the picker handlers and the location lookup write
		/// into it, EkranGuncelle reads it and B_onay_Clicked saves it.
		/// </summary>
		private Ziyaret _ziyaret;
		/// <summary>
		/// Last size seen by OnSizeAllocated; it starts at 0, so the first allocation always counts
		/// as a change.
		/// </summary>
		private double width = 0;
		private double height = 0;
		/// <summary>
		/// Picker overlay now shown on anayapi, or null when none is open. OnBackButtonPressed uses
		/// it to choose between closing the picker and leaving the page, so each opener sets it and
		/// each close path clears it.
		/// </summary>
		public Gorunumler.Parcalar.PopupGorunumBase Popup = null;

		/// <summary>
		/// Value labels are kept as fields because EkranGuncelle rewrites their text after each
		/// change; caption labels are locals and never change.
		/// </summary>
		private Label l_cari_kod;
		private Label l_cari_unvan;
		private Label l_cari_adres;
		private Label l_proje;
		private Label l_sorumlulukmerkezi;
		private Label l_tarih;
		private Label l_saat;
		private Label l_enlem;
		private Label l_boylam;
		private Label l_adreseuzaklik;
		/// <summary>
		/// Action buttons; each spans both grid columns.
		/// </summary>
		private Button b_lokasyon_bul;
		private Button b_onay;

		public ZiyareteBasla()
		{
			InitializeComponent();

			// The header shows the page title and the firm ID with the user name in parentheses;
			// its back arrow leads to the same exit confirmation as the hardware back button.
			v_navigasyon.GuncellemeGoster = false;
			v_navigasyon.BaslikText = AppResource.anamenu_ziyarete_basla;
			v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
			v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;

			// Representative and region codes are fixed from user parameters; project and
			// responsibility center codes are only defaults, which the pickers can change when the
			// user has the right.
			_ziyaret = new Ziyaret();
			_ziyaret.zyrt_Temsilci_Kodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
			_ziyaret.zyrt_Bolge_Kodu = AppBase.KullaniciParametreleri._GetParametre("CariBolgeKodu")._GetString;
			_ziyaret.zyrt_Proje_Kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultProjeKodu")._GetString;
			_ziyaret.zyrt_Sor_Mer_Kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultSorumlulukMerkeziKodu")._GetString;
			

			// Column 0 is a fixed 120 units for captions and column 1 is a star column that takes
			// the rest of the width; the whole grid scrolls inside sv.
			var sv = new ScrollView();
			var gr = new Grid();
			gr.ColumnSpacing = 0;
			gr.RowSpacing = 1;
			gr.Margin = new Thickness(0);

			gr.RowDefinitions = new RowDefinitionCollection();
			gr.ColumnDefinitions = new ColumnDefinitionCollection();
			gr.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120) });
			gr.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			// row counts the grid rows as they are added. lightRow flips after each row, so the
			// row backgrounds alternate between #F0F0F0 and #E9E9E9, starting with #F0F0F0 for the
			// date row.
			int row = 0;
			bool lightRow = false;
			GridLength height_row = new GridLength(25);
			Color BackColor_LightRow = Color.FromHex("#e2e2e2");
			Color TextColor_LightRow = Color.FromHex("#4b2300");
			LayoutOptions l_opt_horizontal = new LayoutOptions(LayoutAlignment.Fill, true);
			LayoutOptions l_opt_vertical = new LayoutOptions(LayoutAlignment.Fill, true);

			// Two style sets follow: names without a trailing underscore style the italic captions
			// in column 0, and names ending in an underscore style the bold blue values in column
			// 1.
			GridLength height_control_row = new GridLength(50);
			TextAlignment t_horizantal_left = TextAlignment.Start;
			TextAlignment t_horizantal_right = TextAlignment.End;
			TextAlignment t_vertical_center = TextAlignment.Center;
			double control_fontsize = 14;
			Thickness margin_control = new Thickness(0, 0, 0, 0);
			FontAttributes control_font_attribute = FontAttributes.Italic;
			Color backcolor_row = Color.FromHex("#F0F0F0");
			Color textcolor_row = Color.FromHex("#101010");
			Color backcolor_LightRow = Color.FromHex("#E9E9E9");
			Color textcolor_LightRow = Color.FromHex("#101010");
			LayoutOptions l_opt_horizontal_control = new LayoutOptions(LayoutAlignment.Fill, true);
			LayoutOptions l_opt_vertical_control = new LayoutOptions(LayoutAlignment.Fill, true);
			double control_fontsize_ = 14;
			Thickness margin_control_ = new Thickness(0, 0, 0, 0);
			FontAttributes control_font_attribute_ = FontAttributes.Bold;
			Color backcolor_row_ = Color.FromHex("#F0F0F0");
			Color textcolor_row_ = Color.FromHex("#005d8d");
			Color backcolor_LightRow_ = Color.FromHex("#E9E9E9");
			Color textcolor_LightRow_ = Color.FromHex("#005d8d");

			// Every row repeats one pattern: add a row definition, put a right-aligned caption in
			// column 0 and a left-aligned value label in column 1, then flip lightRow and advance
			// row.
			gr.RowDefinitions.Add(new RowDefinition { Height = height_control_row });
			Label l_agirlik_kg = new Label();
			// Captions ignore input, so taps in column 0 never reach a handler; only value labels
			// and icons react to taps.
			l_agirlik_kg.InputTransparent = true;
			l_agirlik_kg.Margin = margin_control;
			l_agirlik_kg.Text = AppResource.genel_tarih + " : ";
			l_agirlik_kg.HorizontalTextAlignment = t_horizantal_right;
			l_agirlik_kg.VerticalTextAlignment = t_vertical_center;
			l_agirlik_kg.FontSize = control_fontsize;
			l_agirlik_kg.FontAttributes = control_font_attribute;

			if (lightRow)
			{
				l_agirlik_kg.TextColor = textcolor_LightRow;
				l_agirlik_kg.BackgroundColor = backcolor_LightRow;
			}
			else
			{
				l_agirlik_kg.TextColor = textcolor_row;
				l_agirlik_kg.BackgroundColor = backcolor_row;
			}
			Grid.SetRow(l_agirlik_kg, row);
			Grid.SetColumn(l_agirlik_kg, 0);
			gr.Children.Add(l_agirlik_kg);
			
			// The date value has no tap handler; it comes from the record and is not edited on
			// this page.
			l_tarih = new Label();
			l_tarih.Margin = margin_control_;
			l_tarih.HorizontalTextAlignment = t_horizantal_left;
			l_tarih.VerticalTextAlignment = t_vertical_center;
			l_tarih.FontSize = control_fontsize_;
			l_tarih.FontAttributes = control_font_attribute_;
			l_tarih.HorizontalOptions = l_opt_vertical_control;
			l_tarih.VerticalOptions = l_opt_horizontal_control;
			if (lightRow)
			{
				l_tarih.TextColor = textcolor_LightRow_;
				l_tarih.BackgroundColor = backcolor_LightRow_;
			}
			else
			{
				l_tarih.TextColor = textcolor_row_;
				l_tarih.BackgroundColor = backcolor_row_;
			}
			Grid.SetRow(l_tarih, row);
			Grid.SetColumn(l_tarih, 1);
			gr.Children.Add(l_tarih);

			lightRow = !lightRow;

			row++;
			gr.RowDefinitions.Add(new RowDefinition { Height = height_control_row });
			l_agirlik_kg = new Label();
			l_agirlik_kg.InputTransparent = true;
			l_agirlik_kg.Margin = margin_control;
			l_agirlik_kg.Text = AppResource.genel_saat + " : ";
			l_agirlik_kg.HorizontalTextAlignment = t_horizantal_right;
			l_agirlik_kg.VerticalTextAlignment = t_vertical_center;
			l_agirlik_kg.FontSize = control_fontsize;
			l_agirlik_kg.FontAttributes = control_font_attribute;

			if (lightRow)
			{
				l_agirlik_kg.TextColor = textcolor_LightRow;
				l_agirlik_kg.BackgroundColor = backcolor_LightRow;
			}
			else
			{
				l_agirlik_kg.TextColor = textcolor_row;
				l_agirlik_kg.BackgroundColor = backcolor_row;
			}
			Grid.SetRow(l_agirlik_kg, row);
			Grid.SetColumn(l_agirlik_kg, 0);
			gr.Children.Add(l_agirlik_kg);

			l_saat = new Label();
			l_saat.Margin = margin_control_;
			l_saat.HorizontalTextAlignment = t_horizantal_left;
			l_saat.VerticalTextAlignment = t_vertical_center;
			l_saat.FontSize = control_fontsize_;
			l_saat.FontAttributes = control_font_attribute_;
			l_saat.HorizontalOptions = l_opt_vertical_control;
			l_saat.VerticalOptions = l_opt_horizontal_control;
			if (lightRow)
			{
				l_saat.TextColor = textcolor_LightRow_;
				l_saat.BackgroundColor = backcolor_LightRow_;
			}
			else
			{
				l_saat.TextColor = textcolor_row_;
				l_saat.BackgroundColor = backcolor_row_;
			}
			Grid.SetRow(l_saat, row);
			Grid.SetColumn(l_saat, 1);
			gr.Children.Add(l_saat);

			lightRow = !lightRow;

			row++;
			gr.RowDefinitions.Add(new RowDefinition { Height = height_control_row });
			l_agirlik_kg = new Label();
			l_agirlik_kg.InputTransparent = true;
			l_agirlik_kg.Margin = margin_control;
			l_agirlik_kg.Text = AppResource.evrakgirisi_cari_kodu + " : ";
			l_agirlik_kg.HorizontalTextAlignment = t_horizantal_right;
			l_agirlik_kg.VerticalTextAlignment = t_vertical_center;
			l_agirlik_kg.FontSize = control_fontsize;
			l_agirlik_kg.FontAttributes = control_font_attribute;
			if (lightRow)
			{
				l_agirlik_kg.TextColor = textcolor_LightRow;
				l_agirlik_kg.BackgroundColor = backcolor_LightRow;
			}
			else
			{
				l_agirlik_kg.TextColor = textcolor_row;
				l_agirlik_kg.BackgroundColor = backcolor_row;
			}
			Grid.SetRow(l_agirlik_kg, row);
			Grid.SetColumn(l_agirlik_kg, 0);
			gr.Children.Add(l_agirlik_kg);

			l_cari_kod = new Label();
			l_cari_kod.Margin = margin_control_;
			l_cari_kod.HorizontalTextAlignment = t_horizantal_left;
			l_cari_kod.VerticalTextAlignment = t_vertical_center;
			l_cari_kod.FontSize = control_fontsize_;
			l_cari_kod.FontAttributes = control_font_attribute_;
			if (lightRow)
			{
				l_cari_kod.TextColor = textcolor_LightRow_;
				l_cari_kod.BackgroundColor = backcolor_LightRow_;
			}
			else
			{
				l_cari_kod.TextColor = textcolor_row_;
				l_cari_kod.BackgroundColor = backcolor_row_;
			}

			// Tapping the account code reopens the account picker; choosing a different account
			// there clears the chosen address.
			var tg1 = new TapGestureRecognizer()
			{

			};
			tg1.Tapped += OnCariKoduClick;
			l_cari_kod.GestureRecognizers.Add(tg1);
			Grid.SetRow(l_cari_kod, row);
			Grid.SetColumn(l_cari_kod, 1);
			gr.Children.Add(l_cari_kod);

			lightRow = !lightRow;

			row++;
			// The title and address rows are 80 units high, taller than the 50-unit default, to
			// give room for longer text.
			gr.RowDefinitions.Add(new RowDefinition { Height = new GridLength(80) });
			l_agirlik_kg = new Label();
			l_agirlik_kg.InputTransparent = true;
			l_agirlik_kg.Margin = margin_control;
			l_agirlik_kg.Text = AppResource.evrakgirisi_cari_unvani + " : ";
			l_agirlik_kg.HorizontalTextAlignment = t_horizantal_right;
			l_agirlik_kg.VerticalTextAlignment = t_vertical_center;
			l_agirlik_kg.FontSize = control_fontsize;
			l_agirlik_kg.FontAttributes = control_font_attribute;
			if (lightRow)
			{
				l_agirlik_kg.TextColor = textcolor_LightRow;
				l_agirlik_kg.BackgroundColor = backcolor_LightRow;
			}
			else
			{
				l_agirlik_kg.TextColor = textcolor_row;
				l_agirlik_kg.BackgroundColor = backcolor_row;
			}
			Grid.SetRow(l_agirlik_kg, row);
			Grid.SetColumn(l_agirlik_kg, 0);
			gr.Children.Add(l_agirlik_kg);

			l_cari_unvan = new Label();
			l_cari_unvan.Margin = margin_control_;
			l_cari_unvan.HorizontalTextAlignment = t_horizantal_left;
			l_cari_unvan.VerticalTextAlignment = t_vertical_center;
			l_cari_unvan.FontSize = control_fontsize_;
			l_cari_unvan.FontAttributes = control_font_attribute_;
			if (lightRow)
			{
				l_cari_unvan.TextColor = textcolor_LightRow_;
				l_cari_unvan.BackgroundColor = backcolor_LightRow_;
			}
			else
			{
				l_cari_unvan.TextColor = textcolor_row_;
				l_cari_unvan.BackgroundColor = backcolor_row_;
			}

			// The title label uses the account code's handler, so tapping either one changes the
			// account.
			var tg2 = new TapGestureRecognizer()
			{

			};
			tg2.Tapped += OnCariKoduClick;
			l_cari_unvan.GestureRecognizers.Add(tg2);
			Grid.SetRow(l_cari_unvan, row);
			Grid.SetColumn(l_cari_unvan, 1);
			gr.Children.Add(l_cari_unvan);

			lightRow = !lightRow;

			row++;
			gr.RowDefinitions.Add(new RowDefinition { Height = new GridLength(80) });
			l_agirlik_kg = new Label();
			l_agirlik_kg.InputTransparent = true;
			l_agirlik_kg.Margin = margin_control;
			l_agirlik_kg.Text = AppResource.evrakgirisi_adres_no + " : ";
			l_agirlik_kg.HorizontalTextAlignment = t_horizantal_right;
			l_agirlik_kg.VerticalTextAlignment = t_vertical_center;
			l_agirlik_kg.FontSize = control_fontsize;
			l_agirlik_kg.FontAttributes = control_font_attribute;
			if (lightRow)
			{
				l_agirlik_kg.TextColor = textcolor_LightRow;
				l_agirlik_kg.BackgroundColor = backcolor_LightRow;
			}
			else
			{
				l_agirlik_kg.TextColor = textcolor_row;
				l_agirlik_kg.BackgroundColor = backcolor_row;
			}
			Grid.SetRow(l_agirlik_kg, row);
			Grid.SetColumn(l_agirlik_kg, 0);
			gr.Children.Add(l_agirlik_kg);

			l_cari_adres = new Label();
			l_cari_adres.Margin = margin_control_;
			l_cari_adres.HorizontalTextAlignment = t_horizantal_left;
			l_cari_adres.VerticalTextAlignment = t_vertical_center;
			l_cari_adres.FontSize = control_fontsize_;
			l_cari_adres.FontAttributes = control_font_attribute_;
			if (lightRow)
			{
				l_cari_adres.TextColor = textcolor_LightRow_;
				l_cari_adres.BackgroundColor = backcolor_LightRow_;
			}
			else
			{
				l_cari_adres.TextColor = textcolor_row_;
				l_cari_adres.BackgroundColor = backcolor_row_;
			}
			var tg3 = new TapGestureRecognizer()
			{

			};
			// The address picker is refused with an error until an account has been chosen.
			tg3.Tapped += OnCariAdresClick;
			l_cari_adres.GestureRecognizers.Add(tg3);

			Grid.SetRow(l_cari_adres, row);
			Grid.SetColumn(l_cari_adres, 1);
			gr.Children.Add(l_cari_adres);

			// This icon sits on the right edge of the address value cell (same row and column,
			// aligned End). Tapping it opens a map at the address's stored coordinates instead of
			// the address picker.
			var imgSiparisNotu = new Image
			{
				Source = "detay_ac.png",
				HorizontalOptions = new LayoutOptions(LayoutAlignment.End, false),
				VerticalOptions = new LayoutOptions(LayoutAlignment.Center, false),
				HeightRequest = 40,
				Aspect = Aspect.AspectFill,
				Margin = new Thickness(0)
			};

			var tg4 = new TapGestureRecognizer()
			{

			};
			tg4.Tapped += OnCariAdresHaritaAcTabbed;
			imgSiparisNotu.GestureRecognizers.Add(tg4);

			Grid.SetRow(imgSiparisNotu, row);
			Grid.SetColumn(imgSiparisNotu, 1);

			gr.Children.Add(imgSiparisNotu);

			lightRow = !lightRow;

			row++;
			gr.RowDefinitions.Add(new RowDefinition { Height = height_control_row });
			l_agirlik_kg = new Label();
			l_agirlik_kg.InputTransparent = true;
			l_agirlik_kg.Margin = margin_control;
			l_agirlik_kg.Text = AppResource.evrakgirisi_proje + " : ";
			l_agirlik_kg.HorizontalTextAlignment = t_horizantal_right;
			l_agirlik_kg.VerticalTextAlignment = t_vertical_center;
			l_agirlik_kg.FontSize = control_fontsize;
			l_agirlik_kg.FontAttributes = control_font_attribute;
			if (lightRow)
			{
				l_agirlik_kg.TextColor = textcolor_LightRow;
				l_agirlik_kg.BackgroundColor = backcolor_LightRow;
			}
			else
			{
				l_agirlik_kg.TextColor = textcolor_row;
				l_agirlik_kg.BackgroundColor = backcolor_row;
			}
			Grid.SetRow(l_agirlik_kg, row);
			Grid.SetColumn(l_agirlik_kg, 0);
			gr.Children.Add(l_agirlik_kg);

			l_proje = new Label();
			l_proje.Margin = margin_control_;
			l_proje.HorizontalTextAlignment = t_horizantal_left;
			l_proje.VerticalTextAlignment = t_vertical_center;
			l_proje.FontSize = control_fontsize_;
			l_proje.FontAttributes = control_font_attribute_;
			l_proje.HorizontalOptions = l_opt_vertical_control;
			l_proje.VerticalOptions = l_opt_horizontal_control;
			if (lightRow)
			{
				l_proje.TextColor = textcolor_LightRow_;
				l_proje.BackgroundColor = backcolor_LightRow_;
			}
			else
			{
				l_proje.TextColor = textcolor_row_;
				l_proje.BackgroundColor = backcolor_row_;
			}

			// OnProjeClick checks the user's right to change the project before it opens the
			// picker.
			var tg5 = new TapGestureRecognizer()
			{

			};
			tg5.Tapped += OnProjeClick;
			l_proje.GestureRecognizers.Add(tg5);
			Grid.SetRow(l_proje, row);
			Grid.SetColumn(l_proje, 1);
			gr.Children.Add(l_proje);

			lightRow = !lightRow;

			row++;
			gr.RowDefinitions.Add(new RowDefinition { Height = height_control_row });
			l_agirlik_kg = new Label();
			l_agirlik_kg.InputTransparent = true;
			l_agirlik_kg.Margin = margin_control;
			l_agirlik_kg.Text = AppResource.evrakgirisi_sorumluluk_merkezi + " : ";
			l_agirlik_kg.HorizontalTextAlignment = t_horizantal_right;
			l_agirlik_kg.VerticalTextAlignment = t_vertical_center;
			l_agirlik_kg.FontSize = control_fontsize;
			l_agirlik_kg.FontAttributes = control_font_attribute;
			if (lightRow)
			{
				l_agirlik_kg.TextColor = textcolor_LightRow;
				l_agirlik_kg.BackgroundColor = backcolor_LightRow;
			}
			else
			{
				l_agirlik_kg.TextColor = textcolor_row;
				l_agirlik_kg.BackgroundColor = backcolor_row;
			}
			Grid.SetRow(l_agirlik_kg, row);
			Grid.SetColumn(l_agirlik_kg, 0);
			gr.Children.Add(l_agirlik_kg);

			l_sorumlulukmerkezi = new Label();
			l_sorumlulukmerkezi.Margin = margin_control_;
			l_sorumlulukmerkezi.HorizontalTextAlignment = t_horizantal_left;
			l_sorumlulukmerkezi.VerticalTextAlignment = t_vertical_center;
			l_sorumlulukmerkezi.FontSize = control_fontsize_;
			l_sorumlulukmerkezi.FontAttributes = control_font_attribute_;
			l_sorumlulukmerkezi.HorizontalOptions = l_opt_vertical_control;
			l_sorumlulukmerkezi.VerticalOptions = l_opt_horizontal_control;
			if (lightRow)
			{
				l_sorumlulukmerkezi.TextColor = textcolor_LightRow_;
				l_sorumlulukmerkezi.BackgroundColor = backcolor_LightRow_;
			}
			else
			{
				l_sorumlulukmerkezi.TextColor = textcolor_row_;
				l_sorumlulukmerkezi.BackgroundColor = backcolor_row_;
			}

			var tg6 = new TapGestureRecognizer()
			{

			};
			tg6.Tapped += OnSorumlulukMerkeziClick;
			l_sorumlulukmerkezi.GestureRecognizers.Add(tg6);

			Grid.SetRow(l_sorumlulukmerkezi, row);
			Grid.SetColumn(l_sorumlulukmerkezi, 1);
			gr.Children.Add(l_sorumlulukmerkezi);

			lightRow = !lightRow;

			row++;
			gr.RowDefinitions.Add(new RowDefinition { Height = height_control_row });
			l_agirlik_kg = new Label();
			l_agirlik_kg.InputTransparent = true;
			l_agirlik_kg.Margin = margin_control;
			l_agirlik_kg.Text = AppResource.genel_enlem + " : ";
			l_agirlik_kg.HorizontalTextAlignment = t_horizantal_right;
			l_agirlik_kg.VerticalTextAlignment = t_vertical_center;
			l_agirlik_kg.FontSize = control_fontsize;
			l_agirlik_kg.FontAttributes = control_font_attribute;
			if (lightRow)
			{
				l_agirlik_kg.TextColor = textcolor_LightRow;
				l_agirlik_kg.BackgroundColor = backcolor_LightRow;
			}
			else
			{
				l_agirlik_kg.TextColor = textcolor_row;
				l_agirlik_kg.BackgroundColor = backcolor_row;
			}
			Grid.SetRow(l_agirlik_kg, row);
			Grid.SetColumn(l_agirlik_kg, 0);
			gr.Children.Add(l_agirlik_kg);


			l_enlem = new Label();
			l_enlem.Margin = margin_control_;
			l_enlem.HorizontalTextAlignment = t_horizantal_left;
			l_enlem.VerticalTextAlignment = t_vertical_center;
			l_enlem.FontSize = control_fontsize_;
			l_enlem.FontAttributes = control_font_attribute_;
			l_enlem.HorizontalOptions = l_opt_vertical_control;
			l_enlem.VerticalOptions = l_opt_horizontal_control;
			if (lightRow)
			{
				l_enlem.TextColor = textcolor_LightRow_;
				l_enlem.BackgroundColor = backcolor_LightRow_;
			}
			else
			{
				l_enlem.TextColor = textcolor_row_;
				l_enlem.BackgroundColor = backcolor_row_;
			}
			Grid.SetRow(l_enlem, row);
			Grid.SetColumn(l_enlem, 1);
			gr.Children.Add(l_enlem);

			// The latitude and longitude rows each carry an icon that opens the map at the visit's
			// start coordinates, not at the address coordinates.
			var imgSiparisNotu2 = new Image
			{
				Source = "detay_ac.png",
				HorizontalOptions = new LayoutOptions(LayoutAlignment.End, false),
				VerticalOptions = new LayoutOptions(LayoutAlignment.Center, false),
				HeightRequest = 40,
				Aspect = Aspect.AspectFill,
				Margin = new Thickness(0)
			};

			var tg7 = new TapGestureRecognizer()
			{

			};
			tg7.Tapped += OnLokasyonHaritaAcTabbed;
			imgSiparisNotu2.GestureRecognizers.Add(tg7);

			Grid.SetRow(imgSiparisNotu2, row);
			Grid.SetColumn(imgSiparisNotu2, 1);

			gr.Children.Add(imgSiparisNotu2);

			lightRow = !lightRow;

			row++;
			gr.RowDefinitions.Add(new RowDefinition { Height = height_control_row });
			l_agirlik_kg = new Label();
			l_agirlik_kg.InputTransparent = true;
			l_agirlik_kg.Margin = margin_control;
			l_agirlik_kg.Text = AppResource.genel_boylam + " : ";
			l_agirlik_kg.HorizontalTextAlignment = t_horizantal_right;
			l_agirlik_kg.VerticalTextAlignment = t_vertical_center;
			l_agirlik_kg.FontSize = control_fontsize;
			l_agirlik_kg.FontAttributes = control_font_attribute;
			if (lightRow)
			{
				l_agirlik_kg.TextColor = textcolor_LightRow;
				l_agirlik_kg.BackgroundColor = backcolor_LightRow;
			}
			else
			{
				l_agirlik_kg.TextColor = textcolor_row;
				l_agirlik_kg.BackgroundColor = backcolor_row;
			}
			Grid.SetRow(l_agirlik_kg, row);
			Grid.SetColumn(l_agirlik_kg, 0);
			gr.Children.Add(l_agirlik_kg);


			l_boylam = new Label();
			l_boylam.Margin = margin_control_;
			l_boylam.HorizontalTextAlignment = t_horizantal_left;
			l_boylam.VerticalTextAlignment = t_vertical_center;
			l_boylam.FontSize = control_fontsize_;
			l_boylam.FontAttributes = control_font_attribute_;
			l_boylam.HorizontalOptions = l_opt_vertical_control;
			l_boylam.VerticalOptions = l_opt_horizontal_control;
			if (lightRow)
			{
				l_boylam.TextColor = textcolor_LightRow_;
				l_boylam.BackgroundColor = backcolor_LightRow_;
			}
			else
			{
				l_boylam.TextColor = textcolor_row_;
				l_boylam.BackgroundColor = backcolor_row_;
			}
			Grid.SetRow(l_boylam, row);
			Grid.SetColumn(l_boylam, 1);
			gr.Children.Add(l_boylam);

			var imgSiparisNotu3 = new Image
			{
				Source = "detay_ac.png",
				HorizontalOptions = new LayoutOptions(LayoutAlignment.End, false),
				VerticalOptions = new LayoutOptions(LayoutAlignment.Center, false),
				HeightRequest = 40,
				Aspect = Aspect.AspectFill,
				Margin = new Thickness(0)
			};

			var tg8 = new TapGestureRecognizer()
			{

			};
			tg8.Tapped += OnLokasyonHaritaAcTabbed;
			imgSiparisNotu3.GestureRecognizers.Add(tg8);

			Grid.SetRow(imgSiparisNotu3, row);
			Grid.SetColumn(imgSiparisNotu3, 1);

			gr.Children.Add(imgSiparisNotu3);

			lightRow = !lightRow;

			row++;
			gr.RowDefinitions.Add(new RowDefinition { Height = height_control_row });
			l_agirlik_kg = new Label();
			l_agirlik_kg.InputTransparent = true;
			l_agirlik_kg.Margin = margin_control;
			// This label is filled by EkranGuncelle only when both the start latitude and the
			// address latitude are nonzero.
			l_agirlik_kg.Text = "Adrese uzaklık : ";
			l_agirlik_kg.HorizontalTextAlignment = t_horizantal_right;
			l_agirlik_kg.VerticalTextAlignment = t_vertical_center;
			l_agirlik_kg.FontSize = control_fontsize;
			l_agirlik_kg.FontAttributes = control_font_attribute;
			if (lightRow)
			{
				l_agirlik_kg.TextColor = textcolor_LightRow;
				l_agirlik_kg.BackgroundColor = backcolor_LightRow;
			}
			else
			{
				l_agirlik_kg.TextColor = textcolor_row;
				l_agirlik_kg.BackgroundColor = backcolor_row;
			}
			Grid.SetRow(l_agirlik_kg, row);
			Grid.SetColumn(l_agirlik_kg, 0);
			gr.Children.Add(l_agirlik_kg);


			l_adreseuzaklik = new Label();
			l_adreseuzaklik.Margin = margin_control_;
			l_adreseuzaklik.HorizontalTextAlignment = t_horizantal_left;
			l_adreseuzaklik.VerticalTextAlignment = t_vertical_center;
			l_adreseuzaklik.FontSize = control_fontsize_;
			l_adreseuzaklik.FontAttributes = control_font_attribute_;
			l_adreseuzaklik.HorizontalOptions = l_opt_vertical_control;
			l_adreseuzaklik.VerticalOptions = l_opt_horizontal_control;
			if (lightRow)
			{
				l_adreseuzaklik.TextColor = textcolor_LightRow_;
				l_adreseuzaklik.BackgroundColor = backcolor_LightRow_;
			}
			else
			{
				l_adreseuzaklik.TextColor = textcolor_row_;
				l_adreseuzaklik.BackgroundColor = backcolor_row_;
			}
			Grid.SetRow(l_adreseuzaklik, row);
			Grid.SetColumn(l_adreseuzaklik, 1);
			gr.Children.Add(l_adreseuzaklik);

			lightRow = !lightRow;

			row++;
			// Button rows are twice the control row height: 2 × 50 = 100 units.
			gr.RowDefinitions.Add(new RowDefinition { Height = new GridLength(height_control_row.Value * 2) });
			b_lokasyon_bul = new Button();
			b_lokasyon_bul.Text = AppResource.genel_lokasyon_bul;
			b_lokasyon_bul.Margin = new Thickness(0, 5, 0, 5);
			b_lokasyon_bul.Clicked += B_lokasyon_bul_Clicked;
			// The style comes from the application resources; the as cast yields null if that
			// entry is not a Style.
			b_lokasyon_bul.Style = Application.Current.Resources["buttonStyle"] as Style;
			Grid.SetRow(b_lokasyon_bul, row);
			Grid.SetColumn(b_lokasyon_bul, 0);
			Grid.SetColumnSpan(b_lokasyon_bul, 2);
			gr.Children.Add(b_lokasyon_bul);

			lightRow = !lightRow;

			row++;
			gr.RowDefinitions.Add(new RowDefinition { Height = new GridLength(height_control_row.Value * 2) });
			b_onay = new Button();
			b_onay.Text = AppResource.anamenu_ziyarete_basla;
			b_onay.Margin = new Thickness(0, 5, 0, 5);
			b_onay.Clicked += B_onay_Clicked;
			b_onay.Style = Application.Current.Resources["buttonStyle"] as Style;
			Grid.SetRow(b_onay, row);
			Grid.SetColumn(b_onay, 0);
			Grid.SetColumnSpan(b_onay, 2);
			gr.Children.Add(b_onay);
			lightRow = !lightRow;

			row++;
			// EkranGuncelle must run after every value label above exists, because it assigns to
			// each one. The account picker then opens at once, so a new visit starts with choosing
			// an account.
			sv.Content = gr;
			s_ana.Children.Add(sv);
			EkranGuncelle();
			CariSecimiAc();
		}

		#region HaritaAc

		void OnCariAdresHaritaAcTabbed(object sender, EventArgs e)
		{
			// The pin uses the address coordinates stored by SetCariAdres; while no address is
			// chosen both are 0.
			Position pinpos = new Position(_ziyaret.zyrt_Cari_Adres_Enlem, _ziyaret.zyrt_Cari_Adres_Boylam);
			bool cari_kart_mi_adres_mi_ = false;
			// A parameter value of exactly 1 passes true as the lookup's second argument, and any
			// other value passes false. The same lookup is repeated in EkranGuncelle,
			// OnCariAdresClick and B_onay_Clicked.
			if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1) cari_kart_mi_adres_mi_ = true;
			Cari ac = CariSqlite.GetCariByCariKod(_ziyaret.zyrt_Cari_Kodu, cari_kart_mi_adres_mi_, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);

			// Only cari_unvan1 is used as the pin label.
			CariAdresMapAc(pinpos, ac.cari_unvan1);
		}

		/// <summary>
		/// Callers don't wait for the navigation to finish; the map page is pushed without
		/// animation.
		/// </summary>
		async void CariAdresMapAc(Position pinpos, string label)
		{
			List<Pin> pins = new List<Pin>();
			Pin p = new Pin { Type = PinType.Place, Position = pinpos, Label = label, Address = "" };
			pins.Add(p);

			var _map = new ShowMap(pins);
			await Navigation.PushAsync(_map, false);
		}

		void OnLokasyonHaritaAcTabbed(object sender, EventArgs e)
		{

			// The pin is placed at the start coordinates that LokasyonBulAsync fills, with an
			// empty label.
			Position pinpos = new Position(_ziyaret.zyrt_Baslama_Enlem, _ziyaret.zyrt_Baslama_Boylam);

			CariAdresMapAc(pinpos, "");
		}
		#endregion

		/// <summary>
		/// Copies the visit record onto the value labels. Every change handler calls it last, so
		/// any new field shown on the page needs its label assignment here.
		/// </summary>
		private void EkranGuncelle()
		{
			bool cari_kart_mi_adres_mi_ = false;
			if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1) cari_kart_mi_adres_mi_ = true;
			Cari ac = CariSqlite.GetCariByCariKod(_ziyaret.zyrt_Cari_Kodu, cari_kart_mi_adres_mi_, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);

			// The formats give day.month.year and 24-hour time, for example 14:05 for five past
			// two in the afternoon.
			l_tarih.Text = _ziyaret.zyrt_Tarihi.ToString("dd.MM.yyyy");
			l_saat.Text = _ziyaret.zyrt_Baslama_Saati.ToString("HH:mm");
			l_cari_kod.Text = _ziyaret.zyrt_Cari_Kodu;
			l_cari_unvan.Text = ac.cari_unvan1 + " " + ac.cari_unvan2;
			// Address number 0 means no address has been chosen and blanks the label. Otherwise
			// the label gets the display text of the account address with the matching number, and
			// keeps its previous text if no address matches.
			if (_ziyaret.zyrt_Cari_Adres_No != 0)
			{
				foreach (var adres in ac.CariAdresleri)
				{
					if (adres.adr_adres_no == _ziyaret.zyrt_Cari_Adres_No)
					{
						l_cari_adres.Text = adres.GosterAdres;
						break;
					}
				}
			}
			else
			{
				l_cari_adres.Text = "";
			}

			l_proje.Text = _ziyaret.zyrt_Proje_Kodu;
			l_sorumlulukmerkezi.Text = _ziyaret.zyrt_Sor_Mer_Kodu;
			l_enlem.Text = _ziyaret.zyrt_Baslama_Enlem.ToString();
			l_boylam.Text = _ziyaret.zyrt_Baslama_Boylam.ToString();

			// Distance is shown only when both latitudes are nonzero. DistanceTo is asked for
			// kilometers, so 0.2346 km × 1000 = 234.6 and N0 prints it as 235 metre, with the
			// current culture's group separator from 1000 up. If the calculation throws, the label
			// keeps its previous text.
			if (_ziyaret.zyrt_Baslama_Enlem != 0 && _ziyaret.zyrt_Cari_Adres_Enlem!=0)
			{
				try
				{
					var distance = new Coordinates(_ziyaret.zyrt_Cari_Adres_Enlem, _ziyaret.zyrt_Cari_Adres_Boylam).DistanceTo(new Coordinates(_ziyaret.zyrt_Baslama_Enlem, _ziyaret.zyrt_Baslama_Boylam), UnitOfLength.Kilometers);
					l_adreseuzaklik.Text = (distance * 1000).ToString("N0") + " metre";
				}
				catch
				{

				}
			}
			else
			{
				l_adreseuzaklik.Text = "";
			}
		}

		/// <summary>
		/// Opens a single-choice picker of the chosen account's addresses, sized 95 percent wide
		/// and high.
		/// </summary>
		private void OnCariAdresClick(object sender, EventArgs e)
		{
			if (_ziyaret.zyrt_Cari_Kodu == "")
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_cari_secimi_yapmadiniz);
				return;
			}
			bool cari_kart_mi_adres_mi_ = false;
			if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1) cari_kart_mi_adres_mi_ = true;
			Cari ac = CariSqlite.GetCariByCariKod(_ziyaret.zyrt_Cari_Kodu, cari_kart_mi_adres_mi_, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
			
			CariAdresSecimiSettings s = new CariAdresSecimiSettings();
			s.MultiSelect = false;
			s.GenislikYuzdesi = 95;
			s.YukseklikYuzdesi = 95;

			// Popup is set before Show so the back button can close the overlay. A selection goes
			// to Cariadressecimi_OnItemSelected and a cancel goes to Popup_OnCancel.
			CariAdresSecimi secilim = new CariAdresSecimi(this, anayapi, true, s, ac);
			Popup = secilim;
			secilim.OnItemSelected += Cariadressecimi_OnItemSelected;
			secilim.OnCancel += Popup_OnCancel;
			secilim.Show();
		}

		#region CariKoduClick
		void OnCariKoduClick(object sender, EventArgs e)
		{
			CariSecimiAc();
		}

		/// <summary>
		/// Opens the account picker, configured from user parameters. It also writes the listing
		/// option and the active group into AppBase, shared state that other code can read.
		/// </summary>
		void CariSecimiAc()
		{
			try
			{
				// Enum.Parse throws if the stored text names no member of the enum; the empty
				// catch then swallows the exception and no picker opens.
				AppBase.CariListelemeSecenek = (enum_CariListelemeSecenekleri)Enum.Parse(typeof(enum_CariListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultSecenek")._GetString);
				AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultAktifGrup")._GetString;
				CariSecimiSettings s = new CariSecimiSettings();
				s._KilitliCarileriKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKilitlileriKirmiziGoster")._GetBoolean;
				s._ListelemeCariBakiyeGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariBakiyeGoster")._GetBoolean;
				s._EFaturaAktif = AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean;
				s._ListelemeCariKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKoduGoster")._GetBoolean;
				s._ListelemeCariIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariIsmiGoster")._GetBoolean;
				// The stored integer is cast straight to CariSiralamaSekli.
				s.SiralamaSekli = (CariSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("ListelemeCariSiralamaSekli")._GetInt;
				s.GenislikYuzdesi = 95;
				s.YukseklikYuzdesi = 95;
				CariSecimi secilim = new CariSecimi(this, anayapi, s);
				Popup = secilim;
				secilim.OnCariSelected += Carisecimi_OnCariSelected;
				// The account picker can return either an account or a particular address of one;
				// each has its own handler.
				secilim.OnCariAdresSelected += Carisecimi_OnCariAdresSelected;
				secilim.OnCancel += Popup_OnCancel;
				secilim.Show();

			}
			catch { }
		}

		/// <summary>
		/// Selection handlers share one teardown: remove the overlay from anayapi, clear Popup,
		/// apply the choice, then dispose the picker. The picker is single-choice, so only the
		/// first item is read; an empty list would throw here.
		/// </summary>
		private void Cariadressecimi_OnItemSelected(CariAdresSecimi sender, string Tag, List<CariAdres> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;
			SetCariAdres(SelectedItem[0]);


			sender.Dispose();
			sender = null;

			GC.Collect();
		}

		/// <summary>
		/// An address chosen directly in the account picker goes through SetCariAdres and leaves
		/// zyrt_Cari_Kodu unchanged.
		/// </summary>
		private void Carisecimi_OnCariAdresSelected(CariSecimi sender, string Tag, CariAdres SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;
			SetCariAdres(SelectedItem);

			sender.Dispose();
			sender = null;

			GC.Collect();
		}

		/// <summary>
		/// Stores the address number and its GPS coordinates, converted to double. The address map
		/// icon and both distance checks read these values.
		/// </summary>
		private void SetCariAdres(CariAdres adres)
		{
			_ziyaret.zyrt_Cari_Adres_No = adres.adr_adres_no;
			_ziyaret.zyrt_Cari_Adres_Enlem = (double)adres.adr_gps_enlem;
			_ziyaret.zyrt_Cari_Adres_Boylam = (double)adres.adr_gps_boylam;
			EkranGuncelle();
		}

		/// <summary>
		/// A new account makes the old address invalid, so its number and coordinates are reset to
		/// 0. B_onay_Clicked treats 0 as no address, and EkranGuncelle shows nothing for it.
		/// </summary>
		private void Carisecimi_OnCariSelected(Gorunumler.Secim.CariSecimi sender, string Tag, Cari SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;


			_ziyaret.zyrt_Cari_Kodu = SelectedItem.cari_kod;
			_ziyaret.zyrt_Cari_Adres_No = 0;
			_ziyaret.zyrt_Cari_Adres_Enlem = 0;
			_ziyaret.zyrt_Cari_Adres_Boylam = 0;
			EkranGuncelle();

			sender.Dispose();
			sender = null;

			GC.Collect();
		}
		#endregion
		/// <summary>
		/// Opens the responsibility center picker only if a user parameter grants the right to
		/// change it; otherwise it shows a warning.
		/// </summary>
		private void OnSorumlulukMerkeziClick(object sender, EventArgs e)
		{
			if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSorumlulukMerkezi")._GetBoolean == false)
			{
				HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings s = new GenelListSecimiSettings();
			s.secili_kodlar = "";
			s.MultiSelect = false;
			s.BaslikOzel = AppResource.evrakgirisi_sorumluluk_merkezi_secimi;
			s.liste = SorumlulukMerkeziSqlite.GetSorumlulukMerkeziGenelList("");
			// Codes listed in the parameter, separated by commas, are removed from the list: A,B
			// removes the entries with codes A and B. Spaces are not trimmed, so A, B removes A
			// and " B".
			var gizlenecekSorMerKodlari = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekSorumlulukMerkeziKodlari")._GetString.Split(',');
			foreach (var gizle in gizlenecekSorMerKodlari)
			{
				var Kod = gizle;
				s.liste.RemoveAll(x => x.Kod == Kod);
			}
			// An empty parameter splits into one empty string, which removes entries with an empty
			// code. The none entry with code "" is inserted after the loop, so it always survives
			// at index 0.
			GenelList yok_s = new GenelList { Text = AppResource.genel_yok, Kod = "" };
			s.liste.Insert(0, yok_s);

			s.GenislikYuzdesi = 95;
			s.YukseklikYuzdesi = 95;
			s.AramaGoster = true;
			s.KodGoster = true;

			GenelListSecimi secilim = new GenelListSecimi(this, anayapi, s);
			Popup = secilim;
			secilim.OnItemSelected += OnSorumlulukMerkeziSelected;
			secilim.OnCancel += Popup_OnCancel;
			secilim.Show();
		}

		/// <summary>
		/// Same teardown as the other pickers, then the chosen code is stored in the record.
		/// </summary>
		private void OnSorumlulukMerkeziSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;

			string secilen_kod = SelectedItem[0].Kod;
			SorumlulukMerkezi s = new SorumlulukMerkezi();
			// The none entry with an empty code skips the lookup and takes som_kod from a new
			// SorumlulukMerkezi instead.
			if (secilen_kod != "")
			{
				s = SorumlulukMerkeziSqlite.GetSorumlulukMerkezi(secilen_kod);
			}
			
			_ziyaret.zyrt_Sor_Mer_Kodu = s.som_kod;
			EkranGuncelle();	

			sender.Dispose();
			sender = null;

			GC.Collect();
		}

		/// <summary>
		/// Same flow as the responsibility center picker, but the list lookup also receives the
		/// chosen account code and the ProjelerCariKodaGoreListelensin flag, so its result can
		/// depend on which account is chosen.
		/// </summary>
		private void OnProjeClick(object sender, EventArgs e)
		{
			if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeProje")._GetBoolean == false)
			{
				HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings s = new GenelListSecimiSettings();
			s.secili_kodlar = "";
			s.MultiSelect = false;
			s.BaslikOzel = AppResource.evrakgirisi_proje_secimi;
			s.liste = ProjeSqlite.GetProjeGenelList("", _ziyaret.zyrt_Cari_Kodu, AppBase.KullaniciParametreleri._GetParametre("ProjelerCariKodaGoreListelensin")._GetBoolean);
			var gizlenecekProjeKodlari = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekProjeKodlari")._GetString.Split(',');
			foreach (var gizle in gizlenecekProjeKodlari)
			{
				var Kod = gizle;
				s.liste.RemoveAll(x => x.Kod == Kod);
			}
			GenelList yok_s = new GenelList { Text = AppResource.genel_yok, Kod = "" };
			s.liste.Insert(0, yok_s);

			s.GenislikYuzdesi = 95;
			s.YukseklikYuzdesi = 95;
			s.AramaGoster = true;
			s.KodGoster = true;

			GenelListSecimi secilim = new GenelListSecimi(this, anayapi, s);
			Popup = secilim;
			secilim.OnItemSelected += OnProjeSelected;
			secilim.OnCancel += Popup_OnCancel;
			secilim.Show();
		}

		private void OnProjeSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{

			anayapi.Children.Remove(sender);
			Popup = null;

			string secilen_kod = SelectedItem[0].Kod;
			Proje s = new Proje();
			// The empty-code none entry takes pro_kodu from a new Proje instead of a lookup.
			if (secilen_kod != "")
			{
				s = ProjeSqlite.GetProje(secilen_kod);
			}
			
			_ziyaret.zyrt_Proje_Kodu = s.pro_kodu;
			EkranGuncelle();	

			sender.Dispose();
			sender = null;

			GC.Collect();
		}

		/// <summary>
		/// Shows the loading indicator and starts the lookup without awaiting it; LokasyonBulAsync
		/// hides the indicator on each of its exit paths.
		/// </summary>
		private void B_lokasyon_bul_Clicked(object sender, EventArgs e)
		{
			Acr.UserDialogs.UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
			LokasyonBulAsync();
		}

		/// <summary>
		/// Reads one position from the geolocator and stores it as the visit's start coordinates.
		/// If geolocation is unavailable or disabled, the same error is shown and the method
		/// returns without refreshing the page. Any exception shows its text, and the page is still
		/// refreshed with the coordinates unchanged.
		/// </summary>
		private async System.Threading.Tasks.Task LokasyonBulAsync()
		{
			try
			{
				var locator = DependencyService.Get<Plugin.Geolocator.Abstractions.IGeolocator>();
				if (locator.IsGeolocationAvailable == false)
				{
					Acr.UserDialogs.UserDialogs.Instance.HideLoading();
					HataGoster(AppResource.genel_hata, AppResource.genel_gps_acik_degil);
					return;
				}
				if (locator.IsGeolocationEnabled == false)
				{
					Acr.UserDialogs.UserDialogs.Instance.HideLoading();
					HataGoster(AppResource.genel_hata, AppResource.genel_gps_acik_degil);
					return;
				}
				// Asks for accuracy 50 and waits at most 10 seconds for a position.
				locator.DesiredAccuracy = 50;
				var p = await locator.GetPositionAsync(TimeSpan.FromSeconds(10));
				// The coordinates are stored in the record as float.
				_ziyaret.zyrt_Baslama_Enlem = (float)p.Latitude;
				_ziyaret.zyrt_Baslama_Boylam = (float)p.Longitude;
			}
			catch (Exception exc)
			{
				Acr.UserDialogs.UserDialogs.Instance.HideLoading();
				HataGoster(AppResource.genel_hata, exc.ToString());
			}
			Acr.UserDialogs.UserDialogs.Instance.HideLoading();
			EkranGuncelle();
		}
		/// <summary>
		/// Checks run in this order, and the first failure shows an error and stops: account
		/// chosen, address chosen, start location present when ZiyaretBaslamaBitirmeLokasyonZorunlu
		/// is set, and distance within the limit when ZiyaretCariAdresLokasyonMesafeKontrolu is
		/// set. Only after all of them pass is the record saved.
		/// </summary>
		private async void B_onay_Clicked(object sender, EventArgs e)
		{
			

			if (_ziyaret.zyrt_Cari_Kodu == "")
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_cari_secimi_yapmadiniz);
				return;
			}

			if (_ziyaret.zyrt_Cari_Adres_No == 0)
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_adres_secimi_yapmadiniz);
				return;
			}


			// A start latitude of exactly 0 counts as no location.
			if (AppBase.KullaniciParametreleri._GetParametre("ZiyaretBaslamaBitirmeLokasyonZorunlu")._GetBoolean)
			{
				if (_ziyaret.zyrt_Baslama_Enlem == 0)
				{
					HataGoster(AppResource.genel_hata, "Lokasyon bulunmak zorunda.");
					return;
				}
			}


			if (AppBase.KullaniciParametreleri._GetParametre("ZiyaretCariAdresLokasyonMesafeKontrolu")._GetBoolean)
			{
				// The distance check applies only when the chosen address has a nonzero latitude.
				if (_ziyaret.zyrt_Cari_Adres_Enlem != 0)
				{
					// Reads today's route for the representative. The visit counts as on the route
					// when one route item matches both the account code and the address number.
					bool rotada_mi_ = false;
					foreach (var cariRota in TemsilciSqlite.GetCariRotaListItems(AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString, DateTime.Now, CariSiralamaSekli.CariKodu, false))
					{
						if (cariRota.cari_kod == _ziyaret.zyrt_Cari_Kodu && cariRota.CariAdres.adr_adres_no == _ziyaret.zyrt_Cari_Adres_No)
						{
							rotada_mi_ = true;break;
						}
					}
					bool devam_et_ = true;
					// Off-route visits skip the distance check only when
					// RotaDisiZiyaretlerdeMesafeKontroluYapma is set; otherwise the check runs for
					// every visit.
					if (rotada_mi_ == false && AppBase.KullaniciParametreleri._GetParametre("RotaDisiZiyaretlerdeMesafeKontroluYapma")._GetBoolean)
					{
						devam_et_ = false;
					}
					if (devam_et_ == true)
					{
						var distance = new Coordinates(_ziyaret.zyrt_Cari_Adres_Enlem, _ziyaret.zyrt_Cari_Adres_Boylam).DistanceTo(new Coordinates(_ziyaret.zyrt_Baslama_Enlem, _ziyaret.zyrt_Baslama_Boylam), UnitOfLength.Kilometers);
						// The allowed meters come from a user parameter and are replaced by the
						// account's cari_vade_fark_yuz2 whenever that is nonzero. Example: with a
						// limit of 300, a distance of 0.35 km gives 350 m > 300, so the visit is
						// refused.
						double izinVerilenMesafeM = AppBase.KullaniciParametreleri._GetParametre("ZiyaretCariAdresLokasyonMesafeMaksimumMetre")._GetInt;
						bool cari_kart_mi_adres_mi_ = false;
						if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1) cari_kart_mi_adres_mi_ = true;
						Cari ac = CariSqlite.GetCariByCariKod(_ziyaret.zyrt_Cari_Kodu, cari_kart_mi_adres_mi_, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
						if (ac.cari_vade_fark_yuz2 != 0)
						{
							izinVerilenMesafeM = ac.cari_vade_fark_yuz2;
						}
						if (distance * 1000 > izinVerilenMesafeM)
						{
							HataGoster(AppResource.genel_hata, "Adrese olan mesafe izin verilen " + izinVerilenMesafeM.ToString() + " metreden daha fazla.");
							return;
						}
					}
				}
			}
			#region ZiyaretDosyaYaz


			try
			{
				// One file per firm, user and day. Single-digit months and days get no leading
				// zero. FileMode.Create overwrites an existing file, so a later visit started on
				// the same day replaces the earlier file.
				string ziyaret_dosyasi = "ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + ".zyr";
				FileStream sw = new FileStream(AppBase.FenveliaPlatformTools.GetFileNameWithPath(ziyaret_dosyasi), FileMode.Create);
				// The record is written in local-save mode, and the page is popped only after the
				// stream is written and closed. Any failure is swallowed and the page stays open
				// with no message.
				Ziyaret.WriteToStream(_ziyaret,sw, Ziyaret.enum_YazmaTipi.lokal_kayit);
				sw.Close();
				sw.Dispose();
				sw = null;
				Navigation.PopAsync();
			}
			catch { }
			#endregion
		}

		#region Navigasyon

		/// <summary>
		/// The header back arrow leads to the same confirmation as the hardware back button.
		/// </summary>
		private void Navigasyon_OnGeriClicked()
		{
			Kapat();
		}

		/// <summary>
		/// Always returns true, so the platform never handles back itself. An open picker is asked
		/// to hide, and Popup is cleared only if _Hide reports success; with no picker open, the
		/// exit confirmation is shown.
		/// </summary>
		protected override bool OnBackButtonPressed()
		{
			if (Popup == null) Kapat();
			else
			{
				if (Popup._Hide()) Popup = null;
			}
			return true;
		}
		/// <summary>
		/// Leaves only when the user confirms in the yes/cancel dialog.
		/// </summary>
		private async void Kapat()
		{
			if (await DisplayAlert(AppResource.genel_onay, AppResource.genel_cikis_yapmak_istiyor_musunuz, AppResource.genel_evet, AppResource.genel_vazgec) == true)
			{
				CikisYap();
			}
		}
		#endregion


		/// <summary>
		/// Pops this page without saving the visit. The pop is not awaited, so GC.Collect runs
		/// right after it starts.
		/// </summary>
		private void CikisYap()
		{
			Navigation.PopAsync();
			GC.Collect();
		}
		/// <summary>
		/// Cancel path for all pickers: disposes the open picker and clears Popup.
		/// </summary>
		public void Popup_OnCancel()
		{
			if (Popup != null) Popup.Dispose();
			Popup = null;
			GC.Collect();
		}

		/// <summary>
		/// Hides any loading indicator first so the alert does not appear under it. The alert is
		/// not awaited, so the caller continues at once.
		/// </summary>
		public void HataGoster(string baslik, string text)
		{

			Acr.UserDialogs.UserDialogs.Instance.HideLoading();
			DisplayAlert(baslik, text, AppResource.genel_tamam);
		}

		/// <summary>
		/// Records the new size only when it differs from the last one seen.
		/// </summary>
		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			if (this.width != width || this.height != height)
			{
				this.width = width;
				this.height = height;
				

			}
		}

		/// <summary>
		/// Forces a garbage collection each time the page leaves the screen, including when a map
		/// page is pushed on top of it.
		/// </summary>
		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			GC.Collect();
		}


	}
}
