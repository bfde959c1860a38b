/*
 * Builds a popup form that edits one Tahsilatlar.Tahsilat record against an Evraklar.Evrak and
 * hands the edited record to subscribers of OnTahsilatEkleEkle. The constructor only stores
 * references; Show loads the XAML, builds a two-column grid of header and value labels in code,
 * and calls EkranGuncelle, which writes every value label from _tahsilat. Tapping a value label
 * opens a selection or input popup, and that popup's callback writes into _tahsilat, removes the
 * popup, calls EkranGuncelle and disposes it. The add button checks required values and, for cinsi
 * cek when a user parameter asks for it, first runs a chain of bank, city, branch and detail
 * popups before the event is raised.
 */
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class TahsilatEkleme : PopupGorunumBase
    {

        /// <summary>
        /// Custom title; when it is "" Show falls back to a resource string.
        /// </summary>
        private string _Baslik;
        /// <summary>
        /// Document that gives context: the cari account, currency group, firm, branch, evraktipi
        /// and current yekun used in balance and default lookups.
        /// </summary>
        private Evraklar.Evrak _evrak;
        /// <summary>
        /// Record being edited. Every popup callback writes into this instance and it is the object
        /// passed to OnTahsilatEkleEkle, so callers see edits in place.
        /// </summary>
        private Tahsilatlar.Tahsilat _tahsilat;
         
        /// <summary>
        /// Hidden picker, created in Show and focused from Vadesi_Tapped, so the date dialog opens
        /// without a visible control on the form.
        /// </summary>
        DatePicker dp_vade;

        /// <summary>
        /// Created only when TahsilatEklemeCariBakiyeGoster is true; otherwise this and
        /// l_carikalanbakiye stay null.
        /// </summary>
        Label l_caribakiye;
        Label l_carikalanbakiye;

        /// <summary>
        /// Value labels filled by EkranGuncelle. Most carry a tap recognizer that opens that
        /// field's editor, so they must exist before EkranGuncelle runs.
        /// </summary>
        Label l_cinsi;
        Label l_vadesi;
        Label l_kasabankakodu;
        Label l_tutar;
        Label l_karsihesapdovizkuru;
        Label l_aciklama;

        /// <summary>
        /// Its caption depends on _evrak.evraktipi and its click runs validation before the event
        /// is raised.
        /// </summary>
        Button b_ekle;

        /// <summary>
        /// Only stores arguments. No UI exists until Show runs InitializeComponent, so Show must be
        /// called before anything that touches v_navigasyon, anayapi or the labels.
        /// </summary>
        public TahsilatEkleme(ContentPage parent_page, AbsoluteLayout parent_view, string Baslik, Evraklar.Evrak evrak, Tahsilatlar.Tahsilat tahsilat)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _Baslik = Baslik;
            _evrak = evrak;
            _tahsilat = tahsilat;
        }

        public void Show()
        {
            // InitializeComponent runs here and not in the constructor, so the XAML elements
            // v_navigasyon, anayapi and s_hersey are created each time Show is called.
            InitializeComponent();

            // A null _Baslik is not equal to "", so it would be assigned as the title instead of
            // taking the resource fallback.
            if (_Baslik != "")
            {
                v_navigasyon._BaslikText = _Baslik;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.evrakgirisi_tahsilat_girisi;
            }

            // The header is set up as a plain title bar: single select, with filter and search
            // hidden. Its cancel closes this popup through _Hide.
            v_navigasyon._MultiSelect = false;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;

            // Rows are built in code inside this ScrollView so a long form, with the optional
            // balance rows, can scroll inside the popup.
            var s_ic = new ScrollView { Padding = new Thickness(0), HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            
            var ic_grid = new Grid() { ColumnSpacing = 0, RowSpacing = 1, Margin = new Thickness(0) };
            ic_grid.RowDefinitions = new RowDefinitionCollection();
            ic_grid.ColumnDefinitions = new ColumnDefinitionCollection();
            // Column 0 is fixed at 140 units for captions and column 1 takes the remaining width
            // for values.
            ic_grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140, GridUnitType.Absolute) });
            ic_grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // _row is the next free grid row and _BackgroundColor flips after each row to
            // alternate the header and value colour pairs. Every block below reads both and then
            // advances them.
            int _row = 0;
            bool _BackgroundColor = false;
            GridLength _rowHeight = new GridLength(40, GridUnitType.Absolute);
            Color _colorBackgroundAcik = Color.FromHex("#e2e2e2");
            Color _colorBackgroundKoyu = Color.FromHex("#4b2300");
            LayoutOptions _LayoutOptionsLeftCenter = new LayoutOptions(LayoutAlignment.Fill, true);
            LayoutOptions _LayoutOptionsRightCenter = new LayoutOptions(LayoutAlignment.Fill, true);
            GridLength _baslik_row_height = new GridLength(50, GridUnitType.Absolute);

            var HEADER_left_horizontaloption = TextAlignment.End;
            var header_right_horizontaloption = TextAlignment.Center;
            var header_fontsize = 14.0;
            var header_margin = new Thickness(0, 0, 0, 0);
            var header_fontattributes = FontAttributes.Italic;
            var header_lightTextColor = Color.FromHex("#101010");
            var header_lightBackgroundColor = Color.FromHex("#F0F0F0");
            var header_blackTextColor = Color.FromHex("#101010");
            var header_blackBackgroundColor = Color.FromHex("#E9E9E9");
            var single_textalign = TextAlignment.Start;
            var single_textalign2 = TextAlignment.Center;
            var single_fontsize = 14.0;
            var single_margin = new Thickness(0, 0, 0, 0);
            var single_fontattributes = FontAttributes.Bold;
            var single_lightTextColor = Color.FromHex("#005d8d");
            var single_lightBackgroundColor = Color.FromHex("#F0F0F0");
            var single_blackTextColor = Color.FromHex("#005d8d");
            var single_blackBackgroundColor = Color.FromHex("#E9E9E9");

            #region Controller

            // Added to anayapi so the picker is part of the page tree and Focus can open its
            // dialog while it stays hidden.
            dp_vade = new DatePicker { IsVisible = false };
            dp_vade.DateSelected += Dp_vade_DateSelected;
            anayapi.Children.Add(dp_vade);
            #endregion

            #region Cari bakiye
            // The same parameter is checked again in EkranGuncelle before these labels are
            // written; the two checks must stay in step or EkranGuncelle would touch null labels.
            if (AppBase.KullaniciParametreleri._GetParametre("TahsilatEklemeCariBakiyeGoster")._GetBoolean == true)
            {
                #region Header
                ic_grid.RowDefinitions.Add(new RowDefinition { Height = _baslik_row_height });
                var l01 = new Label();
                // Captions ignore input, so taps only reach the value labels in column 1.
                l01.InputTransparent = true;
                l01.Margin = header_margin;
                l01.Text = AppResource.cari_cari_bakiye + " : ";
                l01.HorizontalTextAlignment = HEADER_left_horizontaloption;
                l01.VerticalTextAlignment = TextAlignment.Center;
                l01.FontSize = header_fontsize;
                l01.FontAttributes = header_fontattributes;
                if (_BackgroundColor == true)
                {
                    l01.TextColor = header_blackTextColor;
                    l01.BackgroundColor = header_blackBackgroundColor;
                }
                else
                {
                    l01.TextColor = header_lightTextColor;
                    l01.BackgroundColor = header_lightBackgroundColor;
                }
                Grid.SetRow(l01, _row);
                Grid.SetColumn(l01, 0);
                ic_grid.Children.Add(l01);

                l_caribakiye = new Label();
                l_caribakiye.Margin = single_margin;
                l_caribakiye.HorizontalTextAlignment = single_textalign;
                l_caribakiye.VerticalTextAlignment = TextAlignment.Center;
                l_caribakiye.FontSize = single_fontsize;
                l_caribakiye.FontAttributes = single_fontattributes;
                if (_BackgroundColor == true)
                {
                    l_caribakiye.TextColor = single_blackTextColor;
                    l_caribakiye.BackgroundColor = single_blackBackgroundColor;
                }
                else
                {
                    l_caribakiye.TextColor = single_lightTextColor;
                    l_caribakiye.BackgroundColor = single_lightBackgroundColor;
                }
                Grid.SetRow(l_caribakiye, _row);
                Grid.SetColumn(l_caribakiye, 1);
                ic_grid.Children.Add(l_caribakiye);

                // Flips the alternation. With the balance rows on, row 0 uses the light pair, row
                // 1 the dark pair, and Cinsi starts light again at row 2.
                if (_BackgroundColor == false)
                    _BackgroundColor = true;
                else
                    _BackgroundColor = false;
                _row++;
                #endregion
                #region Header
                ic_grid.RowDefinitions.Add(new RowDefinition { Height = _baslik_row_height });
                var l02 = new Label();
                l02.InputTransparent = true;
                l02.Margin = header_margin;
                l02.Text = AppResource.cari_cari_kalan_bakiye + " : ";
                l02.HorizontalTextAlignment = HEADER_left_horizontaloption;
                l02.VerticalTextAlignment = TextAlignment.Center;
                l02.FontSize = header_fontsize;
                l02.FontAttributes = header_fontattributes;
                if (_BackgroundColor == true)
                {
                    l02.TextColor = header_blackTextColor;
                    l02.BackgroundColor = header_blackBackgroundColor;
                }
                else
                {
                    l02.TextColor = header_lightTextColor;
                    l02.BackgroundColor = header_lightBackgroundColor;
                }
                Grid.SetRow(l02, _row);
                Grid.SetColumn(l02, 0);
                ic_grid.Children.Add(l02);

                l_carikalanbakiye = new Label();
                l_carikalanbakiye.Margin = single_margin;
                l_carikalanbakiye.HorizontalTextAlignment = single_textalign;
                l_carikalanbakiye.VerticalTextAlignment = TextAlignment.Center;
                l_carikalanbakiye.FontSize = single_fontsize;
                l_carikalanbakiye.FontAttributes = single_fontattributes;
                if (_BackgroundColor == true)
                {
                    l_carikalanbakiye.TextColor = single_blackTextColor;
                    l_carikalanbakiye.BackgroundColor = single_blackBackgroundColor;
                }
                else
                {
                    l_carikalanbakiye.TextColor = single_lightTextColor;
                    l_carikalanbakiye.BackgroundColor = single_lightBackgroundColor;
                }
                Grid.SetRow(l_carikalanbakiye, _row);
                Grid.SetColumn(l_carikalanbakiye, 1);
                ic_grid.Children.Add(l_carikalanbakiye);

                if (_BackgroundColor == false)
                    _BackgroundColor = true;
                else
                    _BackgroundColor = false;
                _row++;
                #endregion
            }
            #endregion
            #region Cinsi
            // Cinsi row. Its tap opens the type list, and a changed type also resets the kasa or
            // banka code and rate in Cinsi_OnItemSelected.
            ic_grid.RowDefinitions.Add(new RowDefinition { Height = _baslik_row_height });
            var l11 = new Label();
            l11.InputTransparent = true;
            l11.Margin = header_margin;
            l11.Text = AppResource.genel_cinsi + " : ";
            l11.HorizontalTextAlignment = HEADER_left_horizontaloption;
            l11.VerticalTextAlignment = TextAlignment.Center;
            l11.FontSize = header_fontsize;
            l11.FontAttributes = header_fontattributes;
            if (_BackgroundColor == true)
            {
                l11.TextColor = header_blackTextColor;
                l11.BackgroundColor = header_blackBackgroundColor;
            }
            else
            {
                l11.TextColor = header_lightTextColor;
                l11.BackgroundColor = header_lightBackgroundColor;
            }
            Grid.SetRow(l11, _row);
            Grid.SetColumn(l11, 0);
            ic_grid.Children.Add(l11);

            l_cinsi = new Label();
            l_cinsi.Margin = single_margin;
            l_cinsi.HorizontalTextAlignment = single_textalign;
            l_cinsi.VerticalTextAlignment = TextAlignment.Center;
            l_cinsi.FontSize = single_fontsize;
            l_cinsi.FontAttributes = single_fontattributes;
            if (_BackgroundColor == true)
            {
                l_cinsi.TextColor = single_blackTextColor;
                l_cinsi.BackgroundColor = single_blackBackgroundColor;
            }
            else
            {
                l_cinsi.TextColor = single_lightTextColor;
                l_cinsi.BackgroundColor = single_lightBackgroundColor;
            }
            // Opens the selection list; Cinsi_OnItemSelected writes the result back.
            var tap_cinsi = new TapGestureRecognizer();
            tap_cinsi.Tapped += Cinsi_Tapped;
            l_cinsi.GestureRecognizers.Add(tap_cinsi);
            Grid.SetRow(l_cinsi, _row);
            Grid.SetColumn(l_cinsi, 1);
            ic_grid.Children.Add(l_cinsi);

            if (_BackgroundColor == false)
                _BackgroundColor = true;
            else
                _BackgroundColor = false;
            _row++;
            #endregion
            #region Vadesi
            // Vade row. Its value text combines the date and a day count computed in
            // EkranGuncelle.
            ic_grid.RowDefinitions.Add(new RowDefinition { Height = _baslik_row_height });
            var l12 = new Label();
            l12.InputTransparent = true;
            l12.Margin = header_margin;
            l12.Text = AppResource.genel_vade + " : ";
            l12.HorizontalTextAlignment = HEADER_left_horizontaloption;
            l12.VerticalTextAlignment = TextAlignment.Center;
            l12.FontSize = header_fontsize;
            l12.FontAttributes = header_fontattributes;
            if (_BackgroundColor == true)
            {
                l12.TextColor = header_blackTextColor;
                l12.BackgroundColor = header_blackBackgroundColor;
            }
            else
            {
                l12.TextColor = header_lightTextColor;
                l12.BackgroundColor = header_lightBackgroundColor;
            }
            Grid.SetRow(l12, _row);
            Grid.SetColumn(l12, 0);
            ic_grid.Children.Add(l12);
            
            l_vadesi = new Label();
            l_vadesi.Margin = single_margin;
            l_vadesi.HorizontalTextAlignment = single_textalign;
            l_vadesi.VerticalTextAlignment = TextAlignment.Center;
            l_vadesi.FontSize = single_fontsize;
            l_vadesi.FontAttributes = single_fontattributes;
            if (_BackgroundColor == true)
            {
                l_vadesi.TextColor = single_blackTextColor;
                l_vadesi.BackgroundColor = single_blackBackgroundColor;
            }
            else
            {
                l_vadesi.TextColor = single_lightTextColor;
                l_vadesi.BackgroundColor = single_lightBackgroundColor;
            }
            var tap_vadesi = new TapGestureRecognizer();
            tap_vadesi.Tapped += Vadesi_Tapped;
            l_vadesi.GestureRecognizers.Add(tap_vadesi);
            Grid.SetRow(l_vadesi, _row);
            Grid.SetColumn(l_vadesi, 1);
            ic_grid.Children.Add(l_vadesi);

            if (_BackgroundColor == false)
                _BackgroundColor = true;
            else
                _BackgroundColor = false;
            _row++;
            #endregion
            #region Kasa Banka
            // Kasa or banka code row. Which selection list the tap opens depends on the current
            // cinsi.
            ic_grid.RowDefinitions.Add(new RowDefinition { Height = _baslik_row_height });
            var l13 = new Label();
            l13.InputTransparent = true;
            l13.Margin = header_margin;
            l13.Text = AppResource.evrakgirisi_kasa_banka_kodu + " : ";
            l13.HorizontalTextAlignment = HEADER_left_horizontaloption;
            l13.VerticalTextAlignment = TextAlignment.Center;
            l13.FontSize = header_fontsize;
            l13.FontAttributes = header_fontattributes;
            if (_BackgroundColor == true)
            {
                l13.TextColor = header_blackTextColor;
                l13.BackgroundColor = header_blackBackgroundColor;
            }
            else
            {
                l13.TextColor = header_lightTextColor;
                l13.BackgroundColor = header_lightBackgroundColor;
            }
            Grid.SetRow(l13, _row);
            Grid.SetColumn(l13, 0);
            ic_grid.Children.Add(l13);

            l_kasabankakodu = new Label();
            l_kasabankakodu.Margin = single_margin;
            l_kasabankakodu.HorizontalTextAlignment = single_textalign;
            l_kasabankakodu.VerticalTextAlignment = TextAlignment.Center;
            l_kasabankakodu.FontSize = single_fontsize;
            l_kasabankakodu.FontAttributes = single_fontattributes;
            if (_BackgroundColor == true)
            {
                l_kasabankakodu.TextColor = single_blackTextColor;
                l_kasabankakodu.BackgroundColor = single_blackBackgroundColor;
            }
            else
            {
                l_kasabankakodu.TextColor = single_lightTextColor;
                l_kasabankakodu.BackgroundColor = single_lightBackgroundColor;
            }
            var tap_kasabankakodu = new TapGestureRecognizer();
            tap_kasabankakodu.Tapped += KasaBankaKodu_Tapped;
            l_kasabankakodu.GestureRecognizers.Add(tap_kasabankakodu);
            Grid.SetRow(l_kasabankakodu, _row);
            Grid.SetColumn(l_kasabankakodu, 1);
            ic_grid.Children.Add(l_kasabankakodu);

            if (_BackgroundColor == false)
                _BackgroundColor = true;
            else
                _BackgroundColor = false;
            _row++;
            #endregion
            #region Tutar
            // Amount row. Unlike the other rows, its value label keeps a fixed text colour and
            // size and is right-aligned; only its background follows the alternation.
            ic_grid.RowDefinitions.Add(new RowDefinition { Height = _baslik_row_height });
            var l14 = new Label();
            l14.InputTransparent = true;
            l14.Margin = header_margin;
            l14.Text = AppResource.genel_tutar + " : ";
            l14.HorizontalTextAlignment = HEADER_left_horizontaloption;
            l14.VerticalTextAlignment = TextAlignment.Center;
            l14.FontSize = header_fontsize;
            l14.FontAttributes = header_fontattributes;
            if (_BackgroundColor == true)
            {
                l14.TextColor = header_blackTextColor;
                l14.BackgroundColor = header_blackBackgroundColor;
            }
            else
            {
                l14.TextColor = header_lightTextColor;
                l14.BackgroundColor = header_lightBackgroundColor;
            }
            Grid.SetRow(l14, _row);
            Grid.SetColumn(l14, 0);
            ic_grid.Children.Add(l14);

            l_tutar = new Label();
            l_tutar.Margin = single_margin;
            l_tutar.HorizontalTextAlignment = TextAlignment.End;
            l_tutar.VerticalTextAlignment = TextAlignment.Center;
            l_tutar.FontSize = 16;
            l_tutar.TextColor = Color.FromHex("#ff7800");
            l_tutar.FontAttributes = single_fontattributes;
            if (_BackgroundColor == true)
            {
                l_tutar.BackgroundColor = single_blackBackgroundColor;
            }
            else
            {
                l_tutar.BackgroundColor = single_lightBackgroundColor;
            }
            var tap_tutar = new TapGestureRecognizer();
            tap_tutar.Tapped += Tutar_Tapped;
            l_tutar.GestureRecognizers.Add(tap_tutar);
            Grid.SetRow(l_tutar, _row);
            Grid.SetColumn(l_tutar, 1);
            ic_grid.Children.Add(l_tutar);

            if (_BackgroundColor == false)
                _BackgroundColor = true;
            else
                _BackgroundColor = false;
            _row++;
            #endregion
            #region Karşı Doviz Kuru
            // Exchange rate row. It is styled like the amount row, and its tap is refused when the
            // kasa or banka currency is TRL or the rate permission is off.
            ic_grid.RowDefinitions.Add(new RowDefinition { Height = _baslik_row_height });
            var l15 = new Label();
            l15.InputTransparent = true;
            l15.Margin = header_margin;
            l15.Text = AppResource.evrakgirisi_karsi_hesap_doviz_kuru + " : ";
            l15.HorizontalTextAlignment = HEADER_left_horizontaloption;
            l15.VerticalTextAlignment = TextAlignment.Center;
            l15.FontSize = header_fontsize;
            l15.FontAttributes = header_fontattributes;
            if (_BackgroundColor == true)
            {
                l15.TextColor = header_blackTextColor;
                l15.BackgroundColor = header_blackBackgroundColor;
            }
            else
            {
                l15.TextColor = header_lightTextColor;
                l15.BackgroundColor = header_lightBackgroundColor;
            }
            Grid.SetRow(l15, _row);
            Grid.SetColumn(l15, 0);
            ic_grid.Children.Add(l15);

            l_karsihesapdovizkuru = new Label();
            l_karsihesapdovizkuru.Margin = single_margin;
            l_karsihesapdovizkuru.HorizontalTextAlignment = TextAlignment.End;
            l_karsihesapdovizkuru.VerticalTextAlignment = TextAlignment.Center;
            l_karsihesapdovizkuru.FontSize = 16;
            l_karsihesapdovizkuru.TextColor = Color.FromHex("#ff7800");
            l_karsihesapdovizkuru.FontAttributes = single_fontattributes;
            if (_BackgroundColor == true)
            {
                l_karsihesapdovizkuru.BackgroundColor = single_blackBackgroundColor;
            }
            else
            {
                l_karsihesapdovizkuru.BackgroundColor = single_lightBackgroundColor;
            }
            var tap_karsihesapdovizkuru = new TapGestureRecognizer();
            tap_karsihesapdovizkuru.Tapped += KarsiHesapDovizKuru_Tapped;
            l_karsihesapdovizkuru.GestureRecognizers.Add(tap_karsihesapdovizkuru);
            Grid.SetRow(l_karsihesapdovizkuru, _row);
            Grid.SetColumn(l_karsihesapdovizkuru, 1);
            ic_grid.Children.Add(l_karsihesapdovizkuru);

            if (_BackgroundColor == false)
                _BackgroundColor = true;
            else
                _BackgroundColor = false;
            _row++;
            #endregion
            #region Açıklama
            // Description row, edited through a string input popup.
            ic_grid.RowDefinitions.Add(new RowDefinition { Height = _baslik_row_height });
            var l16 = new Label();
            l16.InputTransparent = true;
            l16.Margin = header_margin;
            l16.Text = AppResource.genel_aciklama + " : ";
            l16.HorizontalTextAlignment = HEADER_left_horizontaloption;
            l16.VerticalTextAlignment = TextAlignment.Center;
            l16.FontSize = header_fontsize;
            l16.FontAttributes = header_fontattributes;
            if (_BackgroundColor == true)
            {
                l16.TextColor = header_blackTextColor;
                l16.BackgroundColor = header_blackBackgroundColor;
            }
            else
            {
                l16.TextColor = header_lightTextColor;
                l16.BackgroundColor = header_lightBackgroundColor;
            }
            Grid.SetRow(l16, _row);
            Grid.SetColumn(l16, 0);
            ic_grid.Children.Add(l16);

            l_aciklama = new Label();
            l_aciklama.Margin = single_margin;
            l_aciklama.HorizontalTextAlignment = single_textalign;
            l_aciklama.VerticalTextAlignment = TextAlignment.Center;
            l_aciklama.FontSize = single_fontsize;
            l_aciklama.FontAttributes = single_fontattributes;
            if (_BackgroundColor == true)
            {
                l_aciklama.TextColor = single_blackTextColor;
                l_aciklama.BackgroundColor = single_blackBackgroundColor;
            }
            else
            {
                l_aciklama.TextColor = single_lightTextColor;
                l_aciklama.BackgroundColor = single_lightBackgroundColor;
            }
            var tap_aciklama = new TapGestureRecognizer();
            tap_aciklama.Tapped += Aciklama_Tapped;
            l_aciklama.GestureRecognizers.Add(tap_aciklama);
            Grid.SetRow(l_aciklama, _row);
            Grid.SetColumn(l_aciklama, 1);
            ic_grid.Children.Add(l_aciklama);

            if (_BackgroundColor == false)
                _BackgroundColor = true;
            else
                _BackgroundColor = false;
            _row++;
            #endregion
            #region ###########
            // An empty caption is placed in the button's row and _row is not advanced, so the
            // button below shares it. With the balance rows off the fields take rows 0 to 5 and
            // this row is 6; with them on it is 8.
            ic_grid.RowDefinitions.Add(new RowDefinition { Height = _baslik_row_height });
            var l20 = new Label();
            l20.InputTransparent = true;
            l20.Margin = header_margin;
            l20.Text = "";
            l20.HorizontalTextAlignment = HEADER_left_horizontaloption;
            l20.VerticalTextAlignment = TextAlignment.Center;
            l20.FontSize = header_fontsize;
            l20.FontAttributes = header_fontattributes;
            if (_BackgroundColor == true)
            {
                l20.TextColor = header_blackTextColor;
                l20.BackgroundColor = header_blackBackgroundColor;
            }
            else
            {
                l20.TextColor = header_lightTextColor;
                l20.BackgroundColor = header_lightBackgroundColor;
            }
            Grid.SetRow(l20, _row);
            Grid.SetColumn(l20, 0);
            ic_grid.Children.Add(l20);
            #endregion

            #region Hareket Ekle İşlemi
            b_ekle = new Button();
            b_ekle.Margin = new Thickness(0, 2, 0, 2);
            // The caption follows evraktipi: any type other than tahsilat gets a literal caption
            // instead of a resource string.
            if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.tahsilat)
            {
                b_ekle.Text = AppResource.evrakgirisi_tahsilat_ekle ;
            }
            else
            {
                b_ekle.Text = "Tediye ekle";
            }
            b_ekle.Style = Application.Current.Resources["buttonStyle"] as Style;
            b_ekle.Clicked += B_ekle_Clicked;
            Grid.SetRow(b_ekle, _row);
            Grid.SetColumn(b_ekle, 0);
            // Spans both columns so the button covers the full row over the empty caption.
            Grid.SetColumnSpan(b_ekle, 2);
            ic_grid.Children.Add(b_ekle);

            if (_BackgroundColor == false)
                _BackgroundColor = true;
            else
                _BackgroundColor = false;
            _row++;
            #endregion

            s_ic.Content = ic_grid;
            s_hersey.Children.Add(s_ic);

            // Fills the labels only after all of them exist, including the optional balance
            // labels.
            EkranGuncelle();

            double _w = 98; double _h = 98;
            // With AbsoluteLayoutFlags.All the rectangle is proportional: centred at (0.5, 0.5)
            // and sized 98/100 = 0.98 of the parent in each direction.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _w / 100, _h / 100));

            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // The popup itself covers the whole parent view (0, 0, 1, 1 proportional), and
            // s_hersey sits centred inside it.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

        }
        /// <summary>
        /// Re-renders every value label from _tahsilat and _evrak. Every editor callback calls it
        /// after changing the record, so it must cope with any combination of values they set.
        /// </summary>
        public void EkranGuncelle()
        {
            // The enum value is shown through the localization helper, not its raw name.
            l_cinsi.Text = Enumler.EnumUtility.EnumToLocalizedString(_tahsilat.cinsi);

            string vade_tarih = "";
            // Only the date parts are compared, so the day suffix is left out whenever vadesi
            // falls on today, whatever the time of day.
            if (new DateTime(_tahsilat.vadesi.Year, _tahsilat.vadesi.Month, _tahsilat.vadesi.Day) != new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day))
            {
                // TimeSpan.Days truncates toward zero before 1 is added. Example: vadesi tomorrow
                // at 00:00 and now 15:00 gives 9 hours, Days 0, shown as 1; vadesi two days ahead
                // at 00:00 gives 33 hours, Days 1, shown as 2.
                vade_tarih = " ( " + ((_tahsilat.vadesi - DateTime.Now).Days + 1).ToString() + " " + AppResource.genel_gun + ")";
            }
            l_vadesi.Text = _tahsilat.vadesi.ToString("dd.MM.yyyy") + vade_tarih;
            l_kasabankakodu.Text = _tahsilat.kasa_banka_kodu;
            // tr-TR "N" formatting uses dot grouping and comma decimals, so 1234.5 appears as
            // 1.234,50, followed by the symbol of the evrak_dovizcinsi currency.
            l_tutar.Text = _tahsilat.tutar.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_tahsilat.evrak_dovizcinsi).Kur_sembol;
            // The rate is followed by the symbol of the main currency, not that of the kasa or
            // banka currency.
            l_karsihesapdovizkuru.Text = _tahsilat.kasabanka_dovizcinsi_kur.dov_fiyat.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
            l_aciklama.Text = _tahsilat.aciklama;
            if (AppBase.KullaniciParametreleri._GetParametre("TahsilatEklemeCariBakiyeGoster")._GetBoolean == true)
            {
                var ozet_tablodan_oku = false;
                // Chooses whether GetBakiye reads the summary table; this follows the parameter
                // that controls syncing of that table.
                if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_CARI_HESAP_HAREKETLERI_OZET")._GetBoolean == true)
                {
                    ozet_tablodan_oku = true;
                }
                else
                {
                    ozet_tablodan_oku = false;
                }
                // Balance of the document's cari account, scoped to the document's currency group,
                // firm number and branch number.
                var bakiye = CariHesaplar.CariSqlite.GetBakiye(_evrak.cari.cari_kod, _evrak.Getchagrupno(), _evrak.Firma.fir_sirano, _evrak.Sube.Sube_no, false, "", ozet_tablodan_oku);
                l_caribakiye.Text = bakiye.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrak.dovizcinsi).Kur_sembol;
                // Remaining balance subtracts the document total and this record's amount.
                // Example: bakiye 1.000, GetYekun 200, tutar 300 gives 500. The result is
                // recomputed on every refresh, so it tracks each amount edit.
                var __carikalanbakiye = (bakiye - _evrak.GetYekun() - _tahsilat.tutar);
                l_carikalanbakiye.Text = __carikalanbakiye.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_evrak.dovizcinsi).Kur_sembol;
            }
        }

        /// <summary>
        /// Builds the list of types. Only code "0" is offered unless evraktipi is tahsilat, in
        /// which case codes "1" to "3" are added as well.
        /// </summary>
        private void Cinsi_Tapped(object sender, EventArgs e)
        {
            var secimsettings = new Utility.GenelListSecimiSettings();
            secimsettings.secili_kodlar = "";
            secimsettings.MultiSelect = false;
            secimsettings.BaslikOzel = AppResource.genel_cinsi;
            secimsettings.liste = new List<Utility.GenelList>();
            // Kod strings are parsed to int and cast to enum_tahsilat_cinsi in
            // Cinsi_OnItemSelected, so each code must equal the numeric value of the intended enum
            // member.
            secimsettings.liste.Add(new Utility.GenelList("0", "Nakit"));
            if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.tahsilat)
            {
                secimsettings.liste.Add(new Utility.GenelList("1", "Müşteri Çeki"));
                secimsettings.liste.Add(new Utility.GenelList("2", "Müşteri Senedi"));
                secimsettings.liste.Add(new Utility.GenelList("3", "Müşteri Kredi Kartı"));
            }
            secimsettings.GenislikYuzdesi = 95;
            secimsettings.YukseklikYuzdesi = 95;
            secimsettings.AramaGoster = false;
            secimsettings.KodGoster = false;
            var secimview = new GenelListSecimi(_parent_page, anayapi, secimsettings);
            // Popup holds the open child so Popup_OnCancel can dispose it. Each selection callback
            // sets it to null after removing the view.
            Popup = secimview;
            secimview.OnItemSelected += Cinsi_OnItemSelected;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();
        }

        private void Cinsi_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            // SelectedItem[0] assumes a non-empty selection; int.Parse throws if Kod is not
            // numeric.
            var cins = (Evraklar.enum_tahsilat_cinsi)int.Parse(SelectedItem[0].Kod);
            // Defaults are reset only when the type actually changes, so picking the current type
            // again keeps a kasa or banka code the user chose by hand.
            if (_tahsilat.cinsi != cins)
            {
                switch (cins)
                {
                    case Evraklar.enum_tahsilat_cinsi.nakit:
                        {
                            // Getchagrupno picks the parameter set: 0 uses the base key, 1 the
                            // Doviz2 key and 2 the Doviz3 key. Any other value leaves
                            // kasa_banka_kodu as it was, and that code is then looked up.
                            switch (_evrak.Getchagrupno())
                            {
                                case 0: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultNakitKasaKodu")._GetString; break;
                                case 1: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultNakitKasaKoduDoviz2")._GetString; break;
                                case 2: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultNakitKasaKoduDoviz3")._GetString; break;
                            }
                            var kasa = Kasalar.KasaSqlite.GetKasa(_tahsilat.kasa_banka_kodu);
                            _tahsilat.kasabanka_dovizcinsi = kasa.kas_doviz_cinsi;
                            // The rate is reloaded for the kasa's currency using the DovizFiyatNo
                            // parameter, which replaces any rate typed earlier.
                            _tahsilat.kasabanka_dovizcinsi_kur = Kurlar.KurSqlite.GetKur(_tahsilat.kasabanka_dovizcinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                            break;
                        }
                    case Evraklar.enum_tahsilat_cinsi.senet:
                        {
                            switch (_evrak.Getchagrupno())
                            {
                                case 0: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultSenetKasaKodu")._GetString; break;
                                case 1: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultSenetKasaKoduDoviz2")._GetString; break;
                                case 2: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultSenetKasaKoduDoviz3")._GetString; break;
                            }
                            var kasa = Kasalar.KasaSqlite.GetKasa(_tahsilat.kasa_banka_kodu);
                            _tahsilat.kasabanka_dovizcinsi = kasa.kas_doviz_cinsi;
                            _tahsilat.kasabanka_dovizcinsi_kur = Kurlar.KurSqlite.GetKur(_tahsilat.kasabanka_dovizcinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                            break;
                        }
                    // For krediKarti the default code is looked up as a bank (GetBanka,
                    // ban_doviz_cinsi) instead of as a kasa as in the other branches.
                    case Evraklar.enum_tahsilat_cinsi.krediKarti:
                        {
                            switch (_evrak.Getchagrupno())
                            {
                                case 0: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultKrediKartiKasaKodu")._GetString; break;
                                case 1: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultKrediKartiKasaKoduDoviz2")._GetString; break;
                                case 2: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultKrediKartiKasaKoduDoviz3")._GetString; break;
                            }
                            var kasa = Bankalar.BankaSqlite.GetBanka(_tahsilat.kasa_banka_kodu);
                            _tahsilat.kasabanka_dovizcinsi = kasa.ban_doviz_cinsi;
                            _tahsilat.kasabanka_dovizcinsi_kur = Kurlar.KurSqlite.GetKur(_tahsilat.kasabanka_dovizcinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                            break;
                        }
                    case Evraklar.enum_tahsilat_cinsi.cek:
                        {
                            switch (_evrak.Getchagrupno())
                            {
                                case 0: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultMusteriCekiKasaKodu")._GetString; break;
                                case 1: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultMusteriCekiKasaKoduDoviz2")._GetString; break;
                                case 2: _tahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultMusteriCekiKasaKoduDoviz3")._GetString; break;
                            }
                            var kasa = Kasalar.KasaSqlite.GetKasa(_tahsilat.kasa_banka_kodu);
                            _tahsilat.kasabanka_dovizcinsi = kasa.kas_doviz_cinsi;
                            _tahsilat.kasabanka_dovizcinsi_kur = Kurlar.KurSqlite.GetKur(_tahsilat.kasabanka_dovizcinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                            break;
                        }
                }
            }
            // Set after the switch so the type changes even when no default branch matched.
            _tahsilat.cinsi = cins;

            EkranGuncelle();

            // The selection view is disposed only after the record and labels are updated.
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Handler is detached while Date is preset to the current vadesi, so the programmatic
        /// change does not run Dp_vade_DateSelected. It is reattached before Focus opens the dialog
        /// for the user.
        /// </summary>
        private void Vadesi_Tapped(object sender, EventArgs e)
        {
            dp_vade.DateSelected -= Dp_vade_DateSelected;
            dp_vade.Date = _tahsilat.vadesi;
            dp_vade.DateSelected += Dp_vade_DateSelected;
            dp_vade.Focus();
        }

        /// <summary>
        /// Stores the picked date, with its time part from the picker, and refreshes the day count.
        /// </summary>
        private void Dp_vade_DateSelected(object sender, DateChangedEventArgs e)
        {
            _tahsilat.vadesi = e.NewDate;
            EkranGuncelle();
        }

        /// <summary>
        /// Refuses with a toast when HakDegistirebilmeKasaKodu is false; otherwise opens a bank
        /// list for krediKarti and a kasa list for the other types.
        /// </summary>
        private void KasaBankaKodu_Tapped(object sender, EventArgs e)
        {
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeKasaKodu")._GetBoolean == false)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.genel_yetkiniz_yok, null);
                return;
            }

            var liste_kasa_secilebilir_banka_kodlari = "";
            // Starts as nakit so that a cinsi not matched in the switch below opens the nakit kasa
            // type with an empty code filter.
            var kas_tip = Enumler.enum_kas_tip.nakit;

            if (_tahsilat.cinsi == Evraklar.enum_tahsilat_cinsi.krediKarti)
            {
                var banka_secim_settings = new Bankalar.BankaSecimiSettings();
                banka_secim_settings.bakiye_goster = false;
                // -1 is passed as dovizcinsi; the code does not narrow it further, and the listed
                // codes come from TahsilatSecilebilirBankalar.
                banka_secim_settings.dovizcinsi = -1;
                banka_secim_settings.firmano = _evrak.Firma.fir_sirano;
                banka_secim_settings.listelenecek_banka_kodlari = AppBase.KullaniciParametreleri._GetParametre("TahsilatSecilebilirBankalar")._GetString;
                banka_secim_settings.secili_banka_kodlari = "";
                banka_secim_settings.MultiSelect = false;
                banka_secim_settings.GenislikYuzdesi = 95;
                banka_secim_settings.YukseklikYuzdesi = 95;
                var banksecimview = new BankaSecimi(_parent_page, anayapi, banka_secim_settings);
                Popup = banksecimview;
                banksecimview.OnItemSelected += Bankasecimi_OnItemSelected;
                banksecimview.OnCancel += Popup_OnCancel;
                banksecimview.Show();
                return;
            }
            else
            {
                // Each type maps to its own kasa type and its own parameter holding the codes that
                // may be listed.
                switch (_tahsilat.cinsi)
                {
                    case Evraklar.enum_tahsilat_cinsi.nakit:
                        kas_tip = Enumler.enum_kas_tip.nakit;
                        liste_kasa_secilebilir_banka_kodlari = AppBase.KullaniciParametreleri._GetParametre("TahsilatSecilebilirNakitKasalar")._GetString;
                        break;
                    case Evraklar.enum_tahsilat_cinsi.cek:
                        kas_tip = Enumler.enum_kas_tip.cek;
                        liste_kasa_secilebilir_banka_kodlari = AppBase.KullaniciParametreleri._GetParametre("TahsilatSecilebilirCekKasalar")._GetString;
                        break;
                    case Evraklar.enum_tahsilat_cinsi.senet:
                        kas_tip = Enumler.enum_kas_tip.senet;
                        liste_kasa_secilebilir_banka_kodlari = AppBase.KullaniciParametreleri._GetParametre("TahsilatSecilebilirSenetKasalar")._GetString;
                        break;
                }

                var kasa_secim_settings = new Kasalar.KasaSecimiSettings();
                kasa_secim_settings.bakiye_goster = false;
                kasa_secim_settings.firmano = _evrak.Firma.fir_sirano;
                kasa_secim_settings.kasatipi = kas_tip;
                kasa_secim_settings.listelenecek_kasa_kodlari = liste_kasa_secilebilir_banka_kodlari;
                kasa_secim_settings.secili_kasa_kodlari = "";
                kasa_secim_settings.MultiSelect = false;
                kasa_secim_settings.GenislikYuzdesi = 95;
                kasa_secim_settings.YukseklikYuzdesi = 95;
                var kasasecimview = new KasaSecimi(_parent_page, anayapi, kasa_secim_settings);
                Popup = kasasecimview;
                kasasecimview.OnItemSelected += Kasasecimi_OnItemSelected;
                kasasecimview.OnCancel += Popup_OnCancel;
                kasasecimview.Show();
            }
        }

        /// <summary>
        /// Takes the first selected kasa and copies its code and currency, then reloads the rate
        /// for that currency so the rate row matches the new kasa.
        /// </summary>
        private void Kasasecimi_OnItemSelected(KasaSecimi sender, string Tag, List<Kasalar.Kasa> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            _tahsilat.kasa_banka_kodu = SelectedItem[0].kas_kod;
            _tahsilat.kasabanka_dovizcinsi = SelectedItem[0].kas_doviz_cinsi;
            _tahsilat.kasabanka_dovizcinsi_kur = Kurlar.KurSqlite.GetKur(_tahsilat.kasabanka_dovizcinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);

            EkranGuncelle();

            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }
        /// <summary>
        /// Same flow as Kasasecimi_OnItemSelected but reads the bank's ban_kod and ban_doviz_cinsi.
        /// </summary>
        private void Bankasecimi_OnItemSelected(BankaSecimi sender, string Tag, List<Bankalar.Banka> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            _tahsilat.kasa_banka_kodu = SelectedItem[0].ban_kod;
            _tahsilat.kasabanka_dovizcinsi = SelectedItem[0].ban_doviz_cinsi;
            _tahsilat.kasabanka_dovizcinsi_kur = Kurlar.KurSqlite.GetKur(_tahsilat.kasabanka_dovizcinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);

            EkranGuncelle();

            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Opens a Double input preset to the current amount; the result arrives in
        /// Tutar_OnChanged.
        /// </summary>
        private void Tutar_Tapped(object sender, EventArgs e)
        {
            var parametreler = new Utility.VeriGirisiSettings();
            parametreler.BaslikOzel = AppResource.evrakgirisi_tahsilat_tutari;
            parametreler.GenislikYuzdesi = 95;
            parametreler.YukseklikYuzdesi = 30;
            parametreler.TextSize = 16;
            parametreler.VeriTipi = Utility.VeriGirisiSettings.enum_VeriTipi.Double;
            parametreler.DefaultDeger = _tahsilat.tutar;
            var secim = new VeriGirisi(_parent_page, anayapi, parametreler);
            Popup = secim;
            secim.OnChanged += Tutar_OnChanged;
            secim.OnCancel += Popup_OnCancel;
            secim.Show();
        }
        private void Tutar_OnChanged(VeriGirisi sender, string Tag, object Veri)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            // Unboxing cast: Veri must be a boxed double, otherwise the cast throws
            // InvalidCastException.
            _tahsilat.tutar = (double)Veri;

            EkranGuncelle();

            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// The TRL check comes first, so that toast shows even for a user without rate permission.
        /// </summary>
        private void KarsiHesapDovizKuru_Tapped(object sender, EventArgs e)
        {
            if (_tahsilat.kasabanka_dovizcinsi == enum_Doviz_Cinsi.TRL)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast(string.Format(AppResource.evrakgirisi_kuru_degistirilemez , AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol), null);
                return;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeKur")._GetBoolean == false)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.genel_yetkiniz_yok);
                return;
            }
            var parametreler = new Utility.VeriGirisiSettings();
            parametreler.BaslikOzel = AppResource.evrakgirisi_karsi_doviz_kuru;
            parametreler.GenislikYuzdesi = 95;
            parametreler.YukseklikYuzdesi = 30;
            parametreler.TextSize = 16;
            parametreler.VeriTipi = Utility.VeriGirisiSettings.enum_VeriTipi.Double;
            // The input starts from the current rate held in the kasabanka_dovizcinsi_kur object.
            parametreler.DefaultDeger = _tahsilat.kasabanka_dovizcinsi_kur.dov_fiyat;
            var secim = new VeriGirisi(_parent_page, anayapi, parametreler);
            Popup = secim;
            secim.OnChanged += DovizKuru_OnChanged;
            secim.OnCancel += Popup_OnCancel;
            secim.Show();
        }
        private void DovizKuru_OnChanged(VeriGirisi sender, string Tag, object Veri)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            // Writes into the existing kur object instead of replacing it; a later kasa, banka or
            // type change reloads the object and drops this typed rate.
            _tahsilat.kasabanka_dovizcinsi_kur.dov_fiyat = (double)Veri;

            EkranGuncelle();

            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }
        private void Aciklama_Tapped(object sender, EventArgs e)
        {
            var parametreler = new Utility.VeriGirisiSettings();
            parametreler.BaslikOzel = AppResource.genel_aciklama;
            parametreler.GenislikYuzdesi = 95;
            parametreler.YukseklikYuzdesi = 30;
            // A text size of 40 is passed for the description input, against 16 for the numeric
            // inputs.
            parametreler.TextSize = 40;
            parametreler.VeriTipi = Utility.VeriGirisiSettings.enum_VeriTipi.String;
            parametreler.DefaultDeger = _tahsilat.aciklama;
            var secim = new VeriGirisi(_parent_page, anayapi, parametreler);
            Popup = secim;
            secim.OnChanged += Aciklama_OnChanged;
            secim.OnCancel += Popup_OnCancel;
            secim.Show();
        }
        private void Aciklama_OnChanged(VeriGirisi sender, string Tag, object Veri)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            // Unboxing cast to string; a value of another type would throw.
            _tahsilat.aciklama = (string)Veri;

            EkranGuncelle();

            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Validation order: a kasa or banka code must be set, then a nonzero amount. Only exact 0
        /// is rejected, so any other value, including a negative one, passes.
        /// </summary>
        private void B_ekle_Clicked(object sender, EventArgs e)
        {
            if (_tahsilat.kasa_banka_kodu == "")
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.evrakgirisi_kasa_banka_kodu_girilmek_zorunda, null);
                return;
            }
            if (_tahsilat.tutar == 0)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.evrakgirisi_tahsilat_tutari_girilmek_zorunda, null);
                return;
            }

            // For cinsi cek with TahsilatCekDetayGirisi on, adding is deferred: bank list, then
            // city list, then branch list, then the detail form. Only the detail form's callback
            // raises the event, and a cancel at any step raises nothing.
            if(_tahsilat.cinsi==Evraklar.enum_tahsilat_cinsi.cek && AppBase.KullaniciParametreleri._GetParametre("TahsilatCekDetayiGirilsin")._GetBoolean == true)
            {
                var secimsettings = new Utility.GenelListSecimiSettings();
                secimsettings.secili_kodlar = "";
                secimsettings.MultiSelect = false;
                secimsettings.BaslikOzel = AppResource.evrakgirisi_cek_banka_secimi;
                // The bank list here comes from GetYerelBankaGenelList, not from the kasa or banka
                // tables used elsewhere; AramaGoster and KodGoster show search and codes.
                secimsettings.liste = Bankalar.BankaSqlite.GetYerelBankaGenelList();
                secimsettings.GenislikYuzdesi = 95;
                secimsettings.YukseklikYuzdesi = 95;
                secimsettings.AramaGoster = true;
                secimsettings.KodGoster = true;
                var secimview = new GenelListSecimi(_parent_page, anayapi, secimsettings);
                Popup = secimview;
                secimview.OnItemSelected += YerelBanka_OnItemSelected;
                secimview.OnCancel += Popup_OnCancel;
                secimview.Show();
                return;
            }

            TahsilatEkleIslem();
        }

        /// <summary>
        /// Stores the chosen bank's text and code, then opens the city list filtered by that code.
        /// Popup already refers to the new view when the old sender is disposed.
        /// </summary>
        private void YerelBanka_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            _tahsilat.sck_banka_adres1 = SelectedItem[0].Text;
            _tahsilat.Sck_TCMB_Banka_kodu = SelectedItem[0].Kod;
            EkranGuncelle();

            var secimsettings = new Utility.GenelListSecimiSettings();
            secimsettings.secili_kodlar = "";
            secimsettings.MultiSelect = false;
            secimsettings.BaslikOzel = AppResource.evrakgirisi_il_secimi;
            // The city list needs Sck_TCMB_Banka_kodu, so it must be set before this call.
            secimsettings.liste = Bankalar.BankaSqlite.GetYerelBankaSehirGenelList(_tahsilat.Sck_TCMB_Banka_kodu);
            secimsettings.GenislikYuzdesi = 95;
            secimsettings.YukseklikYuzdesi = 95;
            secimsettings.AramaGoster = true;
            secimsettings.KodGoster = true;
            var secimview = new GenelListSecimi(_parent_page, anayapi, secimsettings);
            Popup = secimview;
            secimview.OnItemSelected += YerelBankaSehir_OnItemSelected;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();

            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }
        /// <summary>
        /// Stores the city code, then opens the branch list filtered by bank and city code.
        /// </summary>
        private void YerelBankaSehir_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            _tahsilat.Sck_TCMB_il_kodu = SelectedItem[0].Kod;
            EkranGuncelle();

            var secimsettings = new Utility.GenelListSecimiSettings();
            secimsettings.secili_kodlar = "";
            secimsettings.MultiSelect = false;
            secimsettings.BaslikOzel = AppResource.evrakgirisi_sube_secimi;
            secimsettings.liste = Bankalar.BankaSqlite.GetYerelBankaSubeGenelList(_tahsilat.Sck_TCMB_Banka_kodu, _tahsilat.Sck_TCMB_il_kodu);
            secimsettings.GenislikYuzdesi = 95;
            secimsettings.YukseklikYuzdesi = 95;
            secimsettings.AramaGoster = true;
            secimsettings.KodGoster = true;
            var secimview = new GenelListSecimi(_parent_page, anayapi, secimsettings);
            Popup = secimview;
            secimview.OnItemSelected += YerelBankaSube_OnItemSelected;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();

            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }
        /// <summary>
        /// Stores the branch code and text, then opens the detail form preset from the record's
        /// current sck_hesapno_sehir, sck_no and sck_vdaire_no values.
        /// </summary>
        private void YerelBankaSube_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            _tahsilat.Sck_TCMB_Sube_kodu = SelectedItem[0].Kod;
            _tahsilat.sck_sube_adres2 = SelectedItem[0].Text;
            EkranGuncelle();

            var secimview = new TahsilatCekDetayGirisi(_parent_page, anayapi, AppResource.evrakgirisi_cek_detay_bilgileri , _tahsilat.sck_hesapno_sehir , _tahsilat.sck_no, _tahsilat.sck_vdaire_no);
            Popup = secimview;
            secimview.OnTahsilatCekDetayGirisi += Secimview_OnTahsilatCekDetayGirisi;
            secimview.OnCancel += Popup_OnCancel;
            secimview.Show();

            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }
        /// <summary>
        /// Last step of the chain: maps cekno to sck_no, hesapno to sck_bankano and aciklama to
        /// sck_vdaire_no, then raises the event.
        /// </summary>
        private void Secimview_OnTahsilatCekDetayGirisi(TahsilatCekDetayGirisi sender ,string cekno, string hesapno, string aciklama)
        {
            anayapi.Children.Remove(sender);
            Popup = null;

            _tahsilat.sck_no = cekno;
            _tahsilat.sck_bankano = hesapno;
            _tahsilat.sck_vdaire_no = aciklama;
            EkranGuncelle();
            // Raised before the detail form is disposed; the handler receives the fully filled
            // record.
            TahsilatEkleIslem();

            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Raised with this popup and the edited _tahsilat. Nothing here hides the popup
        /// afterwards; the sender argument lets the handler do that.
        /// </summary>
        public event TahsilatEklemeHandler OnTahsilatEkleEkle;
        /// <summary>
        /// Handler signature: the popup that raised the event and the same Tahsilat instance it
        /// edited.
        /// </summary>
        public delegate void TahsilatEklemeHandler(TahsilatEkleme sender , Tahsilatlar.Tahsilat tahsilat);

        /// <summary>
        /// Raises OnTahsilatEkleEkle only when there is at least one subscriber.
        /// </summary>
        private void TahsilatEkleIslem()
        {
            if (OnTahsilatEkleEkle != null)
            {
                OnTahsilatEkleEkle(this, _tahsilat);
            }
        }
        /// <summary>
        /// Closes this popup through the base _Hide without raising the event, so edits made to
        /// _tahsilat stay on the shared object.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }
        private void V_navigasyon_OnBaslikClicked()
        {

        }
        /// <summary>
        /// Shared cancel handler for every child popup: disposes whatever Popup holds and clears
        /// it. _tahsilat keeps any values written by steps that already completed.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();
            Popup = null;
            System.GC.Collect();
        }


        /// <summary>
        /// Shows an alert on the parent page with the given title and text and a resource-string
        /// button.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
    }
}
