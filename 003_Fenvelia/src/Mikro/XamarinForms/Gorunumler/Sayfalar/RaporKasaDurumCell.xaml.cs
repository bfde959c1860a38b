/*
 * Shows one cash account with its name, code, kind and balance for a date range. The balance is
 * read from the movement store only on the first binding of each item and is then kept on the item
 * through BakiyeBulundu, so later bindings reuse it. The sign of the balance picks the caption and
 * the text color.
 */
using System;
using Xamarin.Forms;
using Fenvelia.Mikro.Kasalar;
using Fenvelia.Mikro.Enumler;
using System.Globalization;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class RaporKasaDurumCell : ViewCell
    {
        DateTime _baslangic_tarihi,
                 _bitis_tarihi;
        /// <summary>
        /// Passed through to the balance query and chooses whether it reads from the summary table.
        /// </summary>
        bool _OzetTablodanOku;
        public RaporKasaDurumCell(DateTime baslangic_tarihi, DateTime bitis_tarihi, bool OzetTablodanOku)
        {
            _baslangic_tarihi = baslangic_tarihi;
            _bitis_tarihi = bitis_tarihi;
            _OzetTablodanOku = OzetTablodanOku;
            InitializeComponent();
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            KasaListItem item = (KasaListItem)BindingContext;

            if (item != null)
            {
                l_isim.Text = item.kas_isim;
                l_kod.Text = " (" + item.kas_kod + ")";
                l_tipi.Text = item.kas_tip.EnumToLocalizedString();

                // The computed balance is stored on the item itself, so rebinding the same item
                // does not query again.
                if (item.BakiyeBulundu == false)
                {

                    item.Bakiye = Fenvelia.Mikro.CariHesapHareket.CariHesapHareketleriSqlite.GetCariHesapBakiye(item.kas_kod, Fenvelia.Mikro.CariHesapHareket.enum_cha_cari_cins.kasa_hesabi, "0", _baslangic_tarihi, _bitis_tarihi, _OzetTablodanOku);
                    item.BakiyeBulundu = true;
                }

                Color bakiye_color;
                double bakiye = item.Bakiye;
                string acıklama = "";

                // A negative balance is shown as its absolute value with the creditor caption in
                // green; -1500 becomes "1.500,00" followed by that caption.
                if (item.Bakiye < 0)
                {
                    bakiye = -1 * item.Bakiye;
                    acıklama = "(" + AppResource.genel_alacakli + ")";
                    bakiye_color = Color.FromHex("#438f00");
                }
                else
                {
                    bakiye = item.Bakiye;

                    // Zero gets no caption and a gray color; a positive balance is red with the
                    // debtor caption.
                    if (item.Bakiye == 0)
                    {
                        acıklama = "";
                        bakiye_color = Color.FromHex("#555555");
                    }
                    else
                    {
                        bakiye_color = Color.FromHex("#FF0000");
                        acıklama = "(" + AppResource.genel_borclu + ")";
                    }
                }
                // The symbol comes from the item's own currency, placed between the formatted
                // amount and the caption.
                l_bakiye.Text = string.Format("{0} " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(item.kas_doviz_cinsi).Kur_sembol + " {1}",
                    bakiye.ToString("N", new CultureInfo("tr-TR")),
                    acıklama);
                l_bakiye.TextColor = bakiye_color;
            }
        }
    }
}
