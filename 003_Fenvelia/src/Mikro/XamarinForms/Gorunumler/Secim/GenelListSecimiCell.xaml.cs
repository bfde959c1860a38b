/*
 * A list row for the general selection pop-up showing an item's code, text and a selection marker.
 * Font size and code visibility are fixed when the cell is created.
 */
using Fenvelia.Mikro.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GenelListSecimiCell : ViewCell
    {
        public GenelListSecimiCell(bool KodGoster, double TextSize)
        {
            InitializeComponent();

            l_isim.FontSize = TextSize;

            if (!KodGoster)
            {
                l_kod.IsVisible = false;
            }
        }

        /// <summary>
        /// Texts and marker are copied from the GenelList rather than bound, so a later change to
        /// Selected shows only when the binding context is set again.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            GenelList item = this.BindingContext as GenelList;

            if (item != null)
            {
                l_kod.Text = item.Kod;
                l_isim.Text = item.Text;

                if (item.Selected)
                {
                    b_selected.IsVisible = true;
                }
                else
                {
                    b_selected.IsVisible = false;
                }
            }
        }

    }

}
