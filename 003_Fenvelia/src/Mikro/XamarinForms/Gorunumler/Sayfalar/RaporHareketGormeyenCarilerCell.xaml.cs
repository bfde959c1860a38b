/*
 * Shows one customer from the report of customers without movements: its code and both title
 * lines, plus a representative line that appears only when a representative code is present.
 */
using Xamarin.Forms;
using Fenvelia.Mikro.Rapor.HareketsizCariler;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class RaporHareketGormeyenCarilerCell : ViewCell
    {
        public RaporHareketGormeyenCarilerCell()
        {
            InitializeComponent();
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // The as cast turns a context of any other type into null, so the labels are then left
            // unchanged.
            RaporHareketsizCariler item = BindingContext as RaporHareketsizCariler;

            if (item != null)
            {
                l_cari_kodu.Text = item.cari_kodu;
                l_cari_unvan1.Text = item.cari_unvan1;
                l_cari_unvan2.Text = item.cari_unvan2;
                // Visibility is set in both branches because a cell bound again to another
                // customer must drop or restore the representative line.
                if(item.cari_plasiyer_kodu!="")
                {
                    l_cari_plasiyer_kodu.Text = AppResource.genel_temsilci + " : (" + item.cari_plasiyer_kodu + ") " + item.cari_plasiyer_adi_soyadi;

                    l_cari_plasiyer_kodu.IsVisible = true;
                }
                else
                    l_cari_plasiyer_kodu.IsVisible = false;
            }
        }
    }
}
