/*
 * Shows a pop-up dialog that asks for one double, int or string value and reports it back with a
 * caller-chosen tag. The constructor only stores the parent page, the parent layout and the
 * settings. Show then creates the controls, fills in the title, the default text and the keyboard
 * for the value type, limits the text length, sizes the dialog as a percentage of its parent and
 * adds it to the parent layout. Show must be called before any control is used. The confirm button
 * parses the text by type and raises OnChanged. The cancel button calls _Hide without reporting
 * anything.
 */
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class VeriGirisi : Parcalar.PopupGorunumBase
    {
        /// <summary>
        /// The single source of the title, value type, default value, length limit, size
        /// percentages and Tag; it is read both in Show and on confirm.
        /// </summary>
        private Utility.VeriGirisiSettings _settings;
        /// <summary>
        /// Tag is copied from the settings so one subscriber can tell several dialogs apart. Veri
        /// is a boxed double, int or string, depending on VeriTipi.
        /// </summary>
        public delegate void VeriGirisiHandler(VeriGirisi sender,string Tag,object Veri);
        public event VeriGirisiHandler OnChanged;
        /// <summary>
        /// InitializeComponent is not called here, so the named controls exist only after Show
        /// runs.
        /// </summary>
        public VeriGirisi(ContentPage parent_page, AbsoluteLayout parent_view, Utility.VeriGirisiSettings settings)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
        }
        public void Show()
        {
            InitializeComponent();
            // An empty BaslikOzel falls back to the generic resource title.
            if(_settings.BaslikOzel !="") 
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.genel_aciklama;
            }
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon._AramaGoster = false;
            v_navigasyon._MultiSelect = false;
            switch (_settings.VeriTipi)
            {
                case Utility.VeriGirisiSettings.enum_VeriTipi.VT_Double:
                    // The unboxing cast needs DefaultDeger to be a boxed double, or it throws
                    // InvalidCastException. The number is formatted with the current culture, then
                    // any '.' becomes ',', so 2.5 shows as "2,5" under a dot culture.
                    e_veri.Text = ((double)_settings.DefaultDeger).ToString().Replace('.', ',');
                    e_veri.Keyboard = Keyboard.Text;
                    break;
                case Utility.VeriGirisiSettings.enum_VeriTipi.VT_Int:
                    // The unboxing cast needs a boxed int; any other boxed type throws
                    // InvalidCastException.
                    e_veri.Text = ((int)_settings.DefaultDeger).ToString().Replace('.', ',');
                    e_veri.Keyboard = Keyboard.Numeric;
                    break;
                case Utility.VeriGirisiSettings.enum_VeriTipi.VT_String:
                    e_veri.Text = (string)_settings.DefaultDeger;
                    e_veri.Keyboard = Keyboard.Text;
                    break;
            }
            e_veri.FontSize = _settings.TextSize;
            // A limit of 0 or less turns trimming off. With a limit of 5, "abcdef" becomes
            // "abcde". Setting Text raises TextChanged again, so a longer paste is trimmed one
            // character per event until it fits.
            e_veri.TextChanged += (sender, args) =>
            {
                if (_settings.MaxTextLengt > 0)
                {
                    string metin = e_veri.Text;
                    if (metin.Length > _settings.MaxTextLengt)
                    {
                        metin = metin.Remove(metin.Length - 1);
                        e_veri.Text = metin;
                    }
                }
            };
            b_onayla.Text = AppResource.genel_tamam;
            b_onayla.Clicked += B_onayla_Clicked;
            // Dividing by 100.0 keeps the result fractional. GenislikYuzdesi 80 and
            // YukseklikYuzdesi 50 give a box 0.8 wide and 0.5 high, centered at (0.5, 0.5) of the
            // parent.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100.0, _settings.YukseklikYuzdesi / 100.0));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // The dialog is added as an overlay that fills the whole parent layout.
            _parent_view.Children.Add(this, new Xamarin.Forms.Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
        }

        /// <summary>
        /// Confirming only reports the value; this method does not call _Hide.
        /// </summary>
        private void B_onayla_Clicked(object sender, System.EventArgs e)
        {
            switch (_settings.VeriTipi)
            {
                case Utility.VeriGirisiSettings.enum_VeriTipi.VT_Double:
                    // For example, "1,5" becomes "1.5" and parses to 1.5 under the invariant
                    // culture.
                    double double_data = 0;
                    // Commas become dots before parsing. If parsing fails, 0 is still reported.
                    double.TryParse(e_veri.Text.Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double_data);
                    OnChanged(this,_settings.Tag,double_data);
                    break;
                case Utility.VeriGirisiSettings.enum_VeriTipi.VT_Int:
                    int int_data = 0;
                    // This parses with the current culture. When TryParse fails it leaves int_data
                    // at 0, and that 0 is reported.
                    int.TryParse(e_veri.Text.Replace('.', ','), out int_data);
                    OnChanged(this, _settings.Tag, int_data);
                    break;
                case Utility.VeriGirisiSettings.enum_VeriTipi.VT_String:
                    // The text is reported exactly as typed, already trimmed by the length limit
                    // in Show.
                    OnChanged(this, _settings.Tag, e_veri.Text);
                    break;
            }
          
        }

        /// <summary>
        /// Closes the dialog without raising OnChanged.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }
    }
}
