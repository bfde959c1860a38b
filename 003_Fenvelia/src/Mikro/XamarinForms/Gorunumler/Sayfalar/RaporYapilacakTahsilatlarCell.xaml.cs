/*
 * Fills a cell for one pending collection row with its name, its code in parentheses, the total in
 * tr-TR number format, and the average due date with its day count.
 */
using Fenvelia.Mikro.Rapor.YapilacakTahsilat;
using System.Globalization;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class RaporYapilacakTahsilatlarCell : ViewCell
    {
        public RaporYapilacakTahsilatlarCell()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is RaporYapilacakTahsilatlarListItem bc)
            {
                l_isim.Text = bc.adi;
                l_kod.Text = " (" + bc.kodu + ")";

                // Unlike the other report cells, the suffix is the item's own DovizKodu rather
                // than the app's main currency symbol.
                l_tutar.Text = bc.ToplamMeblag.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + bc.DovizKodu;

                // The day count is followed by the localized word from AppResource.genel_gun,
                // inside parentheses after the date.
                l_ortalama_vade.Text = bc.OrtalamaVade.ToString("dd.MM.yyyy") + " (" + bc.OrtalamaVadeGunSayisi.ToString() + " " + AppResource.genel_gun + ")";
            }
        }
    }
}
