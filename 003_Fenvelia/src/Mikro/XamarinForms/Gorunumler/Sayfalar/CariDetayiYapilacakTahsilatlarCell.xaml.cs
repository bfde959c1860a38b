/*
 * Fills one row of the collections list cell from a CariEkstre item. It follows the same flow as
 * the statement cell: fixed captions are set in the constructor, and value labels are rewritten on
 * every binding change. The background depends only on SeciliMi, not on cha_tip.
 */
using Fenvelia.Mikro.CariHesaplar.CariEkstresi;
using Fenvelia.Mikro.Enumler;
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class CariDetayiYapilacakTahsilatlarCell : ViewCell
    {
        /// <summary>
        /// Captions are item independent and are filled once from AppResource.
        /// </summary>
        public CariDetayiYapilacakTahsilatlarCell()
        {
            InitializeComponent();

            l_baslik_tarih.Text = AppResource.genel_tarih + " : ";
            l_baslik_vade.Text = AppResource.genel_vade + " : ";
            l_baslik_evrak_no.Text = AppResource.evrak_seri_sira + " : ";
            l_baslik_evrak_tipi.Text = AppResource.genel_evrak_tipi + " : ";
            l_baslik_evrak_cinsi.Text = AppResource.genel_evrak_cinsi + " : ";
            l_baslik_meblag.Text = AppResource.genel_meblag + " : ";
            l_baslik_bakiye.Text = AppResource.genel_bakiye + " : ";
        }


        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // A null or non-CariEkstre context leaves every label as it was.
            var item = BindingContext as CariEkstre;
            if (item != null)
            {
                if (item.BaslikMi)
                {
                    s_baslik.IsVisible = true;
                    s_icerik.IsVisible = false;
                    l_baslik.Text = item.BaslikMesaji;
                }
                if (!item.BaslikMi)
                {
                    s_baslik.IsVisible = false;
                    s_icerik.IsVisible = true;
                    // Selected rows get a reddish tint and all others get grey, so toggling
                    // SeciliMi and rebinding changes the colour.
                    if (item.SeciliMi)
                    {
                        s_icerik.BackgroundColor = Color.FromHex("#ffaaaa");
                    }
                    else
                    {
                        s_icerik.BackgroundColor = Color.FromHex("#aaaaaa");
                    }
                    l_tarih.Text = item.cha_tarihi.ToString("dd.MM.yyyy");
                    // The day count runs from today's midnight to VadeTarihi and is truncated
                    // toward zero, so a due date 5 days ahead shows "(5)" and one 2 days past
                    // shows "(-2)".
                    DateTime vadeTarihi = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    var fark = item.VadeTarihi - vadeTarihi;
                    var kac_gun_kaldi = (int)fark.TotalDays;
                    l_vade.Text = item.VadeTarihi.ToString("dd.MM.yyyy") + " (" + kac_gun_kaldi.ToString() + ")";
                    l_evrakno.Text = item.cha_evrakno_seri + "-" + item.cha_evrakno_sira.ToString();
                    l_evraktipi.Text = EnumUtility.EnumToLocalizedString(item.cha_tip);
                    l_evrakcinsi.Text = EnumUtility.EnumToLocalizedString(item.cha_evrak_tip);
                    // The amounts use Turkish number formatting, so 1500 becomes "1.500,00",
                    // followed by the symbol looked up for DovizCinsi.
                    l_meblag.Text = item.cha_meblag.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(item.DovizCinsi).Kur_sembol;
                    l_bakiye.Text = item.Bakiye.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(item.DovizCinsi).Kur_sembol;

                    // For sira -1 rows, the document number becomes "-" and both type labels
                    // become cariekstre_devir. The due date label keeps its computed text.
                    if (item.cha_evrakno_sira == -1)
                    {
                        l_evrakno.Text = "-";
                        l_evraktipi.Text = AppResource.cariekstre_devir;
                        l_evrakcinsi.Text = AppResource.cariekstre_devir;
                    }
                }
            }
        }
    }
}
