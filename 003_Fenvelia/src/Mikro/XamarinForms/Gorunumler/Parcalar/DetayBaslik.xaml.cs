/*
 * A reusable Xamarin.Forms view whose two properties read and write the text and font size of its
 * l_baslik label.
 */
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar
{
    public partial class DetayBaslik : ContentView
    {
        public DetayBaslik()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Nothing is stored here; reads and writes go straight to the label.
        /// </summary>
        public string _BaslikText
        {
            get { return l_baslik.Text; }
            set { l_baslik.Text = value; }
        }        
        public double _BaslikFontSize
        {
            get { return l_baslik.FontSize; }
            set { l_baslik.FontSize = value; }
        }

    }
}
