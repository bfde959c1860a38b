/*
 * Handles the quantity-adjustment choices of the stock-adding popup. Picking an entry in a list
 * popup opens one of two follow-ups. The first is an amount entry that rescales the quantity so
 * the line total matches a typed amount. The second is a formula entry that works from five
 * measurements. Each handler removes the popup that raised it from anayapi and clears Popup before
 * doing its work, and ends by disposing that popup and forcing a garbage collection. The total
 * path reads price, quantity and an optional KDV amount from _stok and writes its result only to
 * the e_miktar text. The formula path seeds its measurements from user parameters, keeps them in
 * _stok.ekleme_bilgileri between openings, and writes the result to both ekleme_bilgileri and
 * e_miktar.
 */
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class StokSepeteEklemeRafTransfer : PopupGorunumBase
    {
        /// <summary>
        /// Runs when the user picks an entry in the adjustment list, and sender is that list popup.
        /// The Kod of the chosen entry decides which follow-up popup opens:
        /// "toplamfiyatagoreayarla" opens the total entry, "formullemiktarayarla" opens the formula
        /// entry, and any other Kod closes the list without opening anything. Only element 0 of
        /// SelectedItem is read, and it is read without a check, so an empty list throws here
        /// before any popup opens and before the list is disposed.
        /// </summary>
        private void Miktarayarlarsecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            // The list is taken out of anayapi before the next popup is added to the same layout.
            // Popup is cleared so that it no longer refers to the closed list, and it is set again
            // below if a follow-up opens.
            this.anayapi.Children.Remove(sender);
            this.Popup = null;
            switch (SelectedItem[0].Kod)
            {
                case "toplamfiyatagoreayarla":
                    {
                        // Entry popup for the target total. It is a field using 95% of the width
                        // and 30% of the height with 16-point text, and its title comes from a
                        // resource string.
                        VeriGirisiSettings _vsettings = new VeriGirisiSettings();
                        _vsettings.BaslikOzel = AppResource.evrakgirisi_masraf_tutari;
                        _vsettings.GenislikYuzdesi = 95;
                        _vsettings.YukseklikYuzdesi = 30;
                        _vsettings.TextSize = 16;
                        _vsettings.VeriTipi = VeriGirisiSettings.enum_VeriTipi._Double;
                        double tut = 0;
                        // The default shown is the line's current total, computed exactly as
                        // Toplam_Tutar_OnChanged computes it later, so the ratio between the typed
                        // value and this default becomes the factor applied to the quantity. The
                        // net price with expenses is multiplied by the stored quantity, and the
                        // KDV amount is added only when the parameter is on. Example: a price of
                        // 10 and a quantity of 3 give 30, and with the parameter on and a KDV
                        // total of 5.4 the default is 35.4.
                        if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeKdvDahil")._GetBoolean)
                        {
                            tut = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * _stok.ekleme_bilgileri.Miktar;
                            tut += _stok.KdvTutariToplamNet();
                        }
                        else
                        {
                            tut = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * _stok.ekleme_bilgileri.Miktar;
                        }
                        // If price or quantity is zero here, the default is 0.
                        // Toplam_Tutar_OnChanged then leaves the quantity as it is.
                        _vsettings.DefaultDeger = tut;
                        // Popup holds the open entry, and Toplam_Tutar_OnChanged clears it again
                        // once a value is confirmed. Both handlers are attached before Show, so a
                        // confirm or a cancel that happens as soon as the entry is visible still
                        // reaches this class. Cancelling goes to Popup_OnCancel, the same handler
                        // the formula entry uses.
                        VeriGirisi _veri = new VeriGirisi(this._parent_page, this.anayapi, _vsettings);
                        this.Popup = _veri;
                        _veri.OnChanged += Toplam_Tutar_OnChanged;
                        _veri.OnCancel += Popup_OnCancel;
                        _veri.Show();
                    }
                    break;
                case "formullemiktarayarla":
                    {
                        // The measurements are seeded only while FormulMiktarNo is 0, which is the
                        // case on the first formula entry for this line. After that, the values
                        // stored by Formullemiktargirisi_OnChanged are passed in, so the user sees
                        // what they last entered. If the parameter read on the next line is itself
                        // 0, the number stays 0 and the seeding runs again on every opening,
                        // overwriting the kept values.
                        if (_stok.ekleme_bilgileri.Miktar_Formul_FormulMiktarNo == 0)
                        {
                            // The calculation mode is taken from a user parameter. Storing a
                            // nonzero value here is also what marks the five measurements as
                            // already seeded for later openings.
                            _stok.ekleme_bilgileri.Miktar_Formul_FormulMiktarNo = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarMikroyaYazHesaplamaSekli")._GetInt;
                            // Each of the five switches that follow sets the starting value of one
                            // measurement from its own FormulMiktarVarsayilan parameter, cast to
                            // the enum. The special-value member takes the matching
                            // FormulMiktarOzelDeger parameter, and every other listed member takes
                            // one sto_birim field of the stock for unit 1 to 4. Example: if
                            // FormulMiktarVarsayilan1 holds _BIRINCI_BIRIM_EN, then Olcu1 starts
                            // as sto_birim1_en.
                            switch ((enum_formul_miktar_varsayilanlar)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarVarsayilan1")._GetInt)
                            {
                                // With the special-value member, the measurement gets the fixed
                                // number stored in a user parameter rather than a value read from
                                // the stock.
                                case enum_formul_miktar_varsayilanlar._______ÖZEL_DEĞER:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarOzelDeger1")._GetDouble;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim1_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim1_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim1_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim1_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim1_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim2_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim2_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim2_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim2_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim2_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim3_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim3_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim3_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim3_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim3_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim4_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim4_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim4_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim4_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = _stok.sto_birim4_dara;
                                    break;
                                // A parameter value that matches no listed member leaves
                                // Miktar_Formul_Olcu1 at whatever it already held, which is 0 or a
                                // value kept from an earlier entry.
                                default:
                                    break;
                            }
                            // Second measurement: the same mapping, driven by
                            // FormulMiktarVarsayilan2, with FormulMiktarOzelDeger2 used for the
                            // special value.
                            switch ((enum_formul_miktar_varsayilanlar)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarVarsayilan2")._GetInt)
                            {
                                // The special value for the second measurement comes from its own
                                // parameter, independent of the first measurement.
                                case enum_formul_miktar_varsayilanlar._______ÖZEL_DEĞER:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarOzelDeger2")._GetDouble;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim1_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim1_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim1_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim1_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim1_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim2_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim2_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim2_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim2_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim2_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim3_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim3_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim3_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim3_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim3_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim4_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim4_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim4_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim4_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = _stok.sto_birim4_dara;
                                    break;
                                // An unlisted value leaves Miktar_Formul_Olcu2 unchanged.
                                default:
                                    break;
                            }
                            // Third measurement: the same mapping, driven by
                            // FormulMiktarVarsayilan3, with FormulMiktarOzelDeger3 used for the
                            // special value.
                            switch ((enum_formul_miktar_varsayilanlar)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarVarsayilan3")._GetInt)
                            {
                                case enum_formul_miktar_varsayilanlar._______ÖZEL_DEĞER:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarOzelDeger3")._GetDouble;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim1_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim1_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim1_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim1_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim1_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim2_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim2_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim2_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim2_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim2_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim3_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim3_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim3_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim3_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim3_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim4_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim4_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim4_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim4_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = _stok.sto_birim4_dara;
                                    break;
                                // An unlisted value leaves Miktar_Formul_Olcu3 unchanged.
                                default:
                                    break;
                            }
                            // Fourth measurement: the same mapping, driven by
                            // FormulMiktarVarsayilan4, with FormulMiktarOzelDeger4 used for the
                            // special value.
                            switch ((enum_formul_miktar_varsayilanlar)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarVarsayilan4")._GetInt)
                            {
                                case enum_formul_miktar_varsayilanlar._______ÖZEL_DEĞER:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarOzelDeger4")._GetDouble;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim1_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim1_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim1_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim1_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim1_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim2_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim2_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim2_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim2_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim2_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim3_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim3_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim3_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim3_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim3_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim4_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim4_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim4_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim4_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = _stok.sto_birim4_dara;
                                    break;
                                // An unlisted value leaves Miktar_Formul_Olcu4 unchanged.
                                default:
                                    break;
                            }
                            // Fifth measurement: the same mapping, driven by
                            // FormulMiktarVarsayilan5, with FormulMiktarOzelDeger5 used for the
                            // special value.
                            switch ((enum_formul_miktar_varsayilanlar)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarVarsayilan5")._GetInt)
                            {
                                case enum_formul_miktar_varsayilanlar._______ÖZEL_DEĞER:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarOzelDeger5")._GetDouble;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim1_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim1_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim1_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim1_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._BIRINCI_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim1_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim2_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim2_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim2_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim2_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._IKINCI_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim2_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim3_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim3_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim3_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim3_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._UCUNCU_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim3_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_AGIRLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim4_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_EN:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim4_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_BOY:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim4_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_YUKSEKLIK:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim4_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar._DORDUNCU_BIRIM_DARA:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = _stok.sto_birim4_dara;
                                    break;
                                // An unlisted value leaves Miktar_Formul_Olcu5 unchanged.
                                default:
                                    break;
                            }
                        }

                        // The formula popup takes nearly the whole screen, 95% by 95%. It receives
                        // the five measurements from ekleme_bilgileri in order, whether they were
                        // just seeded above or kept from the last confirmed entry.
                        FormulleMiktarGirisiSettings _vsettings = new FormulleMiktarGirisiSettings();
                        _vsettings.BaslikOzel = "Formulle miktar girişi";
                        _vsettings.GenislikYuzdesi = 95;
                        _vsettings.YukseklikYuzdesi = 95;
                        _vsettings.TextSize = 16;
                        // The measurements are passed in by value, so ekleme_bilgileri changes
                        // only when Formullemiktargirisi_OnChanged stores the confirmed values.
                        FormulleMiktarGirisi _veri = new FormulleMiktarGirisi(this._parent_page, this.anayapi, _vsettings, _stok.ekleme_bilgileri.Miktar_Formul_Olcu1, _stok.ekleme_bilgileri.Miktar_Formul_Olcu2, _stok.ekleme_bilgileri.Miktar_Formul_Olcu3, _stok.ekleme_bilgileri.Miktar_Formul_Olcu4, _stok.ekleme_bilgileri.Miktar_Formul_Olcu5);
                        this.Popup = _veri;
                        // The confirm handler receives the edited measurements together with the
                        // computed quantity. As with the total entry, Popup holds this popup until
                        // that handler clears it, and both handlers are attached before Show.
                        _veri.OnChanged += Formullemiktargirisi_OnChanged;
                        _veri.OnCancel += Popup_OnCancel;
                        _veri.Show();
                    }
                    break;

                // For any other Kod nothing opens and Popup stays null, but the list is still
                // disposed below.
                default:
                    break;
            }
            // The list is disposed only after the follow-up popup has been created and shown.
            // Setting sender to null clears only the local parameter. GC.Collect then forces a
            // full collection on this UI path every time a choice is made.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        /// <summary>
        /// Runs when the total entry is confirmed, and Veri is the total the user typed. The number
        /// in e_miktar is multiplied by the ratio of that total to the current total, so the
        /// quantity grows or shrinks in proportion to the change in the amount. Nothing in
        /// ekleme_bilgileri is changed here; only the text of the field is updated.
        /// </summary>
        private void Toplam_Tutar_OnChanged(VeriGirisi sender, string Tag, object Veri)
        {
            // The entry popup is removed from the layout and Popup is cleared before the field is
            // touched, the same order the list handler uses.
            this.anayapi.Children.Remove(sender);
            this.Popup = null;
            // The current total is worked out again here from ekleme_bilgileri instead of being
            // reused from when the entry opened. The same KDV parameter decides whether the KDV
            // amount is added, so the factor compares like with like. The factor is then applied
            // to the number in e_miktar, not to the stored quantity.
            double tut = 0;
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeKdvDahil")._GetBoolean)
            {
                tut = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * _stok.ekleme_bilgileri.Miktar;
                tut += _stok.KdvTutariToplamNet();
            }
            else
            {
                tut = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * _stok.ekleme_bilgileri.Miktar;
            }
            // Veri is unboxed as double, so the entry must deliver a double; the _Double data type
            // set earlier is meant for that. Example: current total 60, typed 90, so the factor is
            // 1.5. If the current total is 0, the factor becomes infinity or NaN. The quantity field
            // is then left as it is.
            double carpan = (double)Veri / (double)tut;
            // The field text is normalised to a dot decimal and parsed with the invariant culture,
            // and the result is written back with a dot decimal. Example: "4.2" is parsed as 4.2.
            // Times 1.5 that gives 6.3, which is written as "6.3". Non-numeric text in e_miktar
            // throws here.
            string miktarr = ((double.Parse(this.e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture) * carpan).ToString()).Replace(",", ".");
            // Only the assignment is guarded, so the parse and the multiplication above still run
            // when the total is 0, and text in the field that cannot be parsed throws even in that
            // case.
            if (tut != 0)
                this.e_miktar.Text = miktarr;
            // Disposal and the forced collection follow the same pattern as in the list handler,
            // after the field has been updated.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        /// <summary>
        /// Runs when the formula entry is confirmed, with the five measurements and MiktarSonuc,
        /// the quantity that entry computed. Everything is stored in ekleme_bilgileri, so the next
        /// opening starts from these values instead of the parameter defaults, as long as
        /// FormulMiktarNo is nonzero. The quantity is also written to e_miktar.
        /// </summary>
        private void Formullemiktargirisi_OnChanged(FormulleMiktarGirisi sender, string Tag, double Olcu1, double Olcu2, double Olcu3, double Olcu4, double Olcu5, double MiktarSonuc)
        {
            this.anayapi.Children.Remove(sender);
            this.Popup = null;
            // The five values are stored exactly as given, with no check for zero or negative
            // values, and they replace any earlier or seeded values.
            _stok.ekleme_bilgileri.Miktar_Formul_Olcu1 = Olcu1;
            _stok.ekleme_bilgileri.Miktar_Formul_Olcu2 = Olcu2;
            _stok.ekleme_bilgileri.Miktar_Formul_Olcu3 = Olcu3;
            _stok.ekleme_bilgileri.Miktar_Formul_Olcu4 = Olcu4;
            _stok.ekleme_bilgileri.Miktar_Formul_Olcu5 = Olcu5;
            // The computed quantity is kept next to the measurements that produced it.
            _stok.ekleme_bilgileri.Miktar_Formul_FormulMiktar = MiktarSonuc;
            // MiktarSonuc is formatted with the current culture and any comma is turned into a
            // dot, matching the dot-decimal form the total path writes. Example: 12.5 formatted as
            // "12,5" under a comma culture ends up as "12.5". No range check is made, so a result
            // of 0 or a negative result is written as it stands.
            string miktarr = ((MiktarSonuc).ToString()).Replace(",", ".");
            this.e_miktar.Text = miktarr;
            // The formula popup is disposed after its values are saved, followed by the same
            // forced collection as the other handlers.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
    }
}
