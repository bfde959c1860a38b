/*
 * Turns one stock order report row into the text of a list cell, in four steps. The constructor
 * stores six visibility flags, one per amount and quantity label, and they stay fixed for the
 * cell's lifetime. Each time a RaporStokSiparisListItem is bound, the cell sets the name and code.
 * It shows or hides each of the six labels by its flag. It then writes the rounded quantities and
 * the tr-TR formatted amounts, each amount followed by the main currency symbol from AppBase.
 */
using Fenvelia.Mikro.Rapor.StokSiparis;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class RaporStokSiparisCell : ViewCell
    {
        #region Degiskenler
        string _baslik_tutar1, _baslik_tutar2, _baslik_tutar3, _baslik_miktar1, _baslik_miktar2, _baslik_miktar3;
        /// <summary>
        /// Read on every rebind; since they never change after construction, all items shown in one
        /// cell get the same set of visible labels.
        /// </summary>
        bool _goster_tutar1, _goster_tutar2, _goster_tutar3, _goster_miktar1, _goster_miktar2, _goster_miktar3;
        #endregion

        /// <summary>
        /// InitializeComponent must run first so the l_ labels exist before OnBindingContextChanged
        /// touches them.
        /// </summary>
        public RaporStokSiparisCell(string baslik_tutar1, string baslik_tutar2, string baslik_tutar3, string baslik_miktar1, string baslik_miktar2, string baslik_miktar3, bool goster_tutar1, bool goster_tutar2, bool goster_tutar3, bool goster_miktar1, bool goster_miktar2, bool goster_miktar3)
        {
            InitializeComponent();

            _baslik_tutar1 = baslik_tutar1;
            _baslik_tutar2 = baslik_tutar2;
            _baslik_tutar3 = baslik_tutar3;
            _baslik_miktar1 = baslik_miktar1;
            _baslik_miktar2 = baslik_miktar2;
            _baslik_miktar3 = baslik_miktar3;
            _goster_tutar1 = goster_tutar1;
            _goster_tutar2 = goster_tutar2;
            _goster_tutar3 = goster_tutar3;
            _goster_miktar1 = goster_miktar1;
            _goster_miktar2 = goster_miktar2;
            _goster_miktar3 = goster_miktar3;
        }

        /// <summary>
        /// Runs whenever the bound item changes, including when a list reuses the cell for another
        /// row, so every label is rewritten here rather than once in the constructor.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Any other context, including null, leaves the labels exactly as the previous item
            // set them.
            if (BindingContext is RaporStokSiparisListItem bc)
            {
                l_isim.Text = bc.adi;
                // A leading space and parentheses, so a code of 123 shows as " (123)" right after
                // the name label.
                l_kod.Text = $" ({bc.kodu})";

                // Visibility is set in both branches, so a label's state always matches its flag,
                // whatever the XAML default was.
                if (!_goster_tutar1)
                {
                    l_tutar1.IsVisible = false;
                }
                else
                {
                    l_tutar1.IsVisible = true;
                }

                if (!_goster_tutar2)
                {
                    l_tutar2.IsVisible = false;
                }
                else
                {
                    l_tutar2.IsVisible = true;
                }

                if (!_goster_tutar3)
                {
                    l_tutar3.IsVisible = false;
                }
                else
                {
                    l_tutar3.IsVisible = true;
                }



                if (!_goster_miktar1)
                {
                    l_miktar1.IsVisible = false;
                }
                else
                {
                    l_miktar1.IsVisible = true;
                }

                if (!_goster_miktar2)
                {
                    l_miktar2.IsVisible = false;
                }
                else
                {
                    l_miktar2.IsVisible = true;
                }

                if (!_goster_miktar3)
                {
                    l_miktar3.IsVisible = false;
                }
                else
                {
                    l_miktar3.IsVisible = true;
                }

                // Rounded to two places, with midpoints going to even by default, so 2.125 shows
                // as 2.12. ToString here uses the current culture, not tr-TR, so the decimal
                // separator can differ from the amount labels.
                l_miktar1.Text = Math.Round(bc.miktar1, 2).ToString();
                l_miktar2.Text = Math.Round(bc.miktar2, 2).ToString();
                l_miktar3.Text = Math.Round(bc.miktar3, 2).ToString();

                // The "N" format in tr-TR groups with dots and uses a comma for the two decimals,
                // so 1234.5 becomes "1.234,50". A space and the main currency's symbol follow.
                l_tutar1.Text = bc.tutar1.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
                l_tutar2.Text = bc.tutar2.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
                l_tutar3.Text = bc.tutar3.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
            }
        }
    }
}
