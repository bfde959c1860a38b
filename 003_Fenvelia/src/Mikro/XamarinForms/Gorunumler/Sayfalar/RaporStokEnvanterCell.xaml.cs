/*
 * Renders one row of the stock inventory report list. The constructor fixes three amount options
 * and three quantity options in fields, and every later binding reads them, so one cell applies
 * the same column layout to whatever item it gets. Each time a RaporStokEnvanterListItem is bound,
 * the cell hides the labels whose option is yok and takes a unit name per quantity from the item.
 * It then fills the name, code, quantity and amount labels with numbers formatted for tr-TR.
 * Amounts carry the currency symbol looked up from the item's own doviz_cinsi through
 * AppBase._doviz_cinsi_tanimlari.
 */
using Fenvelia.Mikro.Rapor;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.Rapor.StokEnvanter;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class RaporStokEnvanterCell : ViewCell
    {
        private string _baslik_tutar1;
        private string _baslik_tutar2;
        private string _baslik_tutar3;
        private string _baslik_miktar1;
        private string _baslik_miktar2;
        private string _baslik_miktar3;

        /// <summary>
        /// Per-column choice for the three amount labels. The only value inspected here is yok,
        /// which hides the matching label; any other value shows the amount.
        /// </summary>
        private enum_stok_envanter_tutar_secenekleri _tutar1_secenek;
        private enum_stok_envanter_tutar_secenekleri _tutar2_secenek;
        private enum_stok_envanter_tutar_secenekleri _tutar3_secenek;

        /// <summary>
        /// Per-column choice for the three quantity labels. yok hides the label, and birim1_miktar,
        /// birim2_miktar and birim3_miktar choose which of the item's unit names follows the
        /// number.
        /// </summary>
        private enum_stok_envanter_miktar_secenekleri _miktar1_secenek;
        private enum_stok_envanter_miktar_secenekleri _miktar2_secenek;
        private enum_stok_envanter_miktar_secenekleri _miktar3_secenek;

        /// <summary>
        /// All twelve arguments are only copied into fields. Nothing is shown until
        /// OnBindingContextChanged runs.
        /// </summary>
        public RaporStokEnvanterCell(string baslik_tutar1, string baslik_tutar2, string baslik_tutar3, string baslik_miktar1, string baslik_miktar2, string baslik_miktar3, enum_stok_envanter_miktar_secenekleri miktar1_secenek, enum_stok_envanter_miktar_secenekleri miktar2_secenek, enum_stok_envanter_miktar_secenekleri miktar3_secenek, enum_stok_envanter_tutar_secenekleri tutar1_secenek, enum_stok_envanter_tutar_secenekleri tutar2_secenek, enum_stok_envanter_tutar_secenekleri tutar3_secenek)
        {
            // Creates the XAML labels (l_isim, l_kod, l_miktar1..3, l_tutar1..3) that
            // OnBindingContextChanged writes to later.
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
        }

        /// <summary>
        /// Runs each time the cell is given an item. The base call comes first so the framework's
        /// own binding handling is done before the labels are rewritten.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // The as cast yields null for a null context or any other type, and then the method
            // does nothing beyond the base call.
            RaporStokEnvanterListItem _tmp_item = BindingContext as RaporStokEnvanterListItem;

            if (_tmp_item != null)
            {
                // Labels are only switched off here. A label whose option is not yok keeps the
                // visibility it already has.
                if (_tutar1_secenek == enum_stok_envanter_tutar_secenekleri.yok)
                {
                    l_tutar1.IsVisible = false;
                }

                if (_tutar2_secenek == enum_stok_envanter_tutar_secenekleri.yok)
                {
                    l_tutar2.IsVisible = false;
                }

                if (_tutar3_secenek == enum_stok_envanter_tutar_secenekleri.yok)
                {
                    l_tutar3.IsVisible = false;
                }

                if (_miktar1_secenek == enum_stok_envanter_miktar_secenekleri.yok)
                {
                    l_miktar1.IsVisible = false;
                }

                if (_miktar2_secenek == enum_stok_envanter_miktar_secenekleri.yok)
                {
                    l_miktar2.IsVisible = false;
                }

                if (_miktar3_secenek == enum_stok_envanter_miktar_secenekleri.yok)
                {
                    l_miktar3.IsVisible = false;
                }

                // The units start empty, so an option with no unit case (yok included) gives text
                // such as "12,00 " with a trailing space.
                string _tmp_secilen_miktar1_birimi = "";
                string _tmp_secilen_miktar2_birimi = "";
                string _tmp_secilen_miktar3_birimi = "";

                // birim1_miktar maps to birim_adi, birim2_miktar to birim2_adi and birim3_miktar
                // to birim3_adi; every other value keeps the empty unit.
                switch (_miktar1_secenek)
                {
                    case enum_stok_envanter_miktar_secenekleri.birim1_miktar:
                        _tmp_secilen_miktar1_birimi = _tmp_item.birim_adi;
                        break;
                    case enum_stok_envanter_miktar_secenekleri.birim2_miktar:
                        _tmp_secilen_miktar1_birimi = _tmp_item.birim2_adi;
                        break;
                    case enum_stok_envanter_miktar_secenekleri.birim3_miktar:
                        _tmp_secilen_miktar1_birimi = _tmp_item.birim3_adi;
                        break;
                    default:
                        break;
                }

                switch (_miktar2_secenek)
                {
                    case enum_stok_envanter_miktar_secenekleri.birim1_miktar:
                        _tmp_secilen_miktar2_birimi = _tmp_item.birim_adi;
                        break;
                    case enum_stok_envanter_miktar_secenekleri.birim2_miktar:
                        _tmp_secilen_miktar2_birimi = _tmp_item.birim2_adi;
                        break;
                    case enum_stok_envanter_miktar_secenekleri.birim3_miktar:
                        _tmp_secilen_miktar2_birimi = _tmp_item.birim3_adi;
                        break;
                    default:
                        break;
                }

                switch (_miktar3_secenek)
                {
                    case enum_stok_envanter_miktar_secenekleri.birim1_miktar:
                        _tmp_secilen_miktar3_birimi = _tmp_item.birim_adi;
                        break;
                    case enum_stok_envanter_miktar_secenekleri.birim2_miktar:
                        _tmp_secilen_miktar3_birimi = _tmp_item.birim2_adi;
                        break;
                    case enum_stok_envanter_miktar_secenekleri.birim3_miktar:
                        _tmp_secilen_miktar3_birimi = _tmp_item.birim3_adi;
                        break;
                    default:
                        break;
                }

                l_isim.Text = _tmp_item.adi;
                // The code is wrapped in parentheses with a leading space; kodu "A01" becomes "
                // (A01)".
                l_kod.Text = " (" + _tmp_item.kodu + ")";

                // Format "N" in tr-TR uses dot grouping, a comma decimal and two decimals: miktar1
                // = 1234.5 with unit "Kg" gives "1.234,50 Kg". The text is written even when the
                // label is hidden.
                l_miktar1.Text = _tmp_item.miktar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _tmp_secilen_miktar1_birimi;
                l_miktar2.Text = _tmp_item.miktar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _tmp_secilen_miktar2_birimi;
                l_miktar3.Text = _tmp_item.miktar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _tmp_secilen_miktar3_birimi;

                // Each amount takes the symbol of the item's own currency, so rows in different
                // currencies show different symbols. All three labels repeat the same lookup.
                l_tutar1.Text = _tmp_item.tutar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_tmp_item.doviz_cinsi).Kur_sembol;
                l_tutar2.Text = _tmp_item.tutar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_tmp_item.doviz_cinsi).Kur_sembol;
                l_tutar3.Text = _tmp_item.tutar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_tmp_item.doviz_cinsi).Kur_sembol;
            }
        }
    }
}
