/*
 * Fills one statement row of a Xamarin.Forms list cell from a CariEkstre item. The constructor
 * fills the fixed caption labels once, and OnBindingContextChanged rewrites the value labels each
 * time a new item is bound. The cell shows either the s_baslik group with BaslikMesaji or the
 * s_icerik group with dates, document fields, amounts and a background colour chosen from cha_tip.
 */
using Fenvelia.Mikro.CariHesaplar.CariEkstresi;
using Fenvelia.Mikro.Enumler;
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class CariDetayiEkstreCell : ViewCell
    {
        /// <summary>
        /// Caption texts come from AppResource with " : " appended and do not depend on the bound
        /// item, so they are set only here.
        /// </summary>
        public CariDetayiEkstreCell()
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
            // If the context is null or not a CariEkstre, nothing is updated and the labels keep
            // their earlier text.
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
                    // Only ALACAK, BORC and ACIK set a colour, because there is no default case.
                    // Any other cha_tip keeps whatever background s_icerik already had.
                    switch (item.cha_tip)
                    {
                        case CariHesapHareket.enum_cha_tip.ALACAK:
                            s_icerik.BackgroundColor = Color.FromRgb(235, 95, 95);
                            break;
                        case CariHesapHareket.enum_cha_tip.BORC:
                            s_icerik.BackgroundColor = Color.FromRgb(186, 227, 147);
                            break;
                        case CariHesapHareket.enum_cha_tip.ACIK:
                            s_icerik.BackgroundColor = Color.FromRgb(170, 170, 170);
                            break;
                    }
                    l_tarih.Text = item.cha_tarihi.ToString("dd.MM.yyyy");
                    // Builds today's date at midnight so the time of day does not shift the day
                    // count.
                    DateTime vadeTarihi = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    var fark = item.VadeTarihi - vadeTarihi;
                    // The cast truncates toward zero. A due date 3 days ahead shows "(3)" and one
                    // 3 days past shows "(-3)". A gap of -0.5 days shows "(0)".
                    var kac_gun_kaldi = (int)fark.TotalDays;
                    l_vade.Text = item.VadeTarihi.ToString("dd.MM.yyyy") + " (" + kac_gun_kaldi.ToString() + ")";
                    l_evrakno.Text = item.cha_evrakno_seri + "-" + item.cha_evrakno_sira.ToString();
                    l_evraktipi.Text = EnumUtility.EnumToLocalizedString(item.cha_tip);
                    l_evrakcinsi.Text = EnumUtility.EnumToLocalizedString(item.cha_evrak_tip);
                    // The "N" format with tr-TR uses a dot for thousands and a comma for decimals
                    // with two places, so 1234.5 becomes "1.234,50" followed by the item's
                    // currency symbol.
                    l_meblag.Text = item.cha_meblag.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(item.DovizCinsi).Kur_sembol;
                    l_bakiye.Text = item.Bakiye.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(item.DovizCinsi).Kur_sembol;

                    // Rows with sira -1 are first filled like normal rows and then overwritten.
                    // Document number and due date become "-", and both type labels become the
                    // cariekstre_devir text.
                    if (item.cha_evrakno_sira == -1)
                    {
                        l_evrakno.Text = "-";
                        l_vade.Text = "-";
                        l_evraktipi.Text = AppResource.cariekstre_devir;
                        l_evrakcinsi.Text = AppResource.cariekstre_devir;
                    }
                }
            }
        }

    }
}
