/*
 * Fills a list row from a KasaListItem each time the row is bound. When balances are enabled, it
 * loads the item's balance once, caches it on the item, and shows it as an absolute amount with a
 * currency symbol, a debit/credit label and a colour chosen by sign.
 */
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Kasalar;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class KasaSecimiCell : ViewCell
    {
        /// <summary>
        /// Both flags are fixed for the cell's lifetime because the list template passes them to
        /// the constructor.
        /// </summary>
        bool _bakiyegoster;
        bool _OzetTablodanOku;

        public KasaSecimiCell(bool BakiyeGoster, bool OzetTablodanOku)
        {
            _bakiyegoster = BakiyeGoster;
            _OzetTablodanOku = OzetTablodanOku;
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every rebinding, including when a row is refreshed after its selection is
        /// toggled, so every label is set again from the item each time.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var item = BindingContext as KasaListItem;

            if (item != null)
            {
                l_kod.Text = item.kas_kod;
                l_isim.Text = item.kas_isim;
                l_tip.Text = EnumUtility.EnumToLocalizedString(item.kas_tip);

                if (_bakiyegoster)
                {
                    // BakiyeBulundu caches the lookup on the item, so rebinding does not query
                    // again. Items reloaded by a list rebuild are new objects and are queried
                    // afresh.
                    if (!item.BakiyeBulundu)
                    {
                        // The fixed wide date bounds request the balance over all movements of
                        // this code as a KASA account.
                        item.Bakiye = CariHesapHareketleriSqlite.GetCariHesapBakiye(item.kas_kod, enum_cha_cari_cins.KASA, "0", new DateTime(1900, 1, 1), new DateTime(2050, 12, 31), _OzetTablodanOku);
                        item.BakiyeBulundu = true;
                    }
                    double bakiye;
                    Color renk;
                    string borcalacak = "";
                    // A negative balance is shown as its absolute value with the alacakli label in
                    // green. Zero has no label and is dark grey. A positive balance gets the
                    // borclu label in red. For example, -250 is displayed as 250 with the alacakli
                    // text.
                    if (item.Bakiye < 0)
                    {
                        bakiye = -1d * item.Bakiye;
                        borcalacak = "(" + AppResource.genel_alacakli + ")";
                        renk = Color.FromRgb(67, 143, 0);
                    }
                    else
                    {
                        bakiye = item.Bakiye;
                        if (item.Bakiye == 0)
                        {
                            borcalacak = "";
                            renk = Color.FromRgb(40, 40, 40);
                        }
                        else
                        {
                            renk = Color.FromRgb(255, 0, 0);
                            borcalacak = "(" + AppResource.genel_borclu + ")";
                        }
                    }
                    // The amount is formatted with "N" in AppCulture, and the symbol comes from
                    // the item's currency definition.
                    l_bakiye.Text = string.Format("{0} " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(item.kas_doviz_cinsi).Kur_sembol + " {1}", bakiye.ToString("N", AppBase.AppCulture), borcalacak);
                    l_bakiye.TextColor = renk;
                    l_bakiye.IsVisible = true;
                }
                else
                {
                    l_bakiye.IsVisible = false;
                }
                if (item.Selected)
                {
                    s_selected.IsVisible = true;
                }
                else
                {
                    s_selected.IsVisible = false;
                }

            }
        }

    }
}
