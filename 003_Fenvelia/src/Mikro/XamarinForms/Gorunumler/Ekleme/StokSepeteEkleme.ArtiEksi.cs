/*
 * Handles input events for a popup that collects the details used when a stock item is added to
 * the cart; the details live in `_stok.ekleme_bilgileri`. The description, batch, lot and serial
 * fields write to that object or call `SerinoEkle` as the user types or confirms. Every plus/minus
 * handler reads its own Entry, moves the number by one and writes the text back; none of them
 * touches `_stok` directly. The "KDV ayır" buttons take the tax out of a discount amount, using
 * the rate that `vergi_pntr` selects in `AppBase._vergitanimlari`. The navigation bar can either
 * hide the popup or toggle `_gizligoster` and refresh the screen.
 */
using System;
using System.Globalization;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;


namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class StokSepeteEkleme : PopupGorunumBase
    {
        #region Açýklama Satýrý
        /// <summary>
        /// Stores the description on the model as the user types. The Entry keeps everything typed,
        /// but the model gets at most 40 characters.
        /// </summary>
        private void E_aciklama_TextChanged(object sender, TextChangedEventArgs e)
        {
            var _metin = e_aciklama.Text;
            // Example: a 45-character text is stored as its first 40 characters, and the box still
            // shows all 45. Text of 40 characters or fewer is stored unchanged.
            if (_metin.Length > 40)
                _metin = _metin.Substring(0, 40);

            _stok.ekleme_bilgileri.Aciklama1 = _metin;

            // Called after the model changes, so the screen is redrawn from the updated
            // description.
            EkranGuncelle();
        }
        #endregion

        #region Miktar Satýrý
        #region Miktar
        /// <summary>
        /// Lowers the main quantity by one. An empty box counts as 0, so the step starts from 0.
        /// </summary>
        private void I_miktar_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            // The field shows a dot as the decimal mark. A comma is swapped for a dot before
            // parsing with the invariant culture, so the parse does not rely on the current
            // culture. For example, "2.5" and "2,5" both parse as 2.5.
            if (e_miktar.Text != "")
                _deger = double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            // Clamps at zero instead of going negative. Example: 0.5 becomes -0.5 and is then set
            // to 0, and 0 stays 0.
            if (_deger < 0)
                _deger = 0;
            // `ToString()` formats with the current culture, which may write a comma as the
            // decimal mark. The comma is swapped back to a dot so the box keeps the form the parse
            // above expects: in a comma culture, 2.5 is first written "2,5" and then shown as
            // "2.5".
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar.Text = _metin;
        }

        /// <summary>
        /// Raises the main quantity by one, with no upper bound, and keeps any fraction: "2.5"
        /// becomes "3.5" and an empty box becomes "1".
        /// </summary>
        private void I_miktar_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar.Text != "")
                _deger = double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar.Text = _metin;
        }
        #endregion

        #region MF_Miktar
        /// <summary>
        /// Same step-down rules as the main quantity, but applied to the `e_mf_miktar` box. The
        /// result never goes below zero.
        /// </summary>
        private void I_mf_miktar_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_mf_miktar.Text != "")
                _deger = double.Parse(e_mf_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_mf_miktar.Text = _metin;
        }

        /// <summary>
        /// Step-up for the `e_mf_miktar` box. An empty box becomes "1" and fractions are kept.
        /// </summary>
        private void I_mf_miktar_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_mf_miktar.Text != "")
                _deger = double.Parse(e_mf_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_mf_miktar.Text = _metin;
        }
        #endregion

        #region Seri/Parti/Lot
        /// <summary>
        /// The serial number is added as soon as the text ends in a line break or carriage return,
        /// so input ending in Enter-like characters commits at once. Unlike the Completed handler,
        /// this path does not check for blank text first.
        /// </summary>
        private void E_serino_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e_serino.Text.EndsWith("\n") || e_serino.Text.EndsWith("\r") || e_serino.Text.EndsWith("\n\r"))
                SerinoEkle();
        }

        /// <summary>
        /// Keeps `parti_kodu` in step with the box on every keystroke, with surrounding spaces
        /// removed. For example, " A12 " is stored as "A12".
        /// </summary>
        private void E_parti_TextChanged(object sender, TextChangedEventArgs e)
        {
            _stok.ekleme_bilgileri.parti_kodu = e_parti.Text.Trim();
        }

        /// <summary>
        /// Updates `lot_no` while the user types. When the text is empty or not a whole number,
        /// `int.Parse` throws and the catch ignores it, so `lot_no` keeps the last value that did
        /// parse.
        /// </summary>
        private void E_lot_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Example: typing "1", "12", then "12x" leaves `lot_no` at 12. Clearing the box
                // also leaves the previous number in place.
                _stok.ekleme_bilgileri.lot_no = int.Parse(e_lot.Text.Trim());
            }
            catch { }
        }


        /// <summary>
        /// When the entry is confirmed, the serial is added only if the trimmed text is not blank.
        /// Spaces alone therefore never reach `SerinoEkle`.
        /// </summary>
        private void E_serino_Completed(object sender, EventArgs e)
        {
            if (e_serino.Text.Trim() != "")
                SerinoEkle();
        }

        /// <summary>
        /// Writes the same trimmed value as the TextChanged handler, so confirming the entry keeps
        /// `parti_kodu` equal to what is shown.
        /// </summary>
        private void E_parti_Completed(object sender, EventArgs e)
        {
            _stok.ekleme_bilgileri.parti_kodu = e_parti.Text.Trim();
        }

        /// <summary>
        /// Same parse-and-ignore rule as the lot TextChanged handler: text that is not a whole
        /// number leaves `lot_no` unchanged.
        /// </summary>
        private void E_lot_Completed(object sender, EventArgs e)
        {
            try
            {
                _stok.ekleme_bilgileri.lot_no = int.Parse(e_lot.Text.Trim());
            }
            catch { }
        }
        #endregion
        #endregion

        #region Renk-Beden Satýrý
        /// <summary>
        /// Each of the ten `renkbeden` rows has its own minus/plus pair, and the number in a
        /// handler's name matches the Entry it edits. Every minus clamps at 0 and every plus has no
        /// upper bound, exactly like the main quantity. This handler works on
        /// `e_miktar_renkbeden1`.
        /// </summary>
        private void I_renkbeden_eksi1_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden1.Text != "")
                _deger = double.Parse(e_miktar_renkbeden1.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden1.Text = _metin;
        }

        /// <summary>
        /// Plus step for row 1. An empty box becomes "1" and "0.5" becomes "1.5".
        /// </summary>
        private void I_renkbeden_arti1_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden1.Text != "")
                _deger = double.Parse(e_miktar_renkbeden1.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden1.Text = _metin;
        }

        /// <summary>
        /// Minus step for row 2, clamped at zero.
        /// </summary>
        private void I_renkbeden_eksi2_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden2.Text != "")
                _deger = double.Parse(e_miktar_renkbeden2.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden2.Text = _metin;
        }

        private void I_renkbeden_arti2_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden2.Text != "")
                _deger = double.Parse(e_miktar_renkbeden2.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden2.Text = _metin;
        }

        /// <summary>
        /// Minus step for row 3. It edits only `e_miktar_renkbeden3`.
        /// </summary>
        private void I_renkbeden_eksi3_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden3.Text != "")
                _deger = double.Parse(e_miktar_renkbeden3.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden3.Text = _metin;
        }

        private void I_renkbeden_arti3_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden3.Text != "")
                _deger = double.Parse(e_miktar_renkbeden3.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden3.Text = _metin;
        }

        /// <summary>
        /// Row 4 minus. The value is written back with a dot as the decimal mark, whatever the
        /// current culture is.
        /// </summary>
        private void I_renkbeden_eksi4_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden4.Text != "")
                _deger = double.Parse(e_miktar_renkbeden4.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden4.Text = _metin;
        }

        private void I_renkbeden_arti4_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden4.Text != "")
                _deger = double.Parse(e_miktar_renkbeden4.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden4.Text = _metin;
        }

        /// <summary>
        /// Row 5 minus, same clamp-at-zero rule.
        /// </summary>
        private void I_renkbeden_eksi5_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden5.Text != "")
                _deger = double.Parse(e_miktar_renkbeden5.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden5.Text = _metin;
        }

        private void I_renkbeden_arti5_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden5.Text != "")
                _deger = double.Parse(e_miktar_renkbeden5.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden5.Text = _metin;
        }

        /// <summary>
        /// Row 6 minus.
        /// </summary>
        private void I_renkbeden_eksi6_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden6.Text != "")
                _deger = double.Parse(e_miktar_renkbeden6.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden6.Text = _metin;
        }

        private void I_renkbeden_arti6_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden6.Text != "")
                _deger = double.Parse(e_miktar_renkbeden6.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden6.Text = _metin;
        }

        /// <summary>
        /// Row 7 minus.
        /// </summary>
        private void I_renkbeden_eksi7_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden7.Text != "")
                _deger = double.Parse(e_miktar_renkbeden7.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden7.Text = _metin;
        }

        private void I_renkbeden_arti7_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden7.Text != "")
                _deger = double.Parse(e_miktar_renkbeden7.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden7.Text = _metin;
        }

        /// <summary>
        /// Row 8 minus.
        /// </summary>
        private void I_renkbeden_eksi8_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden8.Text != "")
                _deger = double.Parse(e_miktar_renkbeden8.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden8.Text = _metin;
        }

        private void I_renkbeden_arti8_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden8.Text != "")
                _deger = double.Parse(e_miktar_renkbeden8.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden8.Text = _metin;
        }

        /// <summary>
        /// Row 9 minus.
        /// </summary>
        private void I_renkbeden_eksi9_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden9.Text != "")
                _deger = double.Parse(e_miktar_renkbeden9.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden9.Text = _metin;
        }

        private void I_renkbeden_arti9_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden9.Text != "")
                _deger = double.Parse(e_miktar_renkbeden9.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden9.Text = _metin;
        }

        /// <summary>
        /// Row 10 minus, the last of the ten rows. Example: "0.3" becomes 0.
        /// </summary>
        private void I_renkbeden_eksi10_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden10.Text != "")
                _deger = double.Parse(e_miktar_renkbeden10.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden10.Text = _metin;
        }

        /// <summary>
        /// Row 10 plus. An empty box becomes "1".
        /// </summary>
        private void I_renkbeden_arti10_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_miktar_renkbeden10.Text != "")
                _deger = double.Parse(e_miktar_renkbeden10.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_miktar_renkbeden10.Text = _metin;
        }
        #endregion

        #region Baðýmsýz Miktar Satýrý
        /// <summary>
        /// The independent quantity follows the same step rules as the main quantity; text in its box that cannot be
        /// parsed, such as a lone "-", counts as 0.
        /// </summary>
        private void I_bagimsiz_miktar_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_bagimsiz_miktar.Text != "")
                double.TryParse(e_bagimsiz_miktar.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _deger);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            // Written back in the same dot-decimal form that the other steppers use.
            e_bagimsiz_miktar.Text = _metin;
        }

        private void I_bagimsiz_miktar_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_bagimsiz_miktar.Text != "")
                double.TryParse(e_bagimsiz_miktar.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _deger);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_bagimsiz_miktar.Text = _metin;
        }
        #endregion

        #region Fiyat Satýrý
        #region Birim Fiyat
        /// <summary>
        /// Moves the unit price down by one whole unit and never below zero. Example: "12.5"
        /// becomes "11.5", and "0.75" becomes 0.
        /// </summary>
        private void I_birim_fiyat_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_birim_fiyat.Text != "")
                _deger = double.Parse(e_birim_fiyat.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_birim_fiyat.Text = _metin;
        }

        /// <summary>
        /// Raises the unit price by one whole unit with no cap. Example: "12.5" becomes "13.5".
        /// </summary>
        private void I_birim_fiyat_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_birim_fiyat.Text != "")
                _deger = double.Parse(e_birim_fiyat.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_birim_fiyat.Text = _metin;
        }
        #endregion
        #endregion

        #region Ýskonto-Masraf-Vergi Satýrý
        #region Ýskonto-Masraf
        #region Ýskonto1
        /// <summary>
        /// The six discount/expense rows each have a minus, a plus and a tax-removal button, all
        /// working on that row's `e_iskonto{n}_miktar` box. This minus clamps at zero.
        /// </summary>
        private void I_iskonto1_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto1_miktar.Text != "")
                _deger = double.Parse(e_iskonto1_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto1_miktar.Text = _metin;
        }

        /// <summary>
        /// Plus step for the first discount amount. An empty box becomes "1".
        /// </summary>
        private void I_iskonto1_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto1_miktar.Text != "")
                _deger = double.Parse(e_iskonto1_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto1_miktar.Text = _metin;
        }

        /// <summary>
        /// Treats the amount in the box as tax-inclusive and replaces it with the amount before
        /// tax. If the box is empty, nothing happens.
        /// </summary>
        private void B_iskonto1_kdv_ayir_Clicked(object sender, EventArgs e)
        {
            if (e_iskonto1_miktar.Text != "")
            {
                try
                {
                    // The divisor is `1 + Yuzde/100` for the tax entry that `vergi_pntr` selects.
                    // With a floating-point `Yuzde` of 18, 118 becomes 118 / 1.18 = 100. Each
                    // press divides again, so a second press turns 100 into about 84.75.
                    double _miktar = double.Parse(e_iskonto1_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture) / (1 + (AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].Yuzde / 100));
                    // Any failure inside the try leaves the box unchanged, and the catch ignores
                    // it. That includes text that does not parse and a `vergi_pntr` that does not
                    // select an entry.
                    e_iskonto1_miktar.Text = _miktar.ToString().Replace(",", ".");
                }
                catch { }
            }
        }
        #endregion

        #region Ýskonto2
        /// <summary>
        /// Discount row 2 minus, with the same clamp as row 1.
        /// </summary>
        private void I_iskonto2_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto2_miktar.Text != "")
                _deger = double.Parse(e_iskonto2_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto2_miktar.Text = _metin;
        }

        private void I_iskonto2_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto2_miktar.Text != "")
                _deger = double.Parse(e_iskonto2_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto2_miktar.Text = _metin;
        }

        /// <summary>
        /// Row 2 tax removal. It divides `e_iskonto2_miktar` by the same rate-based divisor as row
        /// 1.
        /// </summary>
        private void B_iskonto2_kdv_ayir_Clicked(object sender, EventArgs e)
        {
            if (e_iskonto2_miktar.Text != "")
            {
                try
                {
                    double _miktar = double.Parse(e_iskonto2_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture) / (1 + (AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].Yuzde / 100));
                    e_iskonto2_miktar.Text = _miktar.ToString().Replace(",", ".");
                }
                catch { }
            }
        }
        #endregion

        #region Ýskonto3
        /// <summary>
        /// Discount row 3 minus.
        /// </summary>
        private void I_iskonto3_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto3_miktar.Text != "")
                _deger = double.Parse(e_iskonto3_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto3_miktar.Text = _metin;
        }

        private void I_iskonto3_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto3_miktar.Text != "")
                _deger = double.Parse(e_iskonto3_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto3_miktar.Text = _metin;
        }

        /// <summary>
        /// Row 3 tax removal. An empty box is skipped and errors leave the text as it was.
        /// </summary>
        private void B_iskonto3_kdv_ayir_Clicked(object sender, EventArgs e)
        {
            if (e_iskonto3_miktar.Text != "")
            {
                try
                {
                    double _miktar = double.Parse(e_iskonto3_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture) / (1 + (AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].Yuzde / 100));
                    e_iskonto3_miktar.Text = _miktar.ToString().Replace(",", ".");
                }
                catch { }
            }
        }
        #endregion

        #region Ýskonto4
        /// <summary>
        /// Discount row 4 minus.
        /// </summary>
        private void I_iskonto4_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto4_miktar.Text != "")
                _deger = double.Parse(e_iskonto4_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto4_miktar.Text = _metin;
        }

        private void I_iskonto4_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto4_miktar.Text != "")
                _deger = double.Parse(e_iskonto4_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto4_miktar.Text = _metin;
        }

        /// <summary>
        /// Row 4 tax removal, using the rate selected by the shared `vergi_pntr`.
        /// </summary>
        private void B_iskonto4_kdv_ayir_Clicked(object sender, EventArgs e)
        {
            if (e_iskonto4_miktar.Text != "")
            {
                try
                {
                    double _miktar = double.Parse(e_iskonto4_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture) / (1 + (AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].Yuzde / 100));
                    e_iskonto4_miktar.Text = _miktar.ToString().Replace(",", ".");
                }
                catch { }
            }
        }
        #endregion

        #region Ýskonto5
        /// <summary>
        /// Discount row 5 minus.
        /// </summary>
        private void I_iskonto5_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto5_miktar.Text != "")
                _deger = double.Parse(e_iskonto5_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto5_miktar.Text = _metin;
        }

        private void I_iskonto5_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto5_miktar.Text != "")
                _deger = double.Parse(e_iskonto5_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto5_miktar.Text = _metin;
        }

        /// <summary>
        /// Row 5 tax removal.
        /// </summary>
        private void B_iskonto5_kdv_ayir_Clicked(object sender, EventArgs e)
        {
            if (e_iskonto5_miktar.Text != "")
            {
                try
                {
                    double _miktar = double.Parse(e_iskonto5_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture) / (1 + (AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].Yuzde / 100));
                    e_iskonto5_miktar.Text = _miktar.ToString().Replace(",", ".");
                }
                catch { }
            }
        }
        #endregion

        #region Ýskonto6
        /// <summary>
        /// Discount row 6 minus, the last discount row.
        /// </summary>
        private void I_iskonto6_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto6_miktar.Text != "")
                _deger = double.Parse(e_iskonto6_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger--;
            if (_deger < 0)
                _deger = 0;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto6_miktar.Text = _metin;
        }

        private void I_iskonto6_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double _deger = 0;
            if (e_iskonto6_miktar.Text != "")
                _deger = double.Parse(e_iskonto6_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            _deger++;
            string _metin = _deger.ToString().Replace(",", ".");
            e_iskonto6_miktar.Text = _metin;
        }

        /// <summary>
        /// Row 6 tax removal. Like the others, it divides again on every press.
        /// </summary>
        private void B_iskonto6_kdv_ayir_Clicked(object sender, EventArgs e)
        {
            if (e_iskonto6_miktar.Text != "")
            {
                try
                {
                    double _miktar = double.Parse(e_iskonto6_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture) / (1 + (AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].Yuzde / 100));
                    e_iskonto6_miktar.Text = _miktar.ToString().Replace(",", ".");
                }
                catch { }
            }
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// The cancel button only calls `_Hide`. Nothing here clears or resets
        /// `_stok.ekleme_bilgileri`.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        /// <summary>
        /// Tapping the title flips `_gizligoster` between true and false, and then `EkranGuncelle`
        /// redraws the screen with the new state. Two taps bring it back to the starting value.
        /// </summary>
        private void V_navigasyon_OnBaslikClicked()
        {
            if (_gizligoster)
                _gizligoster = false;
            else
                _gizligoster = true;
            EkranGuncelle();
        }

    }

}
