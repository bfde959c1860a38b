/*
 * Renders one row of the stock sales report list. The constructor stores three amount options,
 * three quantity options and six show flags. On each binding to a RaporStokSatisListItem, a label
 * is hidden when its option is yok or its flag is false, then a unit is chosen per quantity and
 * the name, code, quantity and amount labels are filled as tr-TR formatted text. Quantities under
 * the nokta option get the literal unit "Nokta" and no decimals. Amounts under yuzde are shown as
 * a percentage; all other amounts carry the symbol of the app-wide main currency
 * AppBase._ana_doviz_cinsi, not a currency taken from the item.
 */
using Fenvelia.Mikro.Rapor;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.Rapor.StokSatis;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class RaporStokSatisCell : ViewCell
    {
        private string _baslik_tutar1;
        private string _baslik_tutar2;
        private string _baslik_tutar3;
        private string _baslik_miktar1;
        private string _baslik_miktar2;
        private string _baslik_miktar3;

        /// <summary>
        /// Amount options. yok hides the label, and yuzde switches the text to percentage form with
        /// no currency symbol.
        /// </summary>
        private enum_tutar_secenekleri _tutar1_secenek;
        private enum_tutar_secenekleri _tutar2_secenek;
        private enum_tutar_secenekleri _tutar3_secenek;

        /// <summary>
        /// Quantity options. yok hides the label, birim_2 and birim_3 pick the item's second or
        /// third unit name, and nokta selects the "Nokta" unit with whole-number formatting.
        /// </summary>
        private enum_miktar_secenekleri _miktar1_secenek;
        private enum_miktar_secenekleri _miktar2_secenek;
        private enum_miktar_secenekleri _miktar3_secenek;

        /// <summary>
        /// Row-level show flags, each paired with one label. A label stays visible only when its
        /// option is not yok and its flag is true.
        /// </summary>
        private bool _RaporStokSatisSatirTutar1Goster;
        private bool _RaporStokSatisSatirTutar2Goster;
        private bool _RaporStokSatisSatirTutar3Goster;
        private bool _RaporStokSatisSatirMiktar1Goster;
        private bool _RaporStokSatisSatirMiktar2Goster;
        private bool _RaporStokSatisSatirMiktar3Goster;

        /// <summary>
        /// Every argument is only copied into a field. The labels are configured later, in
        /// OnBindingContextChanged.
        /// </summary>
        public RaporStokSatisCell(string baslik_tutar1, string baslik_tutar2, string baslik_tutar3, string baslik_miktar1, string baslik_miktar2, string baslik_miktar3, enum_miktar_secenekleri miktar1_secenek, enum_miktar_secenekleri miktar2_secenek, enum_miktar_secenekleri miktar3_secenek, enum_tutar_secenekleri tutar1_secenek, enum_tutar_secenekleri tutar2_secenek, enum_tutar_secenekleri tutar3_secenek, bool RaporStokSatisSatirTutar1Goster, bool RaporStokSatisSatirTutar2Goster, bool RaporStokSatisSatirTutar3Goster, bool RaporStokSatisSatirMiktar1Goster, bool RaporStokSatisSatirMiktar2Goster, bool RaporStokSatisSatirMiktar3Goster)
        {
            InitializeComponent();

            _baslik_tutar1 = baslik_tutar1;
            _baslik_tutar2 = baslik_tutar2;
            _baslik_tutar3 = baslik_tutar3;

            _baslik_miktar1 = baslik_miktar1;
            _baslik_miktar2 = baslik_miktar2;
            _baslik_miktar3 = baslik_miktar3;

            _miktar1_secenek = miktar1_secenek;
            _miktar2_secenek = miktar2_secenek;
            _miktar3_secenek = miktar3_secenek;

            _tutar1_secenek = tutar1_secenek;
            _tutar2_secenek = tutar2_secenek;
            _tutar3_secenek = tutar3_secenek;

            _RaporStokSatisSatirTutar1Goster = RaporStokSatisSatirTutar1Goster;
            _RaporStokSatisSatirTutar2Goster = RaporStokSatisSatirTutar2Goster;
            _RaporStokSatisSatirTutar3Goster = RaporStokSatisSatirTutar3Goster;
            _RaporStokSatisSatirMiktar1Goster = RaporStokSatisSatirMiktar1Goster;
            _RaporStokSatisSatirMiktar2Goster = RaporStokSatisSatirMiktar2Goster;
            _RaporStokSatisSatirMiktar3Goster = RaporStokSatisSatirMiktar3Goster;
        }

        protected override void OnBindingContextChanged()
        {
            // The base call runs first, and the cell is filled only when the new context is a
            // RaporStokSatisListItem. A null context or any other type leaves the labels
            // untouched.
            base.OnBindingContextChanged();

            RaporStokSatisListItem _tmp_item = BindingContext as RaporStokSatisListItem;

            if (_tmp_item != null)
            {
                // The two conditions are joined with OR. For example, tutar1 set to yuzde but with
                // its flag false is still hidden.
                if (_tutar1_secenek == enum_tutar_secenekleri.yok || !_RaporStokSatisSatirTutar1Goster)
                {
                    l_tutar1.IsVisible = false;
                }

                if (_tutar2_secenek == enum_tutar_secenekleri.yok || !_RaporStokSatisSatirTutar2Goster)
                {
                    l_tutar2.IsVisible = false;
                }

                if (_tutar3_secenek == enum_tutar_secenekleri.yok || !_RaporStokSatisSatirTutar3Goster)
                {
                    l_tutar3.IsVisible = false;
                }

                if (_miktar1_secenek == enum_miktar_secenekleri.yok || !_RaporStokSatisSatirMiktar1Goster)
                {
                    l_miktar1.IsVisible = false;
                }

                if (_miktar2_secenek == enum_miktar_secenekleri.yok || !_RaporStokSatisSatirMiktar2Goster)
                {
                    l_miktar2.IsVisible = false;
                }

                if (_miktar3_secenek == enum_miktar_secenekleri.yok || !_RaporStokSatisSatirMiktar3Goster)
                {
                    l_miktar3.IsVisible = false;
                }

                // Declared without an initial value, which compiles because every switch path,
                // default included, assigns it.
                string _tmp_secilen_miktar1_birimi;

                // default covers yok and every value other than birim_2, birim_3 and nokta,
                // falling back to birim_adi. So, unlike the inventory cell, the switch never
                // leaves the unit empty.
                switch (_miktar1_secenek)
                {
                    case enum_miktar_secenekleri.birim_2:
                        _tmp_secilen_miktar1_birimi = _tmp_item.birim2_adi;
                        break;
                    case enum_miktar_secenekleri.birim_3:
                        _tmp_secilen_miktar1_birimi = _tmp_item.birim3_adi;
                        break;
                    case enum_miktar_secenekleri.nokta:
                        _tmp_secilen_miktar1_birimi = "Nokta";
                        break;
                    default:
                        _tmp_secilen_miktar1_birimi = _tmp_item.birim_adi;
                        break;
                }

                string _tmp_secilen_miktar2_birimi;

                switch (_miktar2_secenek)
                {
                    case enum_miktar_secenekleri.birim_2:
                        _tmp_secilen_miktar2_birimi = _tmp_item.birim2_adi;
                        break;
                    case enum_miktar_secenekleri.birim_3:
                        _tmp_secilen_miktar2_birimi = _tmp_item.birim3_adi;
                        break;
                    case enum_miktar_secenekleri.nokta:
                        _tmp_secilen_miktar2_birimi = "Nokta";
                        break;
                    default:
                        _tmp_secilen_miktar2_birimi = _tmp_item.birim_adi;
                        break;
                }

                string _tmp_secilen_miktar3_birimi;

                switch (_miktar3_secenek)
                {
                    case enum_miktar_secenekleri.birim_2:
                        _tmp_secilen_miktar3_birimi = _tmp_item.birim2_adi;
                        break;
                    case enum_miktar_secenekleri.birim_3:
                        _tmp_secilen_miktar3_birimi = _tmp_item.birim3_adi;
                        break;
                    case enum_miktar_secenekleri.nokta:
                        _tmp_secilen_miktar3_birimi = "Nokta";
                        break;
                    default:
                        _tmp_secilen_miktar3_birimi = _tmp_item.birim_adi;
                        break;
                }

                // The item name and the parenthesised code go into separate labels; kodu "A01"
                // becomes " (A01)".
                l_isim.Text = _tmp_item.adi;
                l_kod.Text = " (" + _tmp_item.kodu + ")";

                // nokta uses "N0", so tr-TR shows miktar1 = 1234 as "1.234 Nokta". Any other
                // option uses "N" with two decimals: "1.234,00 Kg".
                if (_miktar1_secenek != enum_miktar_secenekleri.nokta)
                {
                    l_miktar1.Text = _tmp_item.miktar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _tmp_secilen_miktar1_birimi;
                }
                else
                {
                    l_miktar1.Text = _tmp_item.miktar1.ToString("N0", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _tmp_secilen_miktar1_birimi;
                }

                if (_miktar2_secenek != enum_miktar_secenekleri.nokta)
                {
                    l_miktar2.Text = _tmp_item.miktar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _tmp_secilen_miktar2_birimi;
                }
                else
                {
                    l_miktar2.Text = _tmp_item.miktar2.ToString("N0", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _tmp_secilen_miktar2_birimi;
                }

                if (_miktar3_secenek != enum_miktar_secenekleri.nokta)
                {
                    l_miktar3.Text = _tmp_item.miktar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _tmp_secilen_miktar3_birimi;
                }
                else
                {
                    l_miktar3.Text = _tmp_item.miktar3.ToString("N0", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _tmp_secilen_miktar3_birimi;
                }

                // yuzde is the only amount option formatted differently. Every other option, yok
                // included, gets text even if its label is hidden.
                if (_tutar1_secenek != enum_tutar_secenekleri.yuzde)
                {
                    // The symbol always comes from AppBase._ana_doviz_cinsi, so every row shows
                    // the same currency whatever the item holds.
                    l_tutar1.Text = _tmp_item.tutar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
                }
                else
                {
                    // The percent sign goes in front with no space and no currency: tutar1 = 12.5
                    // gives "%12,50".
                    l_tutar1.Text = "%" + _tmp_item.tutar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR"));
                }

                if (_tutar2_secenek != enum_tutar_secenekleri.yuzde)
                {
                    l_tutar2.Text = _tmp_item.tutar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
                }
                else
                {
                    l_tutar2.Text = "%" + _tmp_item.tutar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR"));
                }

                if (_tutar3_secenek != enum_tutar_secenekleri.yuzde)
                {
                    l_tutar3.Text = _tmp_item.tutar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
                }
                else
                {
                    l_tutar3.Text = "%" + _tmp_item.tutar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR"));
                }
            }
        }
    }
}
