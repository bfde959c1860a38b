/*
 * A list cell that fills its labels from an order-approval list item each time its binding context
 * changes. Amounts are formatted with the shared AppBase culture and followed by the symbol of the
 * main currency, looked up from the shared currency definitions. The net total, grand total,
 * discount percentage and profit margin are calculated here from the item's raw fields. Any other
 * kind of binding context, including null, leaves the labels as they were.
 */
using Fenvelia.Mikro.Evraklar;
using System.Globalization;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class SiparisOnaylamaCell : ViewCell
    {
        public SiparisOnaylamaCell()
        {
            this.InitializeComponent();
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The `as` cast gives null for a missing or different context, and the whole block is
            // then skipped.
            SiparisOnaylamaListItem _item = this.BindingContext as SiparisOnaylamaListItem;
            if (_item != null)
            {
                l_tarih_seri_sira.Text = string.Format("({0}) {1}-{2}", _item.siparis_tarihi.ToString("dd.MM.yyyy"), _item.evrak_seri, _item.evrak_sira);
                l_temsilci.Text = string.Format("({0}) {1} {2}", _item.temsilci_kodu, _item.temsilci_adi, _item.temsilci_soyadi);
                l_cari.Text = string.Format("({0}) {1}", _item.cari_kodu, _item.cari_unvan);
                // The label comes first through index {1}. The row count always uses the tr-TR
                // culture with N0, so 1234 shows as "1.234" whatever AppBase's culture is.
                l_satir_sayisi.Text = string.Format("{1} : {0}", _item.satir_sayisi.ToString("N0", CultureInfo.CreateSpecificCulture("tr-TR")), AppResource.evrakgirisi_satir_sayisi);

                l_ara_toplam.Text = string.Format("{2} : {0} {1}", _item.ara_toplam.ToString("N", AppBase._culture_info), AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, AppResource.evrakgirisi_ara_toplam);

                // The discount as a percentage of the subtotal. For example, a discount of 50 on a
                // subtotal of 200 gives 25. The value stays 0 when the subtotal is zero.
                double _ort = 0;
                try { if (_item.ara_toplam != 0) _ort = _item.iskonto * 100 / _item.ara_toplam; } catch { }
                l_iskonto.Text = string.Format("{3} : {0} {1} (%{2})", _item.iskonto.ToString("N", AppBase._culture_info), AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, _ort.ToString("N", AppBase._culture_info), AppResource.genel_iskonto);
                // The net total is the subtotal minus the discount, so 200 - 50 gives 150.
                l_net_toplam.Text = string.Format("{2} : {0} {1}", (_item.ara_toplam - _item.iskonto).ToString("N", AppBase._culture_info), AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, "Net toplam tutar");

                l_masraf.Text = string.Format("{2} : {0} {1}", _item.masraf.ToString("N", AppBase._culture_info), AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, AppResource.evrakgirisi_masraf_tutari);

                l_vergi.Text = string.Format("{2} : {0} {1}", _item.vergi.ToString("N", AppBase._culture_info), AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, AppResource.evrakgirisi_kdv_tutari);

                l_maliyet.Text = string.Format("{2} : {0} {1}", _item.maliyet.ToString("N", AppBase._culture_info), AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, "Maliyet");
                // The grand total adds tax and expenses to the net total. For example, 200 - 50 +
                // 36 + 10 gives 196.
                l_yekun.Text = string.Format("{2} : {0} {1}", (_item.ara_toplam - _item.iskonto + _item.vergi + _item.masraf).ToString("N", AppBase._culture_info), AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, "Evrak yekün");

                // The margin is the net total over the cost, as a percentage above 100.
                double _kar_orani = 0;
                double _maliyet = _item.maliyet;
                // A zero cost falls back to the subtotal. The margin then shows only the effect of
                // the discount: 150 / 200 gives -25.
                if (_maliyet == 0)
                    _maliyet = _item.ara_toplam;
                // With a cost of 120 and a net total of 150, the margin is 100 * 150 / 120 - 100 =
                // 25. If both the cost and the subtotal are zero, the margin stays 0.
                try { if (_maliyet != 0) _kar_orani = 100 * (_item.ara_toplam - _item.iskonto) / _maliyet - 100; } catch { }
                l_kar_orani.Text = string.Format("{1} : %{0}", _kar_orani.ToString("N", AppBase._culture_info), "Kar oranı");

                l_cari_kredi.Text = string.Format("{2} : {0} {1}", _item.toplam_teminat_tutari.ToString("N", AppBase._culture_info), AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, AppResource.caridetay_tanimli_kredisi);
                Color _color_bakiye;
                double _bakiye = _item.cari_bakiyesi;
                string _borc_alacak = "";
                // A negative balance means the customer is in credit. It is shown as a positive
                // amount, in green, with the creditor tag.
                if (_item.cari_bakiyesi < 0)
                {
                    _bakiye = -1 * _item.cari_bakiyesi;
                    _borc_alacak = "(" + AppResource.genel_alacakli + ")";
                    _color_bakiye = Color.FromHex("438f00");
                }
                else
                {
                    _bakiye = _item.cari_bakiyesi;
                    // A zero balance is shown in grey with no tag. A positive balance is shown in
                    // red with the debtor tag.
                    if (_item.cari_bakiyesi == 0)
                    {
                        _borc_alacak = "";
                        _color_bakiye = Color.FromHex("373737");
                    }
                    else
                    {
                        _color_bakiye = Color.FromHex("FF0000");
                        _borc_alacak = "(" + AppResource.genel_borclu + ")";
                    }
                }
                // The currency symbol is joined into the format string itself. The output reads:
                // label, amount, symbol, then the tag, if any.
                l_cari_bakiyesi.Text = string.Format("{2} : {0} " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol + " {1}", _bakiye.ToString("N", AppBase._culture_info), _borc_alacak, AppResource.cari_cari_bakiye);
                l_cari_bakiyesi.TextColor = _color_bakiye;


                l_toplam_risk.Text = string.Format("{2} : {0} {1}", _item.toplam_risk_tutari.ToString("N", AppBase._culture_info), AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, AppResource.caridetay_toplam_risk_tutari);

                l_cari_kalan_kredisi.Text = string.Format("{2} : {0} {1}", _item.kalan_kredisi.ToString("N", AppBase._culture_info), AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol, AppResource.caridetay_kalan_kredisi);
                // The delivery-type label is shown only when the text is not the empty string.
                // Otherwise it is hidden.
                if (_item.teslim_turu != "")
                {
                    l_teslim_turu.Text = "Teslim türü : " + _item.teslim_turu;
                    l_teslim_turu.IsVisible = true;
                }
                else
                {
                    l_teslim_turu.IsVisible = false;

                }
            }
        }
    }
}
