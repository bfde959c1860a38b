/*
 * Renders one daily representative summary row. The constructor writes fixed Turkish captions.
 * Each time a TemsilciGunlukRaporSatir is bound, the cell fills the representative line. For each
 * of eight totals, it shows the total's s_ container only when the total is nonzero and hides it
 * otherwise. A shown total reads as the tr-TR formatted amount, the main currency symbol taken by
 * indexing AppBase's currency table with the main currency key, and a count in parentheses.
 */
using Fenvelia.Mikro.Rapor.TemsilciGunluk;
using System.Globalization;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class RaporTemsilciGunlukCell : ViewCell
    {
        public RaporTemsilciGunlukCell()
        {
            InitializeComponent();

            // The captions are set once per cell instance, since they do not depend on the bound
            // item.
            l_baslik_siparis_tutari.Text = "Sipariş tutarı : ";
            l_baslik_proforma_siparis_tutari.Text = "Proforma sipariş tutarı : ";
            l_baslik_satis_faturasi_tutari.Text = "Satış faturası tutarı : ";
            l_baslik_nakit_tahsilat_tutari.Text = "Nakit tahsilat tutarı : ";
            l_baslik_cek_tahsilat_tutari.Text = "Çek tahsilat tutarı : ";
            l_baslik_senet_tahsilat_tutari.Text = "Senet tahsilat tutarı : ";
            l_baslik_kredi_karti_tahsilat_tutari.Text = "Kredi kartı tutarı : ";
            l_baslik_tahsilat_genel_toplami.Text = "Tahsilat genel toplamı : ";

        }

        /// <summary>
        /// A reused cell gets a new item here, so each total's visibility must be set in both
        /// branches to undo the previous item's state.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A context of any other type, or null, changes nothing, so the previous item's text
            // stays visible.
            if (BindingContext is TemsilciGunlukRaporSatir bc)
            {
                // Code first in parentheses, then first name and surname, e.g. "(T01) Name
                // Surname".
                l_temsilci.Text = $"({bc.Temsilci_kodu}) {bc.Temsilci_adi} {bc.Temsilci_soyadi}";

                // Only an exactly zero total hides its row; a negative total still shows.
                if (bc.Siparis_toplami != 0)
                {
                    s_siparis_tutari.IsVisible = true;
                    // With a total of 2500, this gives "2.500,00", a space, then the symbol; "N"
                    // in tr-TR always gives two decimals.
                    l_siparis_tutari.Text = bc.Siparis_toplami.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari._doviz_cinsi_tanimlari[AppBase._ana_doviz_cinsi].Kur_sembol;
                    // Appended after the amount, so the assignment above must come first; with a
                    // count of 3 the label ends in " (3 Evrak)".
                    l_siparis_tutari.Text += $" ({bc.Siparis_adeti.ToString()} Evrak)";
                }
                else
                {
                    // Only the container is hidden; the label keeps its old text but is no longer
                    // seen.
                    s_siparis_tutari.IsVisible = false;
                }

                if (bc.Proforma_siparis_toplami != 0)
                {
                    s_proforma_siparis_tutari.IsVisible = true;
                    l_proforma_siparis_tutari.Text = bc.Proforma_siparis_toplami.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari._doviz_cinsi_tanimlari[AppBase._ana_doviz_cinsi].Kur_sembol;
                    l_proforma_siparis_tutari.Text += $" ({bc.Proforma_siparis_adeti.ToString()} Evrak)";
                }
                else
                {
                    s_proforma_siparis_tutari.IsVisible = false;
                }

                if (bc.Satis_faturasi_toplami != 0)
                {
                    s_satis_faturasi_tutari.IsVisible = true;
                    l_satis_faturasi_tutari.Text = bc.Satis_faturasi_toplami.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari._doviz_cinsi_tanimlari[AppBase._ana_doviz_cinsi].Kur_sembol;
                    l_satis_faturasi_tutari.Text += $" ({bc.Satis_faturasi_adeti.ToString()} Evrak)";
                }
                else
                {
                    s_satis_faturasi_tutari.IsVisible = false;
                }

                if (bc.Nakit_tahsilat_toplami != 0)
                {
                    s_nakit_tahsilat_tutari.IsVisible = true;
                    l_nakit_tahsilat_tutari.Text = bc.Nakit_tahsilat_toplami.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari._doviz_cinsi_tanimlari[AppBase._ana_doviz_cinsi].Kur_sembol;
                    // The four payment-type rows count with "Adet", while the order, invoice and
                    // overall total rows count with "Evrak".
                    l_nakit_tahsilat_tutari.Text += $" ({bc.Nakit_tahsilat_adeti.ToString()} Adet)";
                }
                else
                {
                    s_nakit_tahsilat_tutari.IsVisible = false;
                }

                if (bc.Cek_tahsilat_toplami != 0)
                {
                    s_cek_tahsilat_tutari.IsVisible = true;
                    l_cek_tahsilat_tutari.Text = bc.Cek_tahsilat_toplami.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari._doviz_cinsi_tanimlari[AppBase._ana_doviz_cinsi].Kur_sembol;
                    l_cek_tahsilat_tutari.Text += $" ({bc.Cek_tahsilat_adeti.ToString()} Adet)";
                }
                else
                {
                    s_cek_tahsilat_tutari.IsVisible = false;
                }

                if (bc.Senet_tahsilat_toplami != 0)
                {
                    s_senet_tahsilat_tutari.IsVisible = true;
                    l_senet_tahsilat_tutari.Text = bc.Senet_tahsilat_toplami.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari._doviz_cinsi_tanimlari[AppBase._ana_doviz_cinsi].Kur_sembol;
                    l_senet_tahsilat_tutari.Text += $" ({bc.Senet_tahsilat_adeti.ToString()} Adet)";
                }
                else
                {
                    s_senet_tahsilat_tutari.IsVisible = false;
                }

                if (bc.Kredi_karti_tahsilat_toplami != 0)
                {
                    s_kredi_karti_tahsilat_tutari.IsVisible = true;
                    l_kredi_karti_tahsilat_tutari.Text = bc.Kredi_karti_tahsilat_toplami.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari._doviz_cinsi_tanimlari[AppBase._ana_doviz_cinsi].Kur_sembol;
                    l_kredi_karti_tahsilat_tutari.Text += $" ({bc.Kredi_karti_tahsilat_adeti.ToString()} Adet)";
                }
                else
                {
                    s_kredi_karti_tahsilat_tutari.IsVisible = false;
                }

                if (bc.Tahsilat_genel_toplami != 0)
                {
                    s_tahsilat_genel_toplami.IsVisible = true;
                    l_tahsilat_genel_toplami.Text = bc.Tahsilat_genel_toplami.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari._doviz_cinsi_tanimlari[AppBase._ana_doviz_cinsi].Kur_sembol;
                    // The overall total has its own count property and is shown or hidden on its
                    // own value, not derived from the rows above.
                    l_tahsilat_genel_toplami.Text += $" ({bc.Tahsilat_genel_adeti.ToString()} Evrak)";
                }
                else
                {
                    s_tahsilat_genel_toplami.IsVisible = false;
                }


            }

        }
    }
}
