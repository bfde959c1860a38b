/*
 * Handles the quantity choices made on the stock entry popup and keeps the item's quantities in
 * `_stok.ekleme_bilgileri` in step with what the user enters. Picking an entry in the
 * quantity-settings list closes that list and opens one of two input popups in the shared
 * `anayapi` layout. One input asks for a line total, and its result scales the quantity box by the
 * ratio of the new total to the current one. The other asks for a quantity through five formula
 * measures, which it first seeds from user parameters. Each closing popup is removed from
 * `anayapi` and `Popup` is cleared before the next one is stored there. The total path depends on
 * `Toplam_Tutar_OnChanged` recomputing the total with the same rule used for the input's default,
 * because it divides by that value.
 */
using Fenvelia.Mikro.Depolar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using FFImageLoading;
using FFImageLoading.Transformations;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar.PopupGorunumBase;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class StokSepeteEkleme : PopupGorunumBase
    {


        /// <summary>
        /// Runs when an entry is picked in the quantity-settings list. It reads the `Kod` of the
        /// first selected item and opens the matching input popup. Two codes are handled: a
        /// total-based adjustment and a formula-based quantity entry. Any other code opens nothing,
        /// but the list is still removed and disposed, so the user ends up with no popup.
        /// </summary>
        private void Miktarayarlarsecimi_OnItemSelected(Gorunumler.Secim.GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {

            // The selection list is taken out of the layout and `Popup` is cleared before a new
            // input is created. That way, only the input opened below is recorded as the current
            // popup.
            anayapi.Children.Remove(sender);
            Popup = null;


            // Only the first selected item counts. An empty `SelectedItem` list makes the `[0]`
            // index throw before anything is opened, and the list has already been removed from
            // the layout by then.
            switch (SelectedItem[0].Kod)
            {
                // Total-based adjustment: the user types the line total they want, and
                // `Toplam_Tutar_OnChanged` later scales the quantity to reach it.
                case "toplamfiyatagoreayarla":
                    {
                        // The input fills 95 percent of the width and 30 percent of the height,
                        // and accepts a double value.
                        VeriGirisiSettings ayarlar = new VeriGirisiSettings();
                        ayarlar.BaslikOzel = AppResource.evrakgirisi_masraf_tutari;
                        ayarlar.GenislikYuzdesi = 95;
                        ayarlar.YukseklikYuzdesi = 30;
                        ayarlar.TextSize = 16;
                        ayarlar.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Double;

                        // The default shown is the current line total. It is `FiyatNetMasrafli`
                        // times `Miktar`, plus `KdvTutariToplamNet()` when the
                        // `StokEklemeBirimFiyatDegistirmeKdvDahil` parameter is on. For example, a
                        // price of 10 and a quantity of 3 give 30. With the flag on and
                        // `KdvTutariToplamNet()` returning 5.4, the default becomes 35.4.
                        double varsayilan = 0;
                        if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeKdvDahil")._GetBoolean)
                        {
                            // The product of price and quantity is computed first, then the second
                            // term is added on top of it.
                            varsayilan = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * (this._stok).ekleme_bilgileri.Miktar;
                            varsayilan = varsayilan + _stok.KdvTutariToplamNet();

                        }
                        else
                        {
                            // With the flag off, the total is the plain product of
                            // `FiyatNetMasrafli` and `Miktar`, with nothing added.
                            varsayilan = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * (this._stok).ekleme_bilgileri.Miktar;

                        }



                        // The default must be computed the same way as the base in
                        // `Toplam_Tutar_OnChanged`. Otherwise, confirming the default unchanged
                        // would not give a ratio of 1 and would alter the quantity.
                        ayarlar.DefaultDeger = varsayilan;
                        // The input is built on the same parent page and `anayapi` layout, and is
                        // stored in `Popup` before it is shown.
                        VeriGirisi veriGirisi = new VeriGirisi(_parent_page, anayapi, ayarlar);
                        Popup = veriGirisi;
                        // A confirmed value goes to `Toplam_Tutar_OnChanged`, which removes and
                        // disposes this input. A cancel goes to `Popup_OnCancel`.
                        veriGirisi.OnChanged += Toplam_Tutar_OnChanged;
                        veriGirisi.OnCancel += Popup_OnCancel;
                        veriGirisi.Show();
                    }

                    break;
                // Formula-based quantity entry: five measures are passed to a full-screen input,
                // which works out a quantity from them.
                case "formullemiktarayarla":
                    {
                        // The measures are seeded from parameters only while
                        // `Miktar_Formul_FormulMiktarNo` is 0. Once it holds a nonzero value,
                        // later openings reuse the five measures already stored in
                        // `ekleme_bilgileri`. If the `FormulMiktarMikroyaYazHesaplamaSekli`
                        // parameter itself yields 0, the seeding runs again on every opening.
                        if (_stok.ekleme_bilgileri.Miktar_Formul_FormulMiktarNo==0)
                        {
                            // The number is set first, so the seeding block does not run again
                            // after a nonzero value is stored.
                            _stok.ekleme_bilgileri.Miktar_Formul_FormulMiktarNo = AppBase.KullaniciParametreleri._GetParametre("FormulMiktarMikroyaYazHesaplamaSekli")._GetInt;

                            // Each of the five switches picks the source of one measure from its
                            // own `FormulMiktarVarsayilanN` parameter. `Ozel_Deger` takes the
                            // matching `FormulMiktarOzelDegerN` parameter. Each `Birim` case
                            // copies that field of the stock. For example,
                            // `FormulMiktarVarsayilan1` set to `Birim2_En` makes
                            // `Miktar_Formul_Olcu1` equal `sto_birim2_en`. A parameter value that
                            // matches no case leaves the measure as it was.
                            switch ((enum_formul_miktar_varsayilanlar)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarVarsayilan1")._GetInt)
                            {
                                // A custom value comes from a separate double parameter rather
                                // than from the stock record.
                                case enum_formul_miktar_varsayilanlar.Ozel_Deger:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= AppBase.KullaniciParametreleri._GetParametre("FormulMiktarOzelDeger1")._GetDouble;
                                    break;
                                // Cases 76 to 134 cover units 1 to 4 of the stock. Each unit has
                                // five fields in the same order: agirlik, en, boy, yukseklik and
                                // dara.
                                case enum_formul_miktar_varsayilanlar.Birim1_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim1_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim1_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim1_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim1_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim1_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim2_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim2_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim2_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim2_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim2_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim3_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim3_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim3_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim3_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim3_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim4_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim4_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim4_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim4_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu1= _stok.sto_birim4_dara;
                                    break;
                            }
                            // The second measure follows the same mapping, driven by
                            // `FormulMiktarVarsayilan2` and, for a custom value,
                            // `FormulMiktarOzelDeger2`.
                            switch ((enum_formul_miktar_varsayilanlar)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarVarsayilan2")._GetInt)
                            {
                                // The custom value for the second measure is read from
                                // `FormulMiktarOzelDeger2`, not from the parameter used by the
                                // first measure.
                                case enum_formul_miktar_varsayilanlar.Ozel_Deger:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= AppBase.KullaniciParametreleri._GetParametre("FormulMiktarOzelDeger2")._GetDouble;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim1_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim1_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim1_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim1_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim1_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim2_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim2_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim2_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim2_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim2_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim3_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim3_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim3_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim3_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim3_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim4_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim4_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim4_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim4_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu2= _stok.sto_birim4_dara;
                                    break;
                            }
                            // The third measure follows the same mapping, driven by
                            // `FormulMiktarVarsayilan3` and `FormulMiktarOzelDeger3`.
                            switch ((enum_formul_miktar_varsayilanlar)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarVarsayilan3")._GetInt)
                            {
                                // The custom value for the third measure is read from
                                // `FormulMiktarOzelDeger3`.
                                case enum_formul_miktar_varsayilanlar.Ozel_Deger:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= AppBase.KullaniciParametreleri._GetParametre("FormulMiktarOzelDeger3")._GetDouble;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim1_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim1_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim1_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim1_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim1_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim2_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim2_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim2_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim2_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim2_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim3_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim3_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim3_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim3_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim3_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim4_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim4_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim4_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim4_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu3= _stok.sto_birim4_dara;
                                    break;
                            }
                            // The fourth measure follows the same mapping, driven by
                            // `FormulMiktarVarsayilan4` and `FormulMiktarOzelDeger4`.
                            switch ((enum_formul_miktar_varsayilanlar)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarVarsayilan4")._GetInt)
                            {
                                // The custom value for the fourth measure is read from
                                // `FormulMiktarOzelDeger4`.
                                case enum_formul_miktar_varsayilanlar.Ozel_Deger:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= AppBase.KullaniciParametreleri._GetParametre("FormulMiktarOzelDeger4")._GetDouble;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim1_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim1_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim1_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim1_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim1_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim2_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim2_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim2_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim2_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim2_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim3_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim3_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim3_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim3_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim3_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim4_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim4_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim4_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim4_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu4= _stok.sto_birim4_dara;
                                    break;
                            }
                            // The fifth measure follows the same mapping, driven by
                            // `FormulMiktarVarsayilan5` and `FormulMiktarOzelDeger5`. After this
                            // switch, all five measures hold either a seeded value or whatever
                            // they held before.
                            switch ((enum_formul_miktar_varsayilanlar)AppBase.KullaniciParametreleri._GetParametre("FormulMiktarVarsayilan5")._GetInt)
                            {
                                // The custom value for the fifth measure is read from
                                // `FormulMiktarOzelDeger5`.
                                case enum_formul_miktar_varsayilanlar.Ozel_Deger:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= AppBase.KullaniciParametreleri._GetParametre("FormulMiktarOzelDeger5")._GetDouble;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim1_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim1_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim1_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim1_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim1_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim1_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim2_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim2_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim2_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim2_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim2_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim2_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim3_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim3_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim3_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim3_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim3_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim3_dara;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Agirlik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim4_agirlik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_En:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim4_en;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Boy:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim4_boy;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Yukseklik:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim4_yukseklik;
                                    break;
                                case enum_formul_miktar_varsayilanlar.Birim4_Dara:
                                    _stok.ekleme_bilgileri.Miktar_Formul_Olcu5= _stok.sto_birim4_dara;
                                    break;
                            }
                        }



                        // Unlike the total input, this input uses a fixed title string and takes
                        // 95 percent of both width and height. No data type or default value is
                        // set on its settings.
                        FormulleMiktarGirisiSettings ayarlar = new FormulleMiktarGirisiSettings();
                        ayarlar.BaslikOzel = "Formulle miktar girişi";
                        ayarlar.GenislikYuzdesi = 95;
                        ayarlar.YukseklikYuzdesi = 95;
                        ayarlar.TextSize = 16;

                        // The five measures are passed by position in order 1 to 5. Swapping
                        // arguments here would feed each measure into the wrong slot of the
                        // formula input.
                        FormulleMiktarGirisi veriGirisi = new FormulleMiktarGirisi(_parent_page, anayapi, ayarlar,
                            _stok.ekleme_bilgileri.Miktar_Formul_Olcu1, _stok.ekleme_bilgileri.Miktar_Formul_Olcu2,
                            _stok.ekleme_bilgileri.Miktar_Formul_Olcu3, _stok.ekleme_bilgileri.Miktar_Formul_Olcu4, _stok.ekleme_bilgileri.Miktar_Formul_Olcu5);
                        // The formula input becomes the current popup, just as the total input
                        // does in the other branch.
                        Popup = veriGirisi;
                        // A confirmed formula result is handled by
                        // `Formullemiktargirisi_OnChanged`. A cancel shares the `Popup_OnCancel`
                        // handler with the total input.
                        veriGirisi.OnChanged += Formullemiktargirisi_OnChanged;
                        veriGirisi.OnCancel += Popup_OnCancel;
                        veriGirisi.Show();
                    }
                    break;




            }


            // The selection list is disposed after the switch, so this runs for both handled codes
            // and for unknown codes. It is safe to dispose here because the list was already
            // removed from the layout and the new input no longer needs it.
            sender.Dispose();
            // Setting `sender` to null only clears the local parameter. Other references to the
            // list are not affected.
            sender = null;
            // `GC.Collect` forces a full garbage collection each time a list selection is handled.
            GC.Collect();
        }



        /// <summary>
        /// Keeps the independent second quantity in sync with its entry box. The text is parsed
        /// with a comma swapped for a dot, under the invariant culture. This follows the same
        /// separator convention as the main quantity box.
        /// </summary>
        private void E_bagimsiz_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // An empty box, or a lone dot typed at the start of a decimal, cannot be parsed. In
            // those cases the second quantity falls back to 1 instead of throwing. Any other text
            // that cannot be parsed, such as "1.2.3" or a lone "-", keeps the previous second
            // quantity.
            if (e_bagimsiz_miktar.Text != "" && e_bagimsiz_miktar.Text != ".")
            {
                // Parse errors are swallowed here, so the previous second quantity stays in place
                // while the user is in the middle of typing.
                try
                {
                    (_stok).ekleme_bilgileri.Miktar2 = double.Parse(e_bagimsiz_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                }
                catch
                {

                }
            }
            else
            {
                (_stok).ekleme_bilgileri.Miktar2 = 1;

            }
        }
        /// <summary>
        /// Runs when the total input is confirmed. It compares the entered total with the current
        /// line total and rescales the text of the quantity box by their ratio. It writes only
        /// `e_miktar.Text`, not `_stok` directly. The removal, clearing and disposal steps mirror
        /// those used for the selection list.
        /// </summary>
        private void Toplam_Tutar_OnChanged(VeriGirisi sender, string Tag, object Veri)
        {
            // The input is removed from the layout and `Popup` is cleared before any parsing. So
            // if a parse below throws, the input has already left the screen.
            anayapi.Children.Remove(sender);
            Popup = null;

            double varsayilan = 0;

            // The base is recomputed from the current `_stok` state with the same rule as the
            // default offered in `Miktarayarlarsecimi_OnItemSelected`. Confirming that default
            // unchanged therefore gives a ratio of 1.
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeKdvDahil")._GetBoolean)
            {
                // With the flag on, the base adds `KdvTutariToplamNet()` on top of price times
                // quantity. This matches the default offered to the user.
                varsayilan = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * (this._stok).ekleme_bilgileri.Miktar;
                varsayilan = varsayilan + _stok.KdvTutariToplamNet();

            }
            else
            {
                // With the flag off, the base is the plain product of `FiyatNetMasrafli` and
                // `Miktar`.
                varsayilan = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * (this._stok).ekleme_bilgileri.Miktar;

            }
            // Ratio of the amount the user entered to the current line total. For example, 100
            // entered against a current total of 80 gives 1.25, so a quantity of 4 becomes 5. If
            // the current total is zero, for example with a zero price or quantity, the division
            // gives infinity or NaN. There is then no total to scale, and the quantity box is left
            // as it is.
            var kuralkatsayi = (((Double)Veri / varsayilan));
            // The box text is parsed with a dot as the decimal separator under the invariant
            // culture, and the result is written back with a dot. double.Parse throws if the box
            // holds text that cannot be parsed.
            var k = (Double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture) * kuralkatsayi).ToString().Replace(",", ".");
            // `k` is computed before this check, so an unparseable quantity box throws even when
            // the base is zero. With a nonzero base and an entered total of 0, the ratio is 0 and
            // the box becomes "0". For example, a base of 30 and an entered 60 give a ratio of 2,
            // so a box holding "3" becomes "6".
            if (varsayilan != 0)
            {
                // Writing `Text` raises the quantity box's own text-changed handling. Any
                // recalculation tied to the box therefore runs from here.
                e_miktar.Text = k;
            }

            // The input is disposed only after its value has been read and applied.
            sender.Dispose();
            sender = null;
            // Another full collection is forced here, just as after the selection list is
            // disposed.
            GC.Collect();
        }


    }
}
