/*
 * Builds, entirely in code, a list cell that shows one CariYetkili as a scrolling two-column grid:
 * one header row followed by six caption/value rows. The constructor creates every label once and
 * keeps the value labels in fields. OnBindingContextChanged later writes text into those fields,
 * so it depends on the constructor having run first. A map icon in the l_adres row sends taps to
 * OnCariAdresHaritaAcTabbed. That handler reads the address GPS coordinates, looks up the Cari
 * record through CariSqlite and calls CariAdresMapAc, which pushes a ShowMap page with a single
 * pin through the page passed to the constructor.
 */
using Fenvelia.Mikro.Bankalar;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.CariHesaplar.CariYetkilileri;
using Xamarin.Forms.Maps;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class CariYetkililerCell : ViewCell
    {
        /// <summary>
        /// Value labels kept as fields so OnBindingContextChanged can refill them each time the
        /// cell is bound; the caption labels are locals because their text is fixed at
        /// construction.
        /// </summary>
        Label l_yetkili_adi_soyadi;
        Label l_unvan;
        Label l_eposta;
        Label l_gsm;
        Label l_adres;
        Label l_tel1;
        Label l_tel2;

        /// <summary>
        /// A Cell has no Navigation of its own, so map pages are pushed through this page.
        /// </summary>
        Page _mainpage;
        public CariYetkililerCell(Page mainpage)
        {
            _mainpage = mainpage;
            InitializeComponent();

            // The grid is wrapped in a ScrollView, so content taller than the cell scrolls instead
            // of being clipped.
            ScrollView scroll = new ScrollView();

            Grid grd = new Grid();
            grd.ColumnSpacing = 0;
            grd.RowSpacing = 1;
            grd.Margin = 0;


            grd.RowDefinitions = new RowDefinitionCollection();
            grd.ColumnDefinitions = new ColumnDefinitionCollection();
            // Column 0 is a fixed 120 units for captions; column 1 takes all remaining width for
            // values.
            grd.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(120, GridUnitType.Absolute) });
            grd.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            // Running row index: each block adds its RowDefinition before placing children at
            // sira, then increments it. The header ends up at 0 and l_unvan through l_tel2 at 1 to
            // 6.
            int sira = 0;

            // Alternates the background per data row: rows 1, 3 and 5 get #F0F0F0 and rows 2, 4
            // and 6 get #E9E9E9, while the text colors are the same in both states.
            bool ColorTersMi = false;
            GridLength BaslikRowHeight = new GridLength(25, GridUnitType.Absolute);
            Color BasliklLabelBackgroundColor = Color.FromHex("#e2e2e2");
            Color BasliklLabelTextColor = Color.FromHex("#4b2300");
            LayoutOptions BasliklLabelVerticalOption = new LayoutOptions(LayoutAlignment.Center, true);
            LayoutOptions BasliklLabelHorizontalOption = new LayoutOptions(LayoutAlignment.Center, true);
            TextAlignment BasliklLabelHorizontalTextAlign = TextAlignment.Center;
            TextAlignment BasliklLabelVerticalTextAlign = TextAlignment.Center;
            double BasliklLabelFontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
            int BasliklLabelCoulumnSpan = 2;

            GridLength RowHeight = new GridLength(50, GridUnitType.Absolute);
            TextAlignment DataLabelHorizontalTextAlign = TextAlignment.End;
            TextAlignment DataLabelVerticalTextAlign = TextAlignment.Center;
            double DataLabelFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            Thickness DataLabelMargin = new Thickness(0, 0, 0, 0);
            FontAttributes DataLabelFontAttributes = FontAttributes.Bold;

            Color DataLabelTextColorNormalColor = Color.FromHex("#101010");
            Color DataLabelBackgroundColorNormalColor = Color.FromHex("#F0F0F0");

            Color DataLabelTextColorInvertColor = Color.FromHex("#101010");
            Color DataLabelBackgroundColorInvertColor = Color.FromHex("#E9E9E9");

            TextAlignment DataValueLabelHorizontalTextAlign = TextAlignment.Start;
            TextAlignment DataValueLabelVerticalTextAlign = TextAlignment.Center;

            LayoutOptions DataValueLabelVerticalOption = new LayoutOptions(LayoutAlignment.Center, true);
            LayoutOptions DataValueLabelHorizontalOption = new LayoutOptions(LayoutAlignment.Center, true);

            double DataValueLabelFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            Thickness DataValueLabelMargin = new Thickness(0, 0, 0, 0);
            FontAttributes DataValueLabelFontAttributes = FontAttributes.Bold;

            Color DatavalueLabelTextColorNormalColor = Color.FromHex("#005d8d");
            Color DatavalueLabelBackgroundColorNormalColor = Color.FromHex("#F0F0F0");

            Color DatavalueLabelTextColorInvertColor = Color.FromHex("#005d8d");
            Color DatavalueLabelBackgroundColorInvertColor = Color.FromHex("#E9E9E9");

            // Header row, 25 units high, holding the name and salutation set in
            // OnBindingContextChanged.
            grd.RowDefinitions.Add(new RowDefinition() { Height = BaslikRowHeight });
            l_yetkili_adi_soyadi = new Label()
            {
                TextColor = BasliklLabelBackgroundColor,
                BackgroundColor = BasliklLabelTextColor,
                VerticalOptions = BasliklLabelVerticalOption,
                HorizontalOptions = BasliklLabelHorizontalOption,
                HorizontalTextAlignment = BasliklLabelHorizontalTextAlign,
                VerticalTextAlignment = BasliklLabelVerticalTextAlign,
                FontSize = BasliklLabelFontSize
            };

            Grid.SetRow(l_yetkili_adi_soyadi, sira);
            Grid.SetColumn(l_yetkili_adi_soyadi, 0);
            // Spans both columns so the header is centred across the whole cell width.
            Grid.SetColumnSpan(l_yetkili_adi_soyadi, BasliklLabelCoulumnSpan);
            grd.Children.Add(l_yetkili_adi_soyadi);
            sira++;

            grd.RowDefinitions.Add(new RowDefinition() { Height = RowHeight });
            // Caption labels are InputTransparent, so taps on them pass through to whatever lies
            // beneath.
            Label l_unvan_caption = new Label()
            {
                InputTransparent = true,
                Margin = DataLabelMargin,
                Text = AppResource.cari_yetkili_unvan + " :",
                HorizontalTextAlignment = DataLabelHorizontalTextAlign,
                VerticalTextAlignment = DataLabelVerticalTextAlign,
                FontSize = DataLabelFontSize,
                FontAttributes = DataLabelFontAttributes,
                TextColor = ColorTersMi ? DataLabelTextColorInvertColor : DataLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DataLabelBackgroundColorInvertColor : DataLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_unvan_caption, sira);
            Grid.SetColumn(l_unvan_caption, 0);
            grd.Children.Add(l_unvan_caption);

            l_unvan = new Label()
            {
                Margin = DataValueLabelMargin,
                HorizontalTextAlignment = DataValueLabelHorizontalTextAlign,
                VerticalTextAlignment = DataValueLabelVerticalTextAlign,
                FontSize = DataValueLabelFontSize,
                FontAttributes = DataValueLabelFontAttributes,
                HorizontalOptions = DataValueLabelHorizontalOption,
                VerticalOptions = DataValueLabelVerticalOption,
                TextColor = ColorTersMi ? DatavalueLabelTextColorInvertColor : DatavalueLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DatavalueLabelBackgroundColorInvertColor : DatavalueLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_unvan, sira);
            Grid.SetColumn(l_unvan, 1);
            grd.Children.Add(l_unvan);

            // Toggled after every data row so the next row uses the other background color.
            ColorTersMi = !ColorTersMi;
            sira++;

            grd.RowDefinitions.Add(new RowDefinition() { Height = RowHeight });
            Label l_eposta_caption = new Label()
            {
                InputTransparent = true,
                Margin = DataLabelMargin,
                Text = AppResource.genel_eposta + " : ",
                HorizontalTextAlignment = DataLabelHorizontalTextAlign,
                VerticalTextAlignment = DataLabelVerticalTextAlign,
                FontSize = DataLabelFontSize,
                FontAttributes = DataLabelFontAttributes,
                TextColor = ColorTersMi ? DataLabelTextColorInvertColor : DataLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DataLabelBackgroundColorInvertColor : DataLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_eposta_caption, sira);
            Grid.SetColumn(l_eposta_caption, 0);
            grd.Children.Add(l_eposta_caption);

            l_eposta = new Label()
            {
                Margin = DataValueLabelMargin,
                HorizontalTextAlignment = DataValueLabelHorizontalTextAlign,
                VerticalTextAlignment = DataValueLabelVerticalTextAlign,
                FontSize = DataValueLabelFontSize,
                FontAttributes = DataValueLabelFontAttributes,
                HorizontalOptions = DataValueLabelHorizontalOption,
                VerticalOptions = DataValueLabelVerticalOption,
                TextColor = ColorTersMi ? DatavalueLabelTextColorInvertColor : DatavalueLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DatavalueLabelBackgroundColorInvertColor : DatavalueLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_eposta, sira);
            Grid.SetColumn(l_eposta, 1);
            grd.Children.Add(l_eposta);

            ColorTersMi = !ColorTersMi;
            sira++;
            grd.RowDefinitions.Add(new RowDefinition() { Height = RowHeight });
            Label l_gsm_caption = new Label()
            {
                InputTransparent = true,
                Margin = DataLabelMargin,
                Text = "Gsm : ",
                HorizontalTextAlignment = DataLabelHorizontalTextAlign,
                VerticalTextAlignment = DataLabelVerticalTextAlign,
                FontSize = DataLabelFontSize,
                FontAttributes = DataLabelFontAttributes,
                TextColor = ColorTersMi ? DataLabelTextColorInvertColor : DataLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DataLabelBackgroundColorInvertColor : DataLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_gsm_caption, sira);
            Grid.SetColumn(l_gsm_caption, 0);
            grd.Children.Add(l_gsm_caption);

            // No HorizontalOptions or VerticalOptions are set here, so this label keeps the
            // default Fill layout instead of the centred options used by l_unvan and l_eposta.
            l_gsm = new Label()
            {
                Margin = DataValueLabelMargin,
                HorizontalTextAlignment = DataValueLabelHorizontalTextAlign,
                VerticalTextAlignment = DataValueLabelVerticalTextAlign,
                FontSize = DataValueLabelFontSize,
                FontAttributes = DataValueLabelFontAttributes,
                TextColor = ColorTersMi ? DatavalueLabelTextColorInvertColor : DatavalueLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DatavalueLabelBackgroundColorInvertColor : DatavalueLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_gsm, sira);
            Grid.SetColumn(l_gsm, 1);
            grd.Children.Add(l_gsm);

            ColorTersMi = !ColorTersMi;
            sira++;

            // The address row is 80 units high, taller than the 50-unit rows, because an address
            // can wrap onto several lines and this row also holds the map icon.
            grd.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(80, GridUnitType.Absolute) });
            Label l_sehir_caption = new Label()
            {
                InputTransparent = true,
                Margin = DataLabelMargin,
                Text = AppResource.cari_adres + " : ",
                HorizontalTextAlignment = DataLabelHorizontalTextAlign,
                VerticalTextAlignment = DataLabelVerticalTextAlign,
                FontSize = DataLabelFontSize,
                FontAttributes = DataLabelFontAttributes,
                TextColor = ColorTersMi ? DataLabelTextColorInvertColor : DataLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DataLabelBackgroundColorInvertColor : DataLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_sehir_caption, sira);
            Grid.SetColumn(l_sehir_caption, 0);
            grd.Children.Add(l_sehir_caption);

            // Like l_gsm, this label keeps the default Fill layout, so its background fills the
            // whole value cell.
            l_adres = new Label()
            {
                Margin = DataValueLabelMargin,
                HorizontalTextAlignment = DataValueLabelHorizontalTextAlign,
                VerticalTextAlignment = DataValueLabelVerticalTextAlign,
                FontSize = DataValueLabelFontSize,
                FontAttributes = DataValueLabelFontAttributes,
                TextColor = ColorTersMi ? DatavalueLabelTextColorInvertColor : DatavalueLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DatavalueLabelBackgroundColorInvertColor : DatavalueLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_adres, sira);
            Grid.SetColumn(l_adres, 1);
            grd.Children.Add(l_adres);

            // Placed in the same cell as l_adres and aligned to the End, so the 40-unit icon sits
            // over the right edge of the address text.
            Image imadresMap = new Image()
            {
                Source = "detay_ac.png",
                HorizontalOptions = new LayoutOptions(LayoutAlignment.End, false),
                VerticalOptions = new LayoutOptions(LayoutAlignment.Center, false),
                HeightRequest = 40,
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(0, 0, 0, 0)
            };
            // Tapping the icon opens the map; a tap on the address text itself does nothing.
            TapGestureRecognizer imadresMaptoch = new TapGestureRecognizer();
            imadresMaptoch.Tapped += OnCariAdresHaritaAcTabbed;
            imadresMap.GestureRecognizers.Add(imadresMaptoch);
            Grid.SetRow(imadresMap, sira);
            Grid.SetColumn(imadresMap, 1);
            grd.Children.Add(imadresMap);

            ColorTersMi = !ColorTersMi;
            sira++;

            grd.RowDefinitions.Add(new RowDefinition() { Height = RowHeight });
            Label l_tel1_caption = new Label()
            {
                InputTransparent = true,
                Margin = DataLabelMargin,
                Text = AppResource.cari_tel1 + " : ",
                HorizontalTextAlignment = DataLabelHorizontalTextAlign,
                VerticalTextAlignment = DataLabelVerticalTextAlign,
                FontSize = DataLabelFontSize,
                FontAttributes = DataLabelFontAttributes,
                TextColor = ColorTersMi ? DataLabelTextColorInvertColor : DataLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DataLabelBackgroundColorInvertColor : DataLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_tel1_caption, sira);
            Grid.SetColumn(l_tel1_caption, 0);
            grd.Children.Add(l_tel1_caption);

            l_tel1 = new Label()
            {
                Margin = DataValueLabelMargin,
                HorizontalTextAlignment = DataValueLabelHorizontalTextAlign,
                VerticalTextAlignment = DataValueLabelVerticalTextAlign,
                FontSize = DataValueLabelFontSize,
                FontAttributes = DataValueLabelFontAttributes,
                HorizontalOptions = DataValueLabelHorizontalOption,
                VerticalOptions = DataValueLabelVerticalOption,
                TextColor = ColorTersMi ? DatavalueLabelTextColorInvertColor : DatavalueLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DatavalueLabelBackgroundColorInvertColor : DatavalueLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_tel1, sira);
            Grid.SetColumn(l_tel1, 1);
            grd.Children.Add(l_tel1);

            ColorTersMi = !ColorTersMi;
            sira++;

            grd.RowDefinitions.Add(new RowDefinition() { Height = RowHeight });
            Label l_tel2_caption = new Label()
            {
                InputTransparent = true,
                Margin = DataLabelMargin,
                Text = AppResource.cari_tel2 + " : ",
                HorizontalTextAlignment = DataLabelHorizontalTextAlign,
                VerticalTextAlignment = DataLabelVerticalTextAlign,
                FontSize = DataLabelFontSize,
                FontAttributes = DataLabelFontAttributes,
                TextColor = ColorTersMi ? DataLabelTextColorInvertColor : DataLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DataLabelBackgroundColorInvertColor : DataLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_tel2_caption, sira);
            Grid.SetColumn(l_tel2_caption, 0);
            grd.Children.Add(l_tel2_caption);

            l_tel2 = new Label()
            {
                Margin = DataValueLabelMargin,
                HorizontalTextAlignment = DataValueLabelHorizontalTextAlign,
                VerticalTextAlignment = DataValueLabelVerticalTextAlign,
                FontSize = DataValueLabelFontSize,
                FontAttributes = DataValueLabelFontAttributes,
                HorizontalOptions = DataValueLabelHorizontalOption,
                VerticalOptions = DataValueLabelVerticalOption,
                TextColor = ColorTersMi ? DatavalueLabelTextColorInvertColor : DatavalueLabelTextColorNormalColor,
                BackgroundColor = ColorTersMi ? DatavalueLabelBackgroundColorInvertColor : DatavalueLabelBackgroundColorNormalColor,
            };
            Grid.SetRow(l_tel2, sira);
            Grid.SetColumn(l_tel2, 1);
            grd.Children.Add(l_tel2);

            // Last toggle and increment; no row follows, so these values are not read again.
            ColorTersMi = !ColorTersMi;
            sira++;


            // The grid becomes the scroll content, and the scroll is added to s_ana, which
            // InitializeComponent must have created before this line runs.
            scroll.Content = grd;
            s_ana.Children.Add(scroll);
        }

        /// <summary>
        /// Takes the current BindingContext as CariYetkili and turns its address coordinates into a
        /// map Position. It then fetches the Cari record for mye_cari_kod so the pin can be
        /// labelled with cari_unvan1.
        /// </summary>
        private void OnCariAdresHaritaAcTabbed(object sender, EventArgs e)
        {
            CariYetkili seciliCariYetkili = this.BindingContext as CariYetkili;

            // adr_gps_enlem goes in as latitude and adr_gps_boylam as longitude; both are cast to
            // double because Position takes doubles.
            Position seciliCariAdresPosition = new Position(
                (double)seciliCariYetkili.Adres.adr_gps_enlem,
                (double)seciliCariYetkili.Adres.adr_gps_boylam);

            bool TemsilciCariKartMiAdresMi = false;

            // The user parameter TemsilciCariKartMiAdresMi is stored as an int; only the value 1
            // turns the flag on, and any other value leaves it false.
            if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
            {
                TemsilciCariKartMiAdresMi = true;
            }

            // The lookup also receives the flag and the CariPersonelKodu user parameter, so the
            // result depends on those two settings as well as on the account code.
            Cari c = CariSqlite.GetCariByCariKod(seciliCariYetkili.mye_cari_kod, TemsilciCariKartMiAdresMi, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
            CariAdresMapAc(seciliCariAdresPosition, c.cari_unvan1);
        }

        /// <summary>
        /// async void so it can be called from the tap handler without awaiting it; the list always
        /// holds exactly one PinType.Place pin.
        /// </summary>
        async void CariAdresMapAc(Position pinpos, string label)
        {
            var list = new List<Pin>();
            Pin seciliCaripin = new Pin()
            {
                Type = PinType.Place,

                Position = pinpos,

                Label = label
            };
            list.Add(seciliCaripin);

            ShowMap harita = new ShowMap(list);
            // The second argument, false, pushes the page without animation.
            await _mainpage.Navigation.PushAsync(harita, false);
        }

        /// <summary>
        /// Cells are reused while the list scrolls, so every label is rewritten on each rebind. If
        /// the new context is null or is not a CariYetkili, the labels keep the text from the
        /// previous item.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            CariYetkili cariyetkili = this.BindingContext as CariYetkili;
            if (cariyetkili != null)
            {
                // mye_unvan is shown through EnumToLocalizedString rather than as its raw value.
                this.l_unvan.Text = cariyetkili.mye_unvan.EnumToLocalizedString();

                string cinsiyet = "";
                // Only enum_mye_hitap.Bay gets cari_bay; every other value, including unexpected
                // ones, falls back to cari_bayan. For example, isim "X", soyisim "Y" and Bay give
                // "X Y (" + cari_bay + ")".
                if (cariyetkili.mye_hitap == (int)enum_mye_hitap.Bay)
                    cinsiyet = " (" + AppResource.cari_bay + ")";
                else
                    cinsiyet = " (" + AppResource.cari_bayan + ")";

                l_yetkili_adi_soyadi.Text = cariyetkili.mye_isim + " " + cariyetkili.mye_soyisim + cinsiyet;
                l_eposta.Text = cariyetkili.mye_email_adres;
                l_gsm.Text = cariyetkili.mye_cep_telno;

                // The address and the two phone values come from the nested Adres object through
                // its Goster* properties, not from fields on the contact itself.
                l_adres.Text = cariyetkili.Adres.GosterAdres;
                l_tel1.Text = cariyetkili.Adres.GosterTel1;
                l_tel2.Text = cariyetkili.Adres.GosterTel2;
            }
        }
    }
}
