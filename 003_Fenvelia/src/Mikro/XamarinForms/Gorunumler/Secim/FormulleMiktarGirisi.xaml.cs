/*
 * Shows a popup where up to five measurement values are edited and then combined, left to right,
 * into one quantity using operations taken from per-user parameters. The constructor only stores
 * the settings and the starting values. Show must be called next, because it builds the controls,
 * fills and wires them, adds the popup to the parent layout and computes the first result. Typing
 * in an entry or tapping its plus or minus icon changes that entry's text, and its TextChanged
 * handler stores the parsed value in the matching _OlcuN field and recalculates _MiktarSonuc.
 * Confirming raises OnChanged with the settings tag, the five values and the result, while
 * cancelling calls _Hide.
 */
namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    using Fenvelia.Mikro.Stoklar;
    using Xamarin.CommunityToolkit.Helpers;
    using Xamarin.CommunityToolkit.ObjectModel;
    using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
    using System;
    using System.Globalization;
    using Fenvelia.Mikro.Enumler;

    public partial class FormulleMiktarGirisi : PopupGorunumBase
    {
        /// <summary>
        /// Supplies the title, tag, font size and size percentages that Show and B_onayla_Clicked
        /// read; it is set once in the constructor.
        /// </summary>
        FormulleMiktarGirisiSettings _settings;

        /// <summary>
        /// Current value of the first measure. The later _OlcuN fields work the same way for
        /// measures two to five. Each starts from the constructor argument and is replaced on every
        /// parsable text change.
        /// </summary>
        double _Olcu1;
        double _Olcu2;
        double _Olcu3;
        double _Olcu4;
        double _Olcu5;
        /// <summary>
        /// Unrounded formula result; it is what OnChanged receives, while the label shows a rounded
        /// copy.
        /// </summary>
        double _MiktarSonuc;

        /// <summary>
        /// Only copies its arguments into fields; no control is touched here, since
        /// InitializeComponent runs in Show.
        /// </summary>
        public FormulleMiktarGirisi(Xamarin.Forms.ContentPage parent_page, Xamarin.Forms.AbsoluteLayout parent_view, FormulleMiktarGirisiSettings settings,double Olcu1, double Olcu2,double Olcu3,double Olcu4,double Olcu5)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
            _Olcu1 = Olcu1;
            _Olcu2 = Olcu2;
            _Olcu3 = Olcu3;
            _Olcu4 = Olcu4;
            _Olcu5 = Olcu5;
        }

        /// <summary>
        /// Must run once after construction, before any handler can fire, because every control it
        /// touches is created by InitializeComponent.
        /// </summary>
        public void Show()
        {
            InitializeComponent();

            // An empty BaslikOzel falls back to the generic resource title.
            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.genel_aciklama;
            }

            // The navigation bar's cancel event is the only route to _Hide in this class.
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon._AramaGoster = false;
            v_navigasyon._MultiSelect = false;

            // Values are shown with '.' whatever the culture's separator is, and the input
            // handlers parse them with the invariant culture. The TextChanged handlers are
            // attached after this, so these assignments do not trigger a recalculation; the
            // explicit ToplamMiktarGuncelle call at the end of Show does that instead.
            e_olcu1.Text = _Olcu1.ToString().Replace(',', '.');
            e_olcu2.Text = _Olcu2.ToString().Replace(',', '.');
            e_olcu3.Text = _Olcu3.ToString().Replace(',', '.');
            e_olcu4.Text = _Olcu4.ToString().Replace(',', '.');
            e_olcu5.Text = _Olcu5.ToString().Replace(',', '.');

            e_olcu1.TextChanged += E_olcu1_TextChanged;
            e_olcu2.TextChanged += E_olcu2_TextChanged;
            e_olcu3.TextChanged += E_olcu3_TextChanged;
            e_olcu4.TextChanged += E_olcu4_TextChanged;
            e_olcu5.TextChanged += E_olcu5_TextChanged;

            // A text keyboard is used so the user can type either ',' or '.', which the handlers
            // both accept.
            e_olcu1.Keyboard = Xamarin.Forms.Keyboard.Text;
            e_olcu2.Keyboard = Xamarin.Forms.Keyboard.Text;
            e_olcu3.Keyboard = Xamarin.Forms.Keyboard.Text;
            e_olcu4.Keyboard = Xamarin.Forms.Keyboard.Text;
            e_olcu5.Keyboard = Xamarin.Forms.Keyboard.Text;

            e_olcu1.FontSize = _settings.TextSize;
            e_olcu2.FontSize = _settings.TextSize;
            e_olcu3.FontSize = _settings.TextSize;
            e_olcu4.FontSize = _settings.TextSize;
            e_olcu5.FontSize = _settings.TextSize;

            // Row captions come from user parameters FormulMiktarBaslik1..5, not from the settings
            // object.
            l_baslik_olcu1.Text = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik1")._GetString;
            l_baslik_olcu2.Text = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik2")._GetString;
            l_baslik_olcu3.Text = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik3")._GetString;
            l_baslik_olcu4.Text = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik4")._GetString;
            l_baslik_olcu5.Text = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik5")._GetString;

            // Hiding a row does not drop its value from the formula; ToplamMiktarGuncelle still
            // applies the corresponding _OlcuN whatever the row's visibility.
            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster1")._GetBoolean == false)
            {
                s_olcu1.IsVisible = false;
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster2")._GetBoolean == false)
            {
                s_olcu2.IsVisible = false;
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster3")._GetBoolean == false)
            {
                s_olcu3.IsVisible = false;
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster4")._GetBoolean == false)
            {
                s_olcu4.IsVisible = false;
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster5")._GetBoolean == false)
            {
                s_olcu5.IsVisible = false;
            }

            // When editing is off for a measure, its entry is disabled and both icons are hidden,
            // and the matching block below attaches no tap recognizers, so the value stays as
            // passed in.
            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarDegistir1")._GetBoolean == false)
            {
                e_olcu1.IsEnabled = false;
                i_olcu1_arti.IsVisible = false;
                i_olcu1_eksi.IsVisible = false;
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarDegistir2")._GetBoolean == false)
            {
                e_olcu2.IsEnabled = false;
                i_olcu2_arti.IsVisible = false;
                i_olcu2_eksi.IsVisible = false;
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarDegistir3")._GetBoolean == false)
            {
                e_olcu3.IsEnabled = false;
                i_olcu3_arti.IsVisible = false;
                i_olcu3_eksi.IsVisible = false;
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarDegistir4")._GetBoolean == false)
            {
                e_olcu4.IsEnabled = false;
                i_olcu4_arti.IsVisible = false;
                i_olcu4_eksi.IsVisible = false;
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarDegistir5")._GetBoolean == false)
            {
                e_olcu5.IsEnabled = false;
                i_olcu5_arti.IsVisible = false;
                i_olcu5_eksi.IsVisible = false;
            }

            // Tap recognizers are added only for editable measures; a tap sets the entry text,
            // which raises TextChanged and so recalculates the result.
            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarDegistir1")._GetBoolean == true)
            {
                Xamarin.Forms.TapGestureRecognizer i_olcu1_arti_GestureRecognizer = new Xamarin.Forms.TapGestureRecognizer();
                i_olcu1_arti_GestureRecognizer.Tapped += I_olcu1_arti_GestureRecognizer_Tapped;
                i_olcu1_arti.GestureRecognizers.Add(i_olcu1_arti_GestureRecognizer);

                Xamarin.Forms.TapGestureRecognizer i_olcu1_eksi_GestureRecognizer = new Xamarin.Forms.TapGestureRecognizer();
                i_olcu1_eksi_GestureRecognizer.Tapped += I_olcu1_eksi_GestureRecognizer_Tapped;
                i_olcu1_eksi.GestureRecognizers.Add(i_olcu1_eksi_GestureRecognizer);
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarDegistir2")._GetBoolean == true)
            {
                Xamarin.Forms.TapGestureRecognizer i_olcu2_arti_GestureRecognizer = new Xamarin.Forms.TapGestureRecognizer();
                i_olcu2_arti_GestureRecognizer.Tapped += I_olcu2_arti_GestureRecognizer_Tapped;
                i_olcu2_arti.GestureRecognizers.Add(i_olcu2_arti_GestureRecognizer);

                Xamarin.Forms.TapGestureRecognizer i_olcu2_eksi_GestureRecognizer = new Xamarin.Forms.TapGestureRecognizer();
                i_olcu2_eksi_GestureRecognizer.Tapped += I_olcu2_eksi_GestureRecognizer_Tapped;
                i_olcu2_eksi.GestureRecognizers.Add(i_olcu2_eksi_GestureRecognizer);
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarDegistir3")._GetBoolean == true)
            {
                Xamarin.Forms.TapGestureRecognizer i_olcu3_arti_GestureRecognizer = new Xamarin.Forms.TapGestureRecognizer();
                i_olcu3_arti_GestureRecognizer.Tapped += I_olcu3_arti_GestureRecognizer_Tapped;
                i_olcu3_arti.GestureRecognizers.Add(i_olcu3_arti_GestureRecognizer);

                Xamarin.Forms.TapGestureRecognizer i_olcu3_eksi_GestureRecognizer = new Xamarin.Forms.TapGestureRecognizer();
                i_olcu3_eksi_GestureRecognizer.Tapped += I_olcu3_eksi_GestureRecognizer_Tapped;
                i_olcu3_eksi.GestureRecognizers.Add(i_olcu3_eksi_GestureRecognizer);
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarDegistir4")._GetBoolean == true)
            {
                Xamarin.Forms.TapGestureRecognizer i_olcu4_arti_GestureRecognizer = new Xamarin.Forms.TapGestureRecognizer();
                i_olcu4_arti_GestureRecognizer.Tapped += I_olcu4_arti_GestureRecognizer_Tapped;
                i_olcu4_arti.GestureRecognizers.Add(i_olcu4_arti_GestureRecognizer);

                Xamarin.Forms.TapGestureRecognizer i_olcu4_eksi_GestureRecognizer = new Xamarin.Forms.TapGestureRecognizer();
                i_olcu4_eksi_GestureRecognizer.Tapped += I_olcu4_eksi_GestureRecognizer_Tapped;
                i_olcu4_eksi.GestureRecognizers.Add(i_olcu4_eksi_GestureRecognizer);
            }

            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarDegistir5")._GetBoolean == true)
            {
                Xamarin.Forms.TapGestureRecognizer i_olcu5_arti_GestureRecognizer = new Xamarin.Forms.TapGestureRecognizer();
                i_olcu5_arti_GestureRecognizer.Tapped += I_olcu5_arti_GestureRecognizer_Tapped;
                i_olcu5_arti.GestureRecognizers.Add(i_olcu5_arti_GestureRecognizer);

                Xamarin.Forms.TapGestureRecognizer i_olcu5_eksi_GestureRecognizer = new Xamarin.Forms.TapGestureRecognizer();
                i_olcu5_eksi_GestureRecognizer.Tapped += I_olcu5_eksi_GestureRecognizer_Tapped;
                i_olcu5_eksi.GestureRecognizers.Add(i_olcu5_eksi_GestureRecognizer);
            }


            // Confirming does not hide the popup; it only raises OnChanged.
            b_onayla.Text = AppResource.genel_tamam;
            b_onayla.Clicked += B_onayla_Clicked;


            // The inner stack is centred (0.5, 0.5) with proportional size; for example
            // GenislikYuzdesi 80 and YukseklikYuzdesi 60 give a box 0.8 wide and 0.6 high.
            Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(s_hersey, new Xamarin.Forms.Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100d, _settings.YukseklikYuzdesi / 100d));
            Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(s_hersey, Xamarin.Forms.AbsoluteLayoutFlags.All);
            // The popup itself fills the whole parent layout (0, 0, 1, 1), covering the page
            // behind it.
            _parent_view.Children.Add(this, new Xamarin.Forms.Rectangle(0, 0, 1, 1), Xamarin.Forms.AbsoluteLayoutFlags.All);

            // Needed because setting the entry texts above happened before the TextChanged
            // handlers were attached, so no result had been computed yet.
            ToplamMiktarGuncelle();

        }

        /// <summary>
        /// Decrements measure 1 by one, treating empty text as 0 and clamping at 0, so "0.5"
        /// becomes 0 and not -0.5.
        /// </summary>
        private void I_olcu1_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Sayi = 0;
            if (e_olcu1.Text != "")
            {
                Sayi = double.Parse(e_olcu1.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            // The clamp applies only here in the minus handlers; the plus handlers have no upper
            // bound.
            Sayi = Sayi - 1;
            if (Sayi < 0)
            {
                Sayi = 0;
            }

            // double.ToString uses the current culture, so a ',' decimal separator is turned into
            // '.' to match the format the entries use.
            string Sayi_String = Sayi.ToString().Replace(",", ".");
            // Assigning Text raises E_olcu1_TextChanged, which stores the value and recalculates;
            // this handler never touches _Olcu1 directly.
            e_olcu1.Text = Sayi_String;
        }

        /// <summary>
        /// Increments measure 1 by one from its current text, empty counting as 0; for example
        /// "2.5" becomes "3.5".
        /// </summary>
        private void I_olcu1_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Sayi = 0;
            if (e_olcu1.Text != "")
            {
                Sayi = double.Parse(e_olcu1.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            Sayi = Sayi + 1;
            string Sayi_String = Sayi.ToString().Replace(",", ".");
            e_olcu1.Text = Sayi_String;
        }

        /// <summary>
        /// Same clamped decrement as for measure 1, applied to entry 2; the remaining plus and
        /// minus handlers mirror this pattern for their own entries.
        /// </summary>
        private void I_olcu2_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Sayi = 0;
            if (e_olcu2.Text != "")
            {
                Sayi = double.Parse(e_olcu2.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            Sayi = Sayi - 1;
            if (Sayi < 0)
            {
                Sayi = 0;
            }

            string Sayi_String = Sayi.ToString().Replace(",", ".");
            e_olcu2.Text = Sayi_String;
        }

        private void I_olcu2_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Sayi = 0;
            if (e_olcu2.Text != "")
            {
                Sayi = double.Parse(e_olcu2.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            Sayi = Sayi + 1;
            string Sayi_String = Sayi.ToString().Replace(",", ".");
            e_olcu2.Text = Sayi_String;

        }

        private void I_olcu3_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Sayi = 0;
            if (e_olcu3.Text != "")
            {
                Sayi = double.Parse(e_olcu3.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            Sayi = Sayi - 1;
            if (Sayi < 0)
            {
                Sayi = 0;
            }

            string Sayi_String = Sayi.ToString().Replace(",", ".");
            e_olcu3.Text = Sayi_String;
        }

        private void I_olcu3_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Sayi = 0;
            if (e_olcu3.Text != "")
            {
                Sayi = double.Parse(e_olcu3.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            Sayi = Sayi + 1;
            string Sayi_String = Sayi.ToString().Replace(",", ".");
            e_olcu3.Text = Sayi_String;
        }

        private void I_olcu4_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Sayi = 0;
            if (e_olcu4.Text != "")
            {
                Sayi = double.Parse(e_olcu4.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            Sayi = Sayi - 1;
            if (Sayi < 0)
            {
                Sayi = 0;
            }

            string Sayi_String = Sayi.ToString().Replace(",", ".");
            e_olcu4.Text = Sayi_String;
        }

        private void I_olcu4_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Sayi = 0;
            if (e_olcu4.Text != "")
            {
                Sayi = double.Parse(e_olcu4.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            Sayi = Sayi + 1;
            string Sayi_String = Sayi.ToString().Replace(",", ".");
            e_olcu4.Text = Sayi_String;
        }

        private void I_olcu5_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Sayi = 0;
            if (e_olcu5.Text != "")
            {
                Sayi = double.Parse(e_olcu5.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            Sayi = Sayi - 1;
            if (Sayi < 0)
            {
                Sayi = 0;
            }

            string Sayi_String = Sayi.ToString().Replace(",", ".");
            e_olcu5.Text = Sayi_String;
        }

        private void I_olcu5_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double Sayi = 0;
            if (e_olcu5.Text != "")
            {
                Sayi = double.Parse(e_olcu5.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            Sayi = Sayi + 1;
            string Sayi_String = Sayi.ToString().Replace(",", ".");
            e_olcu5.Text = Sayi_String;
        }

        /// <summary>
        /// Keeps _Olcu1 in step with the entry text and recalculates the result after each edit.
        /// </summary>
        private void E_olcu1_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            try
            {
                // A lone "." is treated like empty text so that starting to type ".5" does not
                // fail to parse midway.
                if (e_olcu1.Text != "" && e_olcu1.Text != ".")
                {
                    // Text is stored with '.'; a typed ',' is turned into '.' and the text parsed
                    // with the invariant culture, so "1.5" and "1,5" both give 1.5.
                    _Olcu1 = double.Parse(e_olcu1.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                else
                {
                    // Empty text counts as 0, which matters for the formula: with a division step
                    // a 0 divisor makes the double result Infinity or NaN.
                    _Olcu1 = 0;
                }

                // If parsing failed, control jumps to the catch and skips this call, so _Olcu1 and
                // the displayed result keep their previous values until the text parses again.
                ToplamMiktarGuncelle();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Same parsing and fallback as E_olcu1_TextChanged, for measure 2; handlers three to five
        /// follow the same pattern.
        /// </summary>
        private void E_olcu2_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            try
            {
                if (e_olcu2.Text != "" && e_olcu2.Text != ".")
                {
                    _Olcu2 = double.Parse(e_olcu2.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                else
                {
                    _Olcu2 = 0;
                }

                ToplamMiktarGuncelle();
            }
            catch (Exception)
            {

            }
        }

        private void E_olcu3_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            try
            {
                if (e_olcu3.Text != "" && e_olcu3.Text != ".")
                {
                    _Olcu3 = double.Parse(e_olcu3.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                else
                {
                    _Olcu3 = 0;
                }

                ToplamMiktarGuncelle();
            }
            catch (Exception)
            {

            }
        }
        private void E_olcu4_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            try
            {
                if (e_olcu4.Text != "" && e_olcu4.Text != ".")
                {
                    _Olcu4 = double.Parse(e_olcu4.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                else
                {
                    _Olcu4 = 0;
                }

                ToplamMiktarGuncelle();
            }
            catch (Exception)
            {

            }
        }
        private void E_olcu5_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            try
            {
                if (e_olcu5.Text != "" && e_olcu5.Text != ".")
                {
                    _Olcu5 = double.Parse(e_olcu5.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                else
                {
                    _Olcu5 = 0;
                }

                ToplamMiktarGuncelle();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Recomputes the result strictly left to right with no operator precedence, starting from
        /// measure 1 and applying, for measures 2 to 5, the operation selected by
        /// FormulMiktarIslem2..5. For example, with values 2, 3, 1 and operations Carpma then
        /// Toplama, and no matching case for the last two, the result is (2 * 3) + 1 = 7.
        /// </summary>
        private void ToplamMiktarGuncelle()
        {
            _MiktarSonuc = 0;
            // Measure 1 always seeds the result; it has no operation of its own.
            _MiktarSonuc = _Olcu1;

            // Parameters are read on every recalculation. An integer matching none of the four
            // cases leaves the running result unchanged, which skips that measure.
            switch ((enum_formul_miktar_islem_tipi)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarIslem2")._GetInt)
            {
                case enum_formul_miktar_islem_tipi.Bolme:
                    // Double division does not throw: a zero _Olcu2 gives Infinity, or NaN when
                    // the running result is also 0, and later steps carry that value on.
                    _MiktarSonuc = _MiktarSonuc / _Olcu2;
                    break;
                case enum_formul_miktar_islem_tipi.Carpma:
                    _MiktarSonuc = _MiktarSonuc * _Olcu2;
                    break;
                case enum_formul_miktar_islem_tipi.Cikarma:
                    _MiktarSonuc = _MiktarSonuc - _Olcu2;
                    break;
                case enum_formul_miktar_islem_tipi.Toplama:
                    _MiktarSonuc = _MiktarSonuc + _Olcu2;
                    break;
            }
            switch ((enum_formul_miktar_islem_tipi)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarIslem3")._GetInt)
            {
                case enum_formul_miktar_islem_tipi.Bolme:
                    _MiktarSonuc = _MiktarSonuc / _Olcu3;
                    break;
                case enum_formul_miktar_islem_tipi.Carpma:
                    _MiktarSonuc = _MiktarSonuc * _Olcu3;
                    break;
                case enum_formul_miktar_islem_tipi.Cikarma:
                    _MiktarSonuc = _MiktarSonuc - _Olcu3;
                    break;
                case enum_formul_miktar_islem_tipi.Toplama:
                    _MiktarSonuc = _MiktarSonuc + _Olcu3;
                    break;
            }
            switch ((enum_formul_miktar_islem_tipi)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarIslem4")._GetInt)
            {
                case enum_formul_miktar_islem_tipi.Bolme:
                    _MiktarSonuc = _MiktarSonuc / _Olcu4;
                    break;
                case enum_formul_miktar_islem_tipi.Carpma:
                    _MiktarSonuc = _MiktarSonuc * _Olcu4;
                    break;
                case enum_formul_miktar_islem_tipi.Cikarma:
                    _MiktarSonuc = _MiktarSonuc - _Olcu4;
                    break;
                case enum_formul_miktar_islem_tipi.Toplama:
                    _MiktarSonuc = _MiktarSonuc + _Olcu4;
                    break;
            }
            switch ((enum_formul_miktar_islem_tipi)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarIslem5")._GetInt)
            {
                case enum_formul_miktar_islem_tipi.Bolme:
                    _MiktarSonuc = _MiktarSonuc / _Olcu5;
                    break;
                case enum_formul_miktar_islem_tipi.Carpma:
                    _MiktarSonuc = _MiktarSonuc * _Olcu5;
                    break;
                case enum_formul_miktar_islem_tipi.Cikarma:
                    _MiktarSonuc = _MiktarSonuc - _Olcu5;
                    break;
                case enum_formul_miktar_islem_tipi.Toplama:
                    _MiktarSonuc = _MiktarSonuc + _Olcu5;
                    break;
            }
            // Rounding to four decimals is for display only and uses the default midpoint-to-even
            // rule, so 1.23455 shows as 1.2346 only when the stored double falls just above the
            // midpoint; the label uses the current culture's separator, unlike the entries.
            l_miktar_sonuc.Text = Math.Round(_MiktarSonuc, 4).ToString();
        }

        /// <summary>
        /// Carries the settings tag so one listener can tell apart popups opened for different
        /// purposes, plus the five raw measures and the unrounded result.
        /// </summary>
        public delegate void FormulleMiktarGirisiHandler(FormulleMiktarGirisi sender, string Tag, double Olcu1, double Olcu2, double Olcu3, double Olcu4, double Olcu5, double MiktarSonuc);
        /// <summary>
        /// Raised only from the confirm button.
        /// </summary>
        public event FormulleMiktarGirisiHandler OnChanged;


        /// <summary>
        /// Sends the current field values, which reflect the last text that parsed successfully and
        /// not necessarily what is shown in an entry.
        /// </summary>
        private void B_onayla_Clicked(object sender, EventArgs e)
        {
            OnChanged.Invoke(this, _settings.Tag, _Olcu1, _Olcu2, _Olcu3, _Olcu4, _Olcu5, _MiktarSonuc);
        }

        /// <summary>
        /// Cancelling raises no event, so listeners of OnChanged see nothing when the user backs
        /// out.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

    }

}
