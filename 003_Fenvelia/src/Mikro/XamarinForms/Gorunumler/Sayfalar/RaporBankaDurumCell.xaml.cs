/*
 * Shows one BankaListItem in a report list, with name, code, branch and a signed balance colored
 * by its sign. The constructor keeps the group numbers, date range and summary-table flag. These
 * filters are used only when a bound item does not yet have a balance. The computed balance is
 * stored on the item and marked with BakiyeBulundu, so rebinding the same item while scrolling
 * does not run the query again.
 */
using Fenvelia.Mikro.Bankalar;
using Fenvelia.Mikro.CariHesapHareket;
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class RaporBankaDurumCell : ViewCell
    {
        string _cari_grupnolari;
        DateTime _baslangic_tarihi;
        DateTime _bitis_tarihi;
        bool _OzetTablodanOku;

        public RaporBankaDurumCell(string cari_grupnolari, DateTime baslangic_tarihi, DateTime bitis_tarihi, bool OzetTablodanOku)
        {
            _cari_grupnolari = cari_grupnolari;
            _baslangic_tarihi = baslangic_tarihi;
            _bitis_tarihi = bitis_tarihi;
            _OzetTablodanOku = OzetTablodanOku;
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            BankaListItem banka = this.BindingContext as BankaListItem;
            if (banka != null)
            {
                l_isim.Text = banka.ban_ismi;
                l_kod.Text = " (" + banka.ban_kod + ")";
                l_tipi.Text = banka.ban_sube;

                // The balance is calculated once per item, for the BANKA_HESABI account type,
                // using the filters given to the constructor.
                if (banka.BakiyeBulundu == false)
                {
                    banka.Bakiye = CariHesapHareketleriSqlite.GetCariHesapBakiye(banka.ban_kod, enum_cha_cari_cins.BANKA_HESABI, _cari_grupnolari, _baslangic_tarihi, _bitis_tarihi, _OzetTablodanOku);
                    banka.BakiyeBulundu = true;
                }
                

                Color labelRenk;

                double bakiye = banka.Bakiye;
                string banko_ac_borc = "";
                // The sign picks both the suffix and the color. A negative balance is shown as its
                // absolute value with genel_alacakli in green. Zero gets no suffix and is shown in
                // grey. A positive balance gets genel_borclu in red.
                if (banka.Bakiye < 0)
                {
                    bakiye = (-1) * banka.Bakiye;
                    banko_ac_borc = "(" + AppResource.genel_alacakli + ")";
                    labelRenk = Color.FromHex("#438f00");
                }
                else
                {
                    bakiye = banka.Bakiye;

                    if (banka.Bakiye == 0)
                    {
                        banko_ac_borc = "";
                        labelRenk = Color.FromHex("#555555");
                    }
                    else
                    {
                        labelRenk = Color.FromHex("#FF0000");
                        banko_ac_borc = "(" + AppResource.genel_borclu + ")";
                    }
                }

                // Formats the amount with tr-TR "N" (dot as thousands separator, comma as decimal
                // separator, two decimals), followed by the currency symbol and the suffix. For
                // example, -1234.5 becomes "1.234,50 " + symbol + " (" + genel_alacakli + ")".
                l_bakiye.Text = string.Format("{0} " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(banka.ban_doviz_cinsi).Kur_sembol + " {1}", bakiye.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR"))
                    , banko_ac_borc);

                l_bakiye.TextColor = labelRenk;
            }
        }
    }
}
