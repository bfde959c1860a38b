/*
 * Fills a list cell for a return-request item, showing its document series and number, dates,
 * quantities and selection marker each time the binding context changes.
 */
using Fenvelia.Mikro.IadeTalepleri;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.CustomCells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IadeTalepEvrakCell : ViewCell
    {
        public IadeTalepEvrakCell()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Only an IadeTalepleriListItem fills the cell; a null or other context leaves every
            // label and the marker as they were.
            var item = this.BindingContext as IadeTalepleriListItem;
            if (item != null)
            {
                s_teslimdurumu.BackgroundColor = Color.Green;

                l_serisira.Text = item.itlp_evrak_seri + "-" + item.itlp_evrak_sira.ToString();
                l_tarih.Text = AppResource.genel_tarih + " : " + item.itlp_tarihi.ToString("dd.MM.yyyy");
                l_teslimtarihi.Text = AppResource.evrakgirisi_teslim_tarihi + " : " + item.itlp_teslim_tarihi.ToString("dd.MM.yyyy");
                l_toplam_miktar.Text = AppResource.evrakgirisi_toplam_miktar + " : " + item.itlp_miktari.ToString();
                l_teslim_miktar.Text = AppResource.siparis_teslim_edilen_miktar+" : " + item.itlp_teslim_miktari.ToString();
                // Remaining quantity is total minus delivered, for example 10 - 4 shows 6; it goes
                // negative if more was delivered than ordered.
                l_kalan_miktar.Text = AppResource.siparis_kalan_miktar+" : " + (item.itlp_miktari - item.itlp_teslim_miktari).ToString();

                // The marker's visibility is set in both branches, so it matches the current
                // item's Selected value.
                if (item.Selected)
                    b_selected.IsVisible = true;
                else b_selected.IsVisible = false;

                
            }
        }
    }
}
