/*
 * Displays a document list item in a list cell, refilling its labels and selection marker from a
 * GenelEvrakListItem whenever the binding context changes.
 */
using Fenvelia.Mikro.Evraklar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.CustomCells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GenelEvrakCell : ViewCell
    {
        public GenelEvrakCell()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A context of another type, or null, leaves the labels with whatever they showed
            // before.
            var item = BindingContext as GenelEvrakListItem;
            if (item != null)
            {
                // Series and sequence are joined with a hyphen, so "A" and 15 show as "A-15".
                l_serisira.Text = item.cha_evrakno_seri + "-" + item.cha_evrakno_sira.ToString();
                l_tarih.Text = AppResource.genel_tarih + " : " + item.cha_tarihi.ToString("dd.MM.yyyy");

                l_cariunvan.IsVisible = true;
                l_cariunvan.Text = item.cari_unvan1 + " " + item.cari_unvan2;

                // Both branches set visibility, so the marker matches the current item's Selected
                // value.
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
