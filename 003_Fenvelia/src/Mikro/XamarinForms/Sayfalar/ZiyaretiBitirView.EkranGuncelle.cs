using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Extensions;
using Plugin.Media.Abstractions;
using ZXing;
using Newtonsoft.Json;
using Plugin.SimpleAudioPlayer;
using System.IO;
// using Fenvelia.Mikro.XamarinForms.Helpers; (names no namespace of the tree)
using FFImageLoading;
// using USERLIB; (names no namespace of the tree)
// using Fenvelia.Mikro.XamarinForms.Modeller; (names no namespace of the tree)
// using Fenvelia.Mikro.Modeller; (names no namespace of the tree)
using Fenvelia.Mikro.CariHesaplar;
using Plugin.Media;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class ZiyaretiBitirView : ContentView
    {
        /// <summary>
        /// Pushes the current _ziyaret into every control on the view. The header block runs only
        /// when _evrakici is false; the position, distance, outcome, custom-answer and photo
        /// sections run on every call.
        /// </summary>
        public void EkranGuncelle()
        {
            // When _evrakici is true, the header labels are not touched and keep whatever text
            // they already had.
            if (!_evrakici)
            {
                bool cariKartAdres = false;

                // Only a parameter value of exactly 1 turns cariKartAdres on; every other value,
                // including 0, leaves it false.
                if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
                    cariKartAdres = true;
                 
                // The customer is looked up by the visit's customer code, using the address-source
                // flag above and the personnel code parameter.
                var secilenCari = CariSqlite.GetCariByCariKod(_ziyaret.zyrt_Cari_Kodu, cariKartAdres, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);

                l_tarih.Text = _ziyaret.zyrt_Tarihi.ToString("dd.MM.yyyy");
                l_saat.Text = _ziyaret.zyrt_Baslama_Saati.ToString("HH:mm");
                l_cari_kod.Text = _ziyaret.zyrt_Cari_Kodu;
                // The two title parts are joined with a single space. When cari_unvan2 is empty,
                // the label ends with a trailing space.
                l_cari_unvan.Text = secilenCari.cari_unvan1 + " " + secilenCari.cari_unvan2;

                // An address number of 0 means the visit has no address, and the label is cleared.
                // With a non-zero number and no matching entry in CariAdresleri, the label keeps
                // its previous text.
                if (_ziyaret.zyrt_Cari_Adres_No != 0)
                {

                    foreach (var item in secilenCari.CariAdresleri)
                    {
                        if (item.adr_adres_no == _ziyaret.zyrt_Cari_Adres_No)
                        {
                            l_cari_adres.Text = item.GosterAdres;
                            // Only the first address with a matching number is shown.
                            break;
                        }
                    }
                }
                else
                    l_cari_adres.Text = "";

                l_proje.Text = _ziyaret.zyrt_Proje_Kodu;
                l_sorumlulukmerkezi.Text = _ziyaret.zyrt_Sor_Mer_Kodu;
            }

            // Both coordinates are formatted with the current culture, so the decimal separator
            // follows the device setting.
            l_enlem.Text = _ziyaret.zyrt_Bitis_Enlem.ToString();
            l_boylam.Text = _ziyaret.zyrt_Bitis_Boylam.ToString();

            //Adrese uzaklık
            if(_ziyaret.zyrt_Bitis_Enlem != 0 && _ziyaret.zyrt_Cari_Adres_Enlem != 0)
            {
                try
                {
                    // The distance is requested in kilometres and converted to metres below.
                    double uzaklik = new Fenvelia.Mikro.Utility.Coordinates(_ziyaret.zyrt_Cari_Adres_Enlem, _ziyaret.zyrt_Cari_Adres_Boylam).DistanceTo(
                    new Fenvelia.Mikro.Utility.Coordinates(_ziyaret.zyrt_Bitis_Enlem, _ziyaret.zyrt_Bitis_Boylam), Fenvelia.Mikro.Utility.UnitOfLength.Kilometers);
                    // Kilometres times 1000, formatted with no decimals and culture grouping. For
                    // example, 1.23456 km becomes 1234.56 m and is shown as "1,235 metre" under an
                    // English culture.
                    l_adreseuzaklik.Text = (uzaklik * 1000).ToString("N0") + " metre";
                }
                catch
                {

                }

            }else
                l_adreseuzaklik.Text = "";

            // Each control is set only when its field is non-null, so a layout without a given
            // control simply skips that value.
            if (sw_satis_yapildi != null) sw_satis_yapildi.IsToggled = _ziyaret.zyrt_Satis_Yapildi;
            if (sw_siparis_alindi != null) sw_siparis_alindi.IsToggled = _ziyaret.zyrt_Siparis_Alindi;
            if (sw_urun_teslim_edildi != null) sw_urun_teslim_edildi.IsToggled = _ziyaret.zyrt_Urun_Teslim_Edildi;
            if (sw_tahsilat_yapildi != null) sw_tahsilat_yapildi.IsToggled = _ziyaret.zyrt_Tahsilat_Yapildi;
            if (sw_katalog_birakildi != null) sw_katalog_birakildi.IsToggled = _ziyaret.zyrt_Katalog_Birakildi;
            if (sw_fiyat_listesi_birakildi != null) sw_fiyat_listesi_birakildi.IsToggled = _ziyaret.zyrt_Fiyat_Listesi_Birakildi;
            if (sw_numune_urun_birakildi != null) sw_numune_urun_birakildi.IsToggled = _ziyaret.zyrt_Numune_Urun_Birakildi;
            if (sw_konsinye_urun_birakildi != null) sw_konsinye_urun_birakildi.IsToggled = _ziyaret.zyrt_Konsinye_Urun_Birakildi;
            if (sw_promosyon_birakildi != null) sw_promosyon_birakildi.IsToggled = _ziyaret.zyrt_Promosyon_Birakildi;
            if (sw_rakip_firma_var != null) sw_rakip_firma_var.IsToggled = _ziyaret.zyrt_Rakip_Firma_Var;
            // The enum's numeric value is used directly as the picker index, so the picker items
            // must stay in the same order as the enum members.
            if (p_firma_durumu != null) p_firma_durumu.SelectedIndex = (int)_ziyaret.zyrt_Firma_Durumu;
            if (p_rakip_firma_durumu != null) p_rakip_firma_durumu.SelectedIndex = (int)_ziyaret.zyrt_Rakip_Firma_Durumu;
            if (p_urun_yerlesim_durumu != null) p_urun_yerlesim_durumu.SelectedIndex = (int)_ziyaret.zyrt_Urun_Yerlesim_Durumu;
            if (p_rakip_urun_yerlesim_durumu != null) p_rakip_urun_yerlesim_durumu.SelectedIndex = (int)_ziyaret.zyrt_Rakip_Urun_Yerlesim_Durumu;
            if (e_temsilci_aciklama != null) e_temsilci_aciklama.Text = _ziyaret.zyrt_Temsilci_Aciklama;

            // The custom answers repeat in numbered groups 1 through 100. Each group sets four
            // controls: a present/absent switch, a yes/no switch, a degree picker and a text
            // entry. Every group follows the same null-check pattern.
            if (sw_temsilci_ozel_var_yok_1 != null) sw_temsilci_ozel_var_yok_1.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_01_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_1 != null) sw_temsilci_ozel_evet_hayir_1.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_01_Evet_Hayir;
            // As with the status pickers, the degree's enum value is taken as the item index.
            if (p_temsilci_ozel_derece_1 != null) p_temsilci_ozel_derece_1.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_01_Derece;
            if (e_temsilci_ozel_metin_1 != null) e_temsilci_ozel_metin_1.Text = _ziyaret.zyrt_Temsilci_Ozel_01_Metin;

            if (sw_temsilci_ozel_var_yok_2 != null) sw_temsilci_ozel_var_yok_2.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_02_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_2 != null) sw_temsilci_ozel_evet_hayir_2.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_02_Evet_Hayir;
            if (p_temsilci_ozel_derece_2 != null) p_temsilci_ozel_derece_2.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_02_Derece;
            if (e_temsilci_ozel_metin_2 != null) e_temsilci_ozel_metin_2.Text = _ziyaret.zyrt_Temsilci_Ozel_02_Metin;

            if (sw_temsilci_ozel_var_yok_3 != null) sw_temsilci_ozel_var_yok_3.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_03_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_3 != null) sw_temsilci_ozel_evet_hayir_3.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_03_Evet_Hayir;
            if (p_temsilci_ozel_derece_3 != null) p_temsilci_ozel_derece_3.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_03_Derece;
            if (e_temsilci_ozel_metin_3 != null) e_temsilci_ozel_metin_3.Text = _ziyaret.zyrt_Temsilci_Ozel_03_Metin;

            if (sw_temsilci_ozel_var_yok_4 != null) sw_temsilci_ozel_var_yok_4.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_04_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_4 != null) sw_temsilci_ozel_evet_hayir_4.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_04_Evet_Hayir;
            if (p_temsilci_ozel_derece_4 != null) p_temsilci_ozel_derece_4.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_04_Derece;
            if (e_temsilci_ozel_metin_4 != null) e_temsilci_ozel_metin_4.Text = _ziyaret.zyrt_Temsilci_Ozel_04_Metin;

            if (sw_temsilci_ozel_var_yok_5 != null) sw_temsilci_ozel_var_yok_5.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_05_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_5 != null) sw_temsilci_ozel_evet_hayir_5.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_05_Evet_Hayir;
            if (p_temsilci_ozel_derece_5 != null) p_temsilci_ozel_derece_5.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_05_Derece;
            if (e_temsilci_ozel_metin_5 != null) e_temsilci_ozel_metin_5.Text = _ziyaret.zyrt_Temsilci_Ozel_05_Metin;

            if (sw_temsilci_ozel_var_yok_6 != null) sw_temsilci_ozel_var_yok_6.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_06_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_6 != null) sw_temsilci_ozel_evet_hayir_6.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_06_Evet_Hayir;
            if (p_temsilci_ozel_derece_6 != null) p_temsilci_ozel_derece_6.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_06_Derece;
            if (e_temsilci_ozel_metin_6 != null) e_temsilci_ozel_metin_6.Text = _ziyaret.zyrt_Temsilci_Ozel_06_Metin;

            if (sw_temsilci_ozel_var_yok_7 != null) sw_temsilci_ozel_var_yok_7.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_07_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_7 != null) sw_temsilci_ozel_evet_hayir_7.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_07_Evet_Hayir;
            if (p_temsilci_ozel_derece_7 != null) p_temsilci_ozel_derece_7.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_07_Derece;
            if (e_temsilci_ozel_metin_7 != null) e_temsilci_ozel_metin_7.Text = _ziyaret.zyrt_Temsilci_Ozel_07_Metin;

            if (sw_temsilci_ozel_var_yok_8 != null) sw_temsilci_ozel_var_yok_8.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_08_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_8 != null) sw_temsilci_ozel_evet_hayir_8.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_08_Evet_Hayir;
            if (p_temsilci_ozel_derece_8 != null) p_temsilci_ozel_derece_8.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_08_Derece;
            if (e_temsilci_ozel_metin_8 != null) e_temsilci_ozel_metin_8.Text = _ziyaret.zyrt_Temsilci_Ozel_08_Metin;

            if (sw_temsilci_ozel_var_yok_9 != null) sw_temsilci_ozel_var_yok_9.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_09_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_9 != null) sw_temsilci_ozel_evet_hayir_9.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_09_Evet_Hayir;
            if (p_temsilci_ozel_derece_9 != null) p_temsilci_ozel_derece_9.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_09_Derece;
            if (e_temsilci_ozel_metin_9 != null) e_temsilci_ozel_metin_9.Text = _ziyaret.zyrt_Temsilci_Ozel_09_Metin;

            if (sw_temsilci_ozel_var_yok_10 != null) sw_temsilci_ozel_var_yok_10.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_10_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_10 != null) sw_temsilci_ozel_evet_hayir_10.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_10_Evet_Hayir;
            if (p_temsilci_ozel_derece_10 != null) p_temsilci_ozel_derece_10.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_10_Derece;
            if (e_temsilci_ozel_metin_10 != null) e_temsilci_ozel_metin_10.Text = _ziyaret.zyrt_Temsilci_Ozel_10_Metin;

            if (sw_temsilci_ozel_var_yok_11 != null) sw_temsilci_ozel_var_yok_11.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_11_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_11 != null) sw_temsilci_ozel_evet_hayir_11.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_11_Evet_Hayir;
            if (p_temsilci_ozel_derece_11 != null) p_temsilci_ozel_derece_11.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_11_Derece;
            if (e_temsilci_ozel_metin_11 != null) e_temsilci_ozel_metin_11.Text = _ziyaret.zyrt_Temsilci_Ozel_11_Metin;

            if (sw_temsilci_ozel_var_yok_12 != null) sw_temsilci_ozel_var_yok_12.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_12_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_12 != null) sw_temsilci_ozel_evet_hayir_12.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_12_Evet_Hayir;
            if (p_temsilci_ozel_derece_12 != null) p_temsilci_ozel_derece_12.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_12_Derece;
            if (e_temsilci_ozel_metin_12 != null) e_temsilci_ozel_metin_12.Text = _ziyaret.zyrt_Temsilci_Ozel_12_Metin;

            if (sw_temsilci_ozel_var_yok_13 != null) sw_temsilci_ozel_var_yok_13.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_13_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_13 != null) sw_temsilci_ozel_evet_hayir_13.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_13_Evet_Hayir;
            if (p_temsilci_ozel_derece_13 != null) p_temsilci_ozel_derece_13.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_13_Derece;
            if (e_temsilci_ozel_metin_13 != null) e_temsilci_ozel_metin_13.Text = _ziyaret.zyrt_Temsilci_Ozel_13_Metin;

            if (sw_temsilci_ozel_var_yok_14 != null) sw_temsilci_ozel_var_yok_14.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_14_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_14 != null) sw_temsilci_ozel_evet_hayir_14.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_14_Evet_Hayir;
            if (p_temsilci_ozel_derece_14 != null) p_temsilci_ozel_derece_14.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_14_Derece;
            if (e_temsilci_ozel_metin_14 != null) e_temsilci_ozel_metin_14.Text = _ziyaret.zyrt_Temsilci_Ozel_14_Metin;

            if (sw_temsilci_ozel_var_yok_15 != null) sw_temsilci_ozel_var_yok_15.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_15_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_15 != null) sw_temsilci_ozel_evet_hayir_15.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_15_Evet_Hayir;
            if (p_temsilci_ozel_derece_15 != null) p_temsilci_ozel_derece_15.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_15_Derece;
            if (e_temsilci_ozel_metin_15 != null) e_temsilci_ozel_metin_15.Text = _ziyaret.zyrt_Temsilci_Ozel_15_Metin;

            if (sw_temsilci_ozel_var_yok_16 != null) sw_temsilci_ozel_var_yok_16.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_16_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_16 != null) sw_temsilci_ozel_evet_hayir_16.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_16_Evet_Hayir;
            if (p_temsilci_ozel_derece_16 != null) p_temsilci_ozel_derece_16.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_16_Derece;
            if (e_temsilci_ozel_metin_16 != null) e_temsilci_ozel_metin_16.Text = _ziyaret.zyrt_Temsilci_Ozel_16_Metin;

            if (sw_temsilci_ozel_var_yok_17 != null) sw_temsilci_ozel_var_yok_17.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_17_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_17 != null) sw_temsilci_ozel_evet_hayir_17.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_17_Evet_Hayir;
            if (p_temsilci_ozel_derece_17 != null) p_temsilci_ozel_derece_17.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_17_Derece;
            if (e_temsilci_ozel_metin_17 != null) e_temsilci_ozel_metin_17.Text = _ziyaret.zyrt_Temsilci_Ozel_17_Metin;

            if (sw_temsilci_ozel_var_yok_18 != null) sw_temsilci_ozel_var_yok_18.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_18_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_18 != null) sw_temsilci_ozel_evet_hayir_18.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_18_Evet_Hayir;
            if (p_temsilci_ozel_derece_18 != null) p_temsilci_ozel_derece_18.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_18_Derece;
            if (e_temsilci_ozel_metin_18 != null) e_temsilci_ozel_metin_18.Text = _ziyaret.zyrt_Temsilci_Ozel_18_Metin;

            if (sw_temsilci_ozel_var_yok_19 != null) sw_temsilci_ozel_var_yok_19.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_19_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_19 != null) sw_temsilci_ozel_evet_hayir_19.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_19_Evet_Hayir;
            if (p_temsilci_ozel_derece_19 != null) p_temsilci_ozel_derece_19.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_19_Derece;
            if (e_temsilci_ozel_metin_19 != null) e_temsilci_ozel_metin_19.Text = _ziyaret.zyrt_Temsilci_Ozel_19_Metin;

            if (sw_temsilci_ozel_var_yok_20 != null) sw_temsilci_ozel_var_yok_20.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_20_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_20 != null) sw_temsilci_ozel_evet_hayir_20.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_20_Evet_Hayir;
            if (p_temsilci_ozel_derece_20 != null) p_temsilci_ozel_derece_20.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_20_Derece;
            if (e_temsilci_ozel_metin_20 != null) e_temsilci_ozel_metin_20.Text = _ziyaret.zyrt_Temsilci_Ozel_20_Metin;

            if (sw_temsilci_ozel_var_yok_21 != null) sw_temsilci_ozel_var_yok_21.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_21_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_21 != null) sw_temsilci_ozel_evet_hayir_21.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_21_Evet_Hayir;
            if (p_temsilci_ozel_derece_21 != null) p_temsilci_ozel_derece_21.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_21_Derece;
            if (e_temsilci_ozel_metin_21 != null) e_temsilci_ozel_metin_21.Text = _ziyaret.zyrt_Temsilci_Ozel_21_Metin;

            if (sw_temsilci_ozel_var_yok_22 != null) sw_temsilci_ozel_var_yok_22.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_22_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_22 != null) sw_temsilci_ozel_evet_hayir_22.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_22_Evet_Hayir;
            if (p_temsilci_ozel_derece_22 != null) p_temsilci_ozel_derece_22.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_22_Derece;
            if (e_temsilci_ozel_metin_22 != null) e_temsilci_ozel_metin_22.Text = _ziyaret.zyrt_Temsilci_Ozel_22_Metin;

            if (sw_temsilci_ozel_var_yok_23 != null) sw_temsilci_ozel_var_yok_23.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_23_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_23 != null) sw_temsilci_ozel_evet_hayir_23.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_23_Evet_Hayir;
            if (p_temsilci_ozel_derece_23 != null) p_temsilci_ozel_derece_23.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_23_Derece;
            if (e_temsilci_ozel_metin_23 != null) e_temsilci_ozel_metin_23.Text = _ziyaret.zyrt_Temsilci_Ozel_23_Metin;

            if (sw_temsilci_ozel_var_yok_24 != null) sw_temsilci_ozel_var_yok_24.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_24_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_24 != null) sw_temsilci_ozel_evet_hayir_24.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_24_Evet_Hayir;
            if (p_temsilci_ozel_derece_24 != null) p_temsilci_ozel_derece_24.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_24_Derece;
            if (e_temsilci_ozel_metin_24 != null) e_temsilci_ozel_metin_24.Text = _ziyaret.zyrt_Temsilci_Ozel_24_Metin;

            if (sw_temsilci_ozel_var_yok_25 != null) sw_temsilci_ozel_var_yok_25.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_25_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_25 != null) sw_temsilci_ozel_evet_hayir_25.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_25_Evet_Hayir;
            if (p_temsilci_ozel_derece_25 != null) p_temsilci_ozel_derece_25.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_25_Derece;
            if (e_temsilci_ozel_metin_25 != null) e_temsilci_ozel_metin_25.Text = _ziyaret.zyrt_Temsilci_Ozel_25_Metin;

            if (sw_temsilci_ozel_var_yok_26 != null) sw_temsilci_ozel_var_yok_26.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_26_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_26 != null) sw_temsilci_ozel_evet_hayir_26.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_26_Evet_Hayir;
            if (p_temsilci_ozel_derece_26 != null) p_temsilci_ozel_derece_26.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_26_Derece;
            if (e_temsilci_ozel_metin_26 != null) e_temsilci_ozel_metin_26.Text = _ziyaret.zyrt_Temsilci_Ozel_26_Metin;

            if (sw_temsilci_ozel_var_yok_27 != null) sw_temsilci_ozel_var_yok_27.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_27_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_27 != null) sw_temsilci_ozel_evet_hayir_27.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_27_Evet_Hayir;
            if (p_temsilci_ozel_derece_27 != null) p_temsilci_ozel_derece_27.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_27_Derece;
#if ZIYARETIBITIRVIEW_ESKI // questions 27 (text) to 81 (var/yok): the view does not show their controls
            if (e_temsilci_ozel_metin_27 != null) e_temsilci_ozel_metin_27.Text = _ziyaret.zyrt_Temsilci_Ozel_27_Metin;

            if (sw_temsilci_ozel_var_yok_28 != null) sw_temsilci_ozel_var_yok_28.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_28_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_28 != null) sw_temsilci_ozel_evet_hayir_28.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_28_Evet_Hayir;
            if (p_temsilci_ozel_derece_28 != null) p_temsilci_ozel_derece_28.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_28_Derece;
            if (e_temsilci_ozel_metin_28 != null) e_temsilci_ozel_metin_28.Text = _ziyaret.zyrt_Temsilci_Ozel_28_Metin;

            if (sw_temsilci_ozel_var_yok_29 != null) sw_temsilci_ozel_var_yok_29.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_29_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_29 != null) sw_temsilci_ozel_evet_hayir_29.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_29_Evet_Hayir;
            if (p_temsilci_ozel_derece_29 != null) p_temsilci_ozel_derece_29.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_29_Derece;
            if (e_temsilci_ozel_metin_29 != null) e_temsilci_ozel_metin_29.Text = _ziyaret.zyrt_Temsilci_Ozel_29_Metin;

            if (sw_temsilci_ozel_var_yok_30 != null) sw_temsilci_ozel_var_yok_30.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_30_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_30 != null) sw_temsilci_ozel_evet_hayir_30.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_30_Evet_Hayir;
            if (p_temsilci_ozel_derece_30 != null) p_temsilci_ozel_derece_30.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_30_Derece;
            if (e_temsilci_ozel_metin_30 != null) e_temsilci_ozel_metin_30.Text = _ziyaret.zyrt_Temsilci_Ozel_30_Metin;

            if (sw_temsilci_ozel_var_yok_31 != null) sw_temsilci_ozel_var_yok_31.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_31_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_31 != null) sw_temsilci_ozel_evet_hayir_31.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_31_Evet_Hayir;
            if (p_temsilci_ozel_derece_31 != null) p_temsilci_ozel_derece_31.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_31_Derece;
            if (e_temsilci_ozel_metin_31 != null) e_temsilci_ozel_metin_31.Text = _ziyaret.zyrt_Temsilci_Ozel_31_Metin;

            if (sw_temsilci_ozel_var_yok_32 != null) sw_temsilci_ozel_var_yok_32.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_32_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_32 != null) sw_temsilci_ozel_evet_hayir_32.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_32_Evet_Hayir;
            if (p_temsilci_ozel_derece_32 != null) p_temsilci_ozel_derece_32.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_32_Derece;
            if (e_temsilci_ozel_metin_32 != null) e_temsilci_ozel_metin_32.Text = _ziyaret.zyrt_Temsilci_Ozel_32_Metin;

            if (sw_temsilci_ozel_var_yok_33 != null) sw_temsilci_ozel_var_yok_33.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_33_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_33 != null) sw_temsilci_ozel_evet_hayir_33.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_33_Evet_Hayir;
            if (p_temsilci_ozel_derece_33 != null) p_temsilci_ozel_derece_33.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_33_Derece;
            if (e_temsilci_ozel_metin_33 != null) e_temsilci_ozel_metin_33.Text = _ziyaret.zyrt_Temsilci_Ozel_33_Metin;

            if (sw_temsilci_ozel_var_yok_34 != null) sw_temsilci_ozel_var_yok_34.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_34_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_34 != null) sw_temsilci_ozel_evet_hayir_34.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_34_Evet_Hayir;
            if (p_temsilci_ozel_derece_34 != null) p_temsilci_ozel_derece_34.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_34_Derece;
            if (e_temsilci_ozel_metin_34 != null) e_temsilci_ozel_metin_34.Text = _ziyaret.zyrt_Temsilci_Ozel_34_Metin;

            if (sw_temsilci_ozel_var_yok_35 != null) sw_temsilci_ozel_var_yok_35.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_35_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_35 != null) sw_temsilci_ozel_evet_hayir_35.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_35_Evet_Hayir;
            if (p_temsilci_ozel_derece_35 != null) p_temsilci_ozel_derece_35.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_35_Derece;
            if (e_temsilci_ozel_metin_35 != null) e_temsilci_ozel_metin_35.Text = _ziyaret.zyrt_Temsilci_Ozel_35_Metin;

            if (sw_temsilci_ozel_var_yok_36 != null) sw_temsilci_ozel_var_yok_36.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_36_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_36 != null) sw_temsilci_ozel_evet_hayir_36.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_36_Evet_Hayir;
            if (p_temsilci_ozel_derece_36 != null) p_temsilci_ozel_derece_36.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_36_Derece;
            if (e_temsilci_ozel_metin_36 != null) e_temsilci_ozel_metin_36.Text = _ziyaret.zyrt_Temsilci_Ozel_36_Metin;

            if (sw_temsilci_ozel_var_yok_37 != null) sw_temsilci_ozel_var_yok_37.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_37_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_37 != null) sw_temsilci_ozel_evet_hayir_37.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_37_Evet_Hayir;
            if (p_temsilci_ozel_derece_37 != null) p_temsilci_ozel_derece_37.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_37_Derece;
            if (e_temsilci_ozel_metin_37 != null) e_temsilci_ozel_metin_37.Text = _ziyaret.zyrt_Temsilci_Ozel_37_Metin;

            if (sw_temsilci_ozel_var_yok_38 != null) sw_temsilci_ozel_var_yok_38.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_38_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_38 != null) sw_temsilci_ozel_evet_hayir_38.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_38_Evet_Hayir;
            if (p_temsilci_ozel_derece_38 != null) p_temsilci_ozel_derece_38.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_38_Derece;
            if (e_temsilci_ozel_metin_38 != null) e_temsilci_ozel_metin_38.Text = _ziyaret.zyrt_Temsilci_Ozel_38_Metin;

            if (sw_temsilci_ozel_var_yok_39 != null) sw_temsilci_ozel_var_yok_39.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_39_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_39 != null) sw_temsilci_ozel_evet_hayir_39.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_39_Evet_Hayir;
            if (p_temsilci_ozel_derece_39 != null) p_temsilci_ozel_derece_39.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_39_Derece;
            if (e_temsilci_ozel_metin_39 != null) e_temsilci_ozel_metin_39.Text = _ziyaret.zyrt_Temsilci_Ozel_39_Metin;

            if (sw_temsilci_ozel_var_yok_40 != null) sw_temsilci_ozel_var_yok_40.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_40_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_40 != null) sw_temsilci_ozel_evet_hayir_40.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_40_Evet_Hayir;
            if (p_temsilci_ozel_derece_40 != null) p_temsilci_ozel_derece_40.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_40_Derece;
            if (e_temsilci_ozel_metin_40 != null) e_temsilci_ozel_metin_40.Text = _ziyaret.zyrt_Temsilci_Ozel_40_Metin;

            if (sw_temsilci_ozel_var_yok_41 != null) sw_temsilci_ozel_var_yok_41.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_41_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_41 != null) sw_temsilci_ozel_evet_hayir_41.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_41_Evet_Hayir;
            if (p_temsilci_ozel_derece_41 != null) p_temsilci_ozel_derece_41.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_41_Derece;
            if (e_temsilci_ozel_metin_41 != null) e_temsilci_ozel_metin_41.Text = _ziyaret.zyrt_Temsilci_Ozel_41_Metin;

            if (sw_temsilci_ozel_var_yok_42 != null) sw_temsilci_ozel_var_yok_42.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_42_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_42 != null) sw_temsilci_ozel_evet_hayir_42.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_42_Evet_Hayir;
            if (p_temsilci_ozel_derece_42 != null) p_temsilci_ozel_derece_42.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_42_Derece;
            if (e_temsilci_ozel_metin_42 != null) e_temsilci_ozel_metin_42.Text = _ziyaret.zyrt_Temsilci_Ozel_42_Metin;

            if (sw_temsilci_ozel_var_yok_43 != null) sw_temsilci_ozel_var_yok_43.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_43_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_43 != null) sw_temsilci_ozel_evet_hayir_43.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_43_Evet_Hayir;
            if (p_temsilci_ozel_derece_43 != null) p_temsilci_ozel_derece_43.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_43_Derece;
            if (e_temsilci_ozel_metin_43 != null) e_temsilci_ozel_metin_43.Text = _ziyaret.zyrt_Temsilci_Ozel_43_Metin;

            if (sw_temsilci_ozel_var_yok_44 != null) sw_temsilci_ozel_var_yok_44.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_44_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_44 != null) sw_temsilci_ozel_evet_hayir_44.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_44_Evet_Hayir;
            if (p_temsilci_ozel_derece_44 != null) p_temsilci_ozel_derece_44.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_44_Derece;
            if (e_temsilci_ozel_metin_44 != null) e_temsilci_ozel_metin_44.Text = _ziyaret.zyrt_Temsilci_Ozel_44_Metin;

            if (sw_temsilci_ozel_var_yok_45 != null) sw_temsilci_ozel_var_yok_45.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_45_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_45 != null) sw_temsilci_ozel_evet_hayir_45.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_45_Evet_Hayir;
            if (p_temsilci_ozel_derece_45 != null) p_temsilci_ozel_derece_45.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_45_Derece;
            if (e_temsilci_ozel_metin_45 != null) e_temsilci_ozel_metin_45.Text = _ziyaret.zyrt_Temsilci_Ozel_45_Metin;

            if (sw_temsilci_ozel_var_yok_46 != null) sw_temsilci_ozel_var_yok_46.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_46_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_46 != null) sw_temsilci_ozel_evet_hayir_46.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_46_Evet_Hayir;
            if (p_temsilci_ozel_derece_46 != null) p_temsilci_ozel_derece_46.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_46_Derece;
            if (e_temsilci_ozel_metin_46 != null) e_temsilci_ozel_metin_46.Text = _ziyaret.zyrt_Temsilci_Ozel_46_Metin;

            if (sw_temsilci_ozel_var_yok_47 != null) sw_temsilci_ozel_var_yok_47.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_47_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_47 != null) sw_temsilci_ozel_evet_hayir_47.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_47_Evet_Hayir;
            if (p_temsilci_ozel_derece_47 != null) p_temsilci_ozel_derece_47.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_47_Derece;
            if (e_temsilci_ozel_metin_47 != null) e_temsilci_ozel_metin_47.Text = _ziyaret.zyrt_Temsilci_Ozel_47_Metin;

            if (sw_temsilci_ozel_var_yok_48 != null) sw_temsilci_ozel_var_yok_48.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_48_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_48 != null) sw_temsilci_ozel_evet_hayir_48.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_48_Evet_Hayir;
            if (p_temsilci_ozel_derece_48 != null) p_temsilci_ozel_derece_48.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_48_Derece;
            if (e_temsilci_ozel_metin_48 != null) e_temsilci_ozel_metin_48.Text = _ziyaret.zyrt_Temsilci_Ozel_48_Metin;

            if (sw_temsilci_ozel_var_yok_49 != null) sw_temsilci_ozel_var_yok_49.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_49_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_49 != null) sw_temsilci_ozel_evet_hayir_49.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_49_Evet_Hayir;
            if (p_temsilci_ozel_derece_49 != null) p_temsilci_ozel_derece_49.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_49_Derece;
            if (e_temsilci_ozel_metin_49 != null) e_temsilci_ozel_metin_49.Text = _ziyaret.zyrt_Temsilci_Ozel_49_Metin;

            if (sw_temsilci_ozel_var_yok_50 != null) sw_temsilci_ozel_var_yok_50.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_50_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_50 != null) sw_temsilci_ozel_evet_hayir_50.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_50_Evet_Hayir;
            if (p_temsilci_ozel_derece_50 != null) p_temsilci_ozel_derece_50.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_50_Derece;
            if (e_temsilci_ozel_metin_50 != null) e_temsilci_ozel_metin_50.Text = _ziyaret.zyrt_Temsilci_Ozel_50_Metin;

            if (sw_temsilci_ozel_var_yok_51 != null) sw_temsilci_ozel_var_yok_51.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_51_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_51 != null) sw_temsilci_ozel_evet_hayir_51.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_51_Evet_Hayir;
            if (p_temsilci_ozel_derece_51 != null) p_temsilci_ozel_derece_51.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_51_Derece;
            if (e_temsilci_ozel_metin_51 != null) e_temsilci_ozel_metin_51.Text = _ziyaret.zyrt_Temsilci_Ozel_51_Metin;

            if (sw_temsilci_ozel_var_yok_52 != null) sw_temsilci_ozel_var_yok_52.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_52_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_52 != null) sw_temsilci_ozel_evet_hayir_52.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_52_Evet_Hayir;
            if (p_temsilci_ozel_derece_52 != null) p_temsilci_ozel_derece_52.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_52_Derece;
            if (e_temsilci_ozel_metin_52 != null) e_temsilci_ozel_metin_52.Text = _ziyaret.zyrt_Temsilci_Ozel_52_Metin;

            if (sw_temsilci_ozel_var_yok_53 != null) sw_temsilci_ozel_var_yok_53.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_53_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_53 != null) sw_temsilci_ozel_evet_hayir_53.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_53_Evet_Hayir;
            if (p_temsilci_ozel_derece_53 != null) p_temsilci_ozel_derece_53.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_53_Derece;
            if (e_temsilci_ozel_metin_53 != null) e_temsilci_ozel_metin_53.Text = _ziyaret.zyrt_Temsilci_Ozel_53_Metin;

            if (sw_temsilci_ozel_var_yok_54 != null) sw_temsilci_ozel_var_yok_54.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_54_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_54 != null) sw_temsilci_ozel_evet_hayir_54.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_54_Evet_Hayir;
            if (p_temsilci_ozel_derece_54 != null) p_temsilci_ozel_derece_54.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_54_Derece;
            if (e_temsilci_ozel_metin_54 != null) e_temsilci_ozel_metin_54.Text = _ziyaret.zyrt_Temsilci_Ozel_54_Metin;

            if (sw_temsilci_ozel_var_yok_55 != null) sw_temsilci_ozel_var_yok_55.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_55_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_55 != null) sw_temsilci_ozel_evet_hayir_55.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_55_Evet_Hayir;
            if (p_temsilci_ozel_derece_55 != null) p_temsilci_ozel_derece_55.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_55_Derece;
            if (e_temsilci_ozel_metin_55 != null) e_temsilci_ozel_metin_55.Text = _ziyaret.zyrt_Temsilci_Ozel_55_Metin;

            if (sw_temsilci_ozel_var_yok_56 != null) sw_temsilci_ozel_var_yok_56.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_56_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_56 != null) sw_temsilci_ozel_evet_hayir_56.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_56_Evet_Hayir;
            if (p_temsilci_ozel_derece_56 != null) p_temsilci_ozel_derece_56.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_56_Derece;
            if (e_temsilci_ozel_metin_56 != null) e_temsilci_ozel_metin_56.Text = _ziyaret.zyrt_Temsilci_Ozel_56_Metin;

            if (sw_temsilci_ozel_var_yok_57 != null) sw_temsilci_ozel_var_yok_57.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_57_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_57 != null) sw_temsilci_ozel_evet_hayir_57.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_57_Evet_Hayir;
            if (p_temsilci_ozel_derece_57 != null) p_temsilci_ozel_derece_57.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_57_Derece;
            if (e_temsilci_ozel_metin_57 != null) e_temsilci_ozel_metin_57.Text = _ziyaret.zyrt_Temsilci_Ozel_57_Metin;

            if (sw_temsilci_ozel_var_yok_58 != null) sw_temsilci_ozel_var_yok_58.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_58_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_58 != null) sw_temsilci_ozel_evet_hayir_58.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_58_Evet_Hayir;
            if (p_temsilci_ozel_derece_58 != null) p_temsilci_ozel_derece_58.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_58_Derece;
            if (e_temsilci_ozel_metin_58 != null) e_temsilci_ozel_metin_58.Text = _ziyaret.zyrt_Temsilci_Ozel_58_Metin;

            if (sw_temsilci_ozel_var_yok_59 != null) sw_temsilci_ozel_var_yok_59.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_59_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_59 != null) sw_temsilci_ozel_evet_hayir_59.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_59_Evet_Hayir;
            if (p_temsilci_ozel_derece_59 != null) p_temsilci_ozel_derece_59.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_59_Derece;
            if (e_temsilci_ozel_metin_59 != null) e_temsilci_ozel_metin_59.Text = _ziyaret.zyrt_Temsilci_Ozel_59_Metin;

            if (sw_temsilci_ozel_var_yok_60 != null) sw_temsilci_ozel_var_yok_60.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_60_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_60 != null) sw_temsilci_ozel_evet_hayir_60.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_60_Evet_Hayir;
            if (p_temsilci_ozel_derece_60 != null) p_temsilci_ozel_derece_60.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_60_Derece;
            if (e_temsilci_ozel_metin_60 != null) e_temsilci_ozel_metin_60.Text = _ziyaret.zyrt_Temsilci_Ozel_60_Metin;

            if (sw_temsilci_ozel_var_yok_61 != null) sw_temsilci_ozel_var_yok_61.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_61_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_61 != null) sw_temsilci_ozel_evet_hayir_61.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_61_Evet_Hayir;
            if (p_temsilci_ozel_derece_61 != null) p_temsilci_ozel_derece_61.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_61_Derece;
            if (e_temsilci_ozel_metin_61 != null) e_temsilci_ozel_metin_61.Text = _ziyaret.zyrt_Temsilci_Ozel_61_Metin;

            if (sw_temsilci_ozel_var_yok_62 != null) sw_temsilci_ozel_var_yok_62.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_62_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_62 != null) sw_temsilci_ozel_evet_hayir_62.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_62_Evet_Hayir;
            if (p_temsilci_ozel_derece_62 != null) p_temsilci_ozel_derece_62.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_62_Derece;
            if (e_temsilci_ozel_metin_62 != null) e_temsilci_ozel_metin_62.Text = _ziyaret.zyrt_Temsilci_Ozel_62_Metin;

            if (sw_temsilci_ozel_var_yok_63 != null) sw_temsilci_ozel_var_yok_63.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_63_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_63 != null) sw_temsilci_ozel_evet_hayir_63.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_63_Evet_Hayir;
            if (p_temsilci_ozel_derece_63 != null) p_temsilci_ozel_derece_63.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_63_Derece;
            if (e_temsilci_ozel_metin_63 != null) e_temsilci_ozel_metin_63.Text = _ziyaret.zyrt_Temsilci_Ozel_63_Metin;

            if (sw_temsilci_ozel_var_yok_64 != null) sw_temsilci_ozel_var_yok_64.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_64_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_64 != null) sw_temsilci_ozel_evet_hayir_64.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_64_Evet_Hayir;
            if (p_temsilci_ozel_derece_64 != null) p_temsilci_ozel_derece_64.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_64_Derece;
            if (e_temsilci_ozel_metin_64 != null) e_temsilci_ozel_metin_64.Text = _ziyaret.zyrt_Temsilci_Ozel_64_Metin;

            if (sw_temsilci_ozel_var_yok_65 != null) sw_temsilci_ozel_var_yok_65.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_65_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_65 != null) sw_temsilci_ozel_evet_hayir_65.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_65_Evet_Hayir;
            if (p_temsilci_ozel_derece_65 != null) p_temsilci_ozel_derece_65.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_65_Derece;
            if (e_temsilci_ozel_metin_65 != null) e_temsilci_ozel_metin_65.Text = _ziyaret.zyrt_Temsilci_Ozel_65_Metin;

            if (sw_temsilci_ozel_var_yok_66 != null) sw_temsilci_ozel_var_yok_66.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_66_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_66 != null) sw_temsilci_ozel_evet_hayir_66.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_66_Evet_Hayir;
            if (p_temsilci_ozel_derece_66 != null) p_temsilci_ozel_derece_66.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_66_Derece;
            if (e_temsilci_ozel_metin_66 != null) e_temsilci_ozel_metin_66.Text = _ziyaret.zyrt_Temsilci_Ozel_66_Metin;

            if (sw_temsilci_ozel_var_yok_67 != null) sw_temsilci_ozel_var_yok_67.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_67_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_67 != null) sw_temsilci_ozel_evet_hayir_67.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_67_Evet_Hayir;
            if (p_temsilci_ozel_derece_67 != null) p_temsilci_ozel_derece_67.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_67_Derece;
            if (e_temsilci_ozel_metin_67 != null) e_temsilci_ozel_metin_67.Text = _ziyaret.zyrt_Temsilci_Ozel_67_Metin;

            if (sw_temsilci_ozel_var_yok_68 != null) sw_temsilci_ozel_var_yok_68.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_68_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_68 != null) sw_temsilci_ozel_evet_hayir_68.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_68_Evet_Hayir;
            if (p_temsilci_ozel_derece_68 != null) p_temsilci_ozel_derece_68.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_68_Derece;
            if (e_temsilci_ozel_metin_68 != null) e_temsilci_ozel_metin_68.Text = _ziyaret.zyrt_Temsilci_Ozel_68_Metin;

            if (sw_temsilci_ozel_var_yok_69 != null) sw_temsilci_ozel_var_yok_69.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_69_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_69 != null) sw_temsilci_ozel_evet_hayir_69.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_69_Evet_Hayir;
            if (p_temsilci_ozel_derece_69 != null) p_temsilci_ozel_derece_69.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_69_Derece;
            if (e_temsilci_ozel_metin_69 != null) e_temsilci_ozel_metin_69.Text = _ziyaret.zyrt_Temsilci_Ozel_69_Metin;

            if (sw_temsilci_ozel_var_yok_70 != null) sw_temsilci_ozel_var_yok_70.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_70_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_70 != null) sw_temsilci_ozel_evet_hayir_70.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_70_Evet_Hayir;
            if (p_temsilci_ozel_derece_70 != null) p_temsilci_ozel_derece_70.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_70_Derece;
            if (e_temsilci_ozel_metin_70 != null) e_temsilci_ozel_metin_70.Text = _ziyaret.zyrt_Temsilci_Ozel_70_Metin;

            if (sw_temsilci_ozel_var_yok_71 != null) sw_temsilci_ozel_var_yok_71.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_71_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_71 != null) sw_temsilci_ozel_evet_hayir_71.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_71_Evet_Hayir;
            if (p_temsilci_ozel_derece_71 != null) p_temsilci_ozel_derece_71.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_71_Derece;
            if (e_temsilci_ozel_metin_71 != null) e_temsilci_ozel_metin_71.Text = _ziyaret.zyrt_Temsilci_Ozel_71_Metin;

            if (sw_temsilci_ozel_var_yok_72 != null) sw_temsilci_ozel_var_yok_72.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_72_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_72 != null) sw_temsilci_ozel_evet_hayir_72.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_72_Evet_Hayir;
            if (p_temsilci_ozel_derece_72 != null) p_temsilci_ozel_derece_72.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_72_Derece;
            if (e_temsilci_ozel_metin_72 != null) e_temsilci_ozel_metin_72.Text = _ziyaret.zyrt_Temsilci_Ozel_72_Metin;

            if (sw_temsilci_ozel_var_yok_73 != null) sw_temsilci_ozel_var_yok_73.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_73_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_73 != null) sw_temsilci_ozel_evet_hayir_73.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_73_Evet_Hayir;
            if (p_temsilci_ozel_derece_73 != null) p_temsilci_ozel_derece_73.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_73_Derece;
            if (e_temsilci_ozel_metin_73 != null) e_temsilci_ozel_metin_73.Text = _ziyaret.zyrt_Temsilci_Ozel_73_Metin;

            if (sw_temsilci_ozel_var_yok_74 != null) sw_temsilci_ozel_var_yok_74.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_74_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_74 != null) sw_temsilci_ozel_evet_hayir_74.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_74_Evet_Hayir;
            if (p_temsilci_ozel_derece_74 != null) p_temsilci_ozel_derece_74.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_74_Derece;
            if (e_temsilci_ozel_metin_74 != null) e_temsilci_ozel_metin_74.Text = _ziyaret.zyrt_Temsilci_Ozel_74_Metin;

            if (sw_temsilci_ozel_var_yok_75 != null) sw_temsilci_ozel_var_yok_75.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_75_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_75 != null) sw_temsilci_ozel_evet_hayir_75.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_75_Evet_Hayir;
            if (p_temsilci_ozel_derece_75 != null) p_temsilci_ozel_derece_75.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_75_Derece;
            if (e_temsilci_ozel_metin_75 != null) e_temsilci_ozel_metin_75.Text = _ziyaret.zyrt_Temsilci_Ozel_75_Metin;

            if (sw_temsilci_ozel_var_yok_76 != null) sw_temsilci_ozel_var_yok_76.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_76_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_76 != null) sw_temsilci_ozel_evet_hayir_76.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_76_Evet_Hayir;
            if (p_temsilci_ozel_derece_76 != null) p_temsilci_ozel_derece_76.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_76_Derece;
            if (e_temsilci_ozel_metin_76 != null) e_temsilci_ozel_metin_76.Text = _ziyaret.zyrt_Temsilci_Ozel_76_Metin;

            if (sw_temsilci_ozel_var_yok_77 != null) sw_temsilci_ozel_var_yok_77.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_77_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_77 != null) sw_temsilci_ozel_evet_hayir_77.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_77_Evet_Hayir;
            if (p_temsilci_ozel_derece_77 != null) p_temsilci_ozel_derece_77.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_77_Derece;
            if (e_temsilci_ozel_metin_77 != null) e_temsilci_ozel_metin_77.Text = _ziyaret.zyrt_Temsilci_Ozel_77_Metin;

            if (sw_temsilci_ozel_var_yok_78 != null) sw_temsilci_ozel_var_yok_78.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_78_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_78 != null) sw_temsilci_ozel_evet_hayir_78.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_78_Evet_Hayir;
            if (p_temsilci_ozel_derece_78 != null) p_temsilci_ozel_derece_78.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_78_Derece;
            if (e_temsilci_ozel_metin_78 != null) e_temsilci_ozel_metin_78.Text = _ziyaret.zyrt_Temsilci_Ozel_78_Metin;

            if (sw_temsilci_ozel_var_yok_79 != null) sw_temsilci_ozel_var_yok_79.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_79_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_79 != null) sw_temsilci_ozel_evet_hayir_79.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_79_Evet_Hayir;
            if (p_temsilci_ozel_derece_79 != null) p_temsilci_ozel_derece_79.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_79_Derece;
            if (e_temsilci_ozel_metin_79 != null) e_temsilci_ozel_metin_79.Text = _ziyaret.zyrt_Temsilci_Ozel_79_Metin;

            if (sw_temsilci_ozel_var_yok_80 != null) sw_temsilci_ozel_var_yok_80.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_80_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_80 != null) sw_temsilci_ozel_evet_hayir_80.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_80_Evet_Hayir;
            if (p_temsilci_ozel_derece_80 != null) p_temsilci_ozel_derece_80.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_80_Derece;
            if (e_temsilci_ozel_metin_80 != null) e_temsilci_ozel_metin_80.Text = _ziyaret.zyrt_Temsilci_Ozel_80_Metin;

            if (sw_temsilci_ozel_var_yok_81 != null) sw_temsilci_ozel_var_yok_81.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_81_Var_Yok;
#endif
            if (sw_temsilci_ozel_evet_hayir_81 != null) sw_temsilci_ozel_evet_hayir_81.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_81_Evet_Hayir;
            if (p_temsilci_ozel_derece_81 != null) p_temsilci_ozel_derece_81.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_81_Derece;
            if (e_temsilci_ozel_metin_81 != null) e_temsilci_ozel_metin_81.Text = _ziyaret.zyrt_Temsilci_Ozel_81_Metin;

            if (sw_temsilci_ozel_var_yok_82 != null) sw_temsilci_ozel_var_yok_82.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_82_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_82 != null) sw_temsilci_ozel_evet_hayir_82.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_82_Evet_Hayir;
            if (p_temsilci_ozel_derece_82 != null) p_temsilci_ozel_derece_82.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_82_Derece;
            if (e_temsilci_ozel_metin_82 != null) e_temsilci_ozel_metin_82.Text = _ziyaret.zyrt_Temsilci_Ozel_82_Metin;

            if (sw_temsilci_ozel_var_yok_83 != null) sw_temsilci_ozel_var_yok_83.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_83_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_83 != null) sw_temsilci_ozel_evet_hayir_83.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_83_Evet_Hayir;
            if (p_temsilci_ozel_derece_83 != null) p_temsilci_ozel_derece_83.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_83_Derece;
            if (e_temsilci_ozel_metin_83 != null) e_temsilci_ozel_metin_83.Text = _ziyaret.zyrt_Temsilci_Ozel_83_Metin;

            if (sw_temsilci_ozel_var_yok_84 != null) sw_temsilci_ozel_var_yok_84.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_84_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_84 != null) sw_temsilci_ozel_evet_hayir_84.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_84_Evet_Hayir;
            if (p_temsilci_ozel_derece_84 != null) p_temsilci_ozel_derece_84.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_84_Derece;
            if (e_temsilci_ozel_metin_84 != null) e_temsilci_ozel_metin_84.Text = _ziyaret.zyrt_Temsilci_Ozel_84_Metin;

            if (sw_temsilci_ozel_var_yok_85 != null) sw_temsilci_ozel_var_yok_85.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_85_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_85 != null) sw_temsilci_ozel_evet_hayir_85.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_85_Evet_Hayir;
            if (p_temsilci_ozel_derece_85 != null) p_temsilci_ozel_derece_85.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_85_Derece;
            if (e_temsilci_ozel_metin_85 != null) e_temsilci_ozel_metin_85.Text = _ziyaret.zyrt_Temsilci_Ozel_85_Metin;

            if (sw_temsilci_ozel_var_yok_86 != null) sw_temsilci_ozel_var_yok_86.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_86_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_86 != null) sw_temsilci_ozel_evet_hayir_86.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_86_Evet_Hayir;
            if (p_temsilci_ozel_derece_86 != null) p_temsilci_ozel_derece_86.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_86_Derece;
            if (e_temsilci_ozel_metin_86 != null) e_temsilci_ozel_metin_86.Text = _ziyaret.zyrt_Temsilci_Ozel_86_Metin;

            if (sw_temsilci_ozel_var_yok_87 != null) sw_temsilci_ozel_var_yok_87.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_87_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_87 != null) sw_temsilci_ozel_evet_hayir_87.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_87_Evet_Hayir;
            if (p_temsilci_ozel_derece_87 != null) p_temsilci_ozel_derece_87.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_87_Derece;
            if (e_temsilci_ozel_metin_87 != null) e_temsilci_ozel_metin_87.Text = _ziyaret.zyrt_Temsilci_Ozel_87_Metin;

            if (sw_temsilci_ozel_var_yok_88 != null) sw_temsilci_ozel_var_yok_88.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_88_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_88 != null) sw_temsilci_ozel_evet_hayir_88.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_88_Evet_Hayir;
            if (p_temsilci_ozel_derece_88 != null) p_temsilci_ozel_derece_88.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_88_Derece;
            if (e_temsilci_ozel_metin_88 != null) e_temsilci_ozel_metin_88.Text = _ziyaret.zyrt_Temsilci_Ozel_88_Metin;

            if (sw_temsilci_ozel_var_yok_89 != null) sw_temsilci_ozel_var_yok_89.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_89_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_89 != null) sw_temsilci_ozel_evet_hayir_89.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_89_Evet_Hayir;
            if (p_temsilci_ozel_derece_89 != null) p_temsilci_ozel_derece_89.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_89_Derece;
            if (e_temsilci_ozel_metin_89 != null) e_temsilci_ozel_metin_89.Text = _ziyaret.zyrt_Temsilci_Ozel_89_Metin;

            if (sw_temsilci_ozel_var_yok_90 != null) sw_temsilci_ozel_var_yok_90.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_90_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_90 != null) sw_temsilci_ozel_evet_hayir_90.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_90_Evet_Hayir;
            if (p_temsilci_ozel_derece_90 != null) p_temsilci_ozel_derece_90.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_90_Derece;
            if (e_temsilci_ozel_metin_90 != null) e_temsilci_ozel_metin_90.Text = _ziyaret.zyrt_Temsilci_Ozel_90_Metin;

            if (sw_temsilci_ozel_var_yok_91 != null) sw_temsilci_ozel_var_yok_91.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_91_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_91 != null) sw_temsilci_ozel_evet_hayir_91.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_91_Evet_Hayir;
            if (p_temsilci_ozel_derece_91 != null) p_temsilci_ozel_derece_91.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_91_Derece;
            if (e_temsilci_ozel_metin_91 != null) e_temsilci_ozel_metin_91.Text = _ziyaret.zyrt_Temsilci_Ozel_91_Metin;

            if (sw_temsilci_ozel_var_yok_92 != null) sw_temsilci_ozel_var_yok_92.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_92_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_92 != null) sw_temsilci_ozel_evet_hayir_92.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_92_Evet_Hayir;
            if (p_temsilci_ozel_derece_92 != null) p_temsilci_ozel_derece_92.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_92_Derece;
            if (e_temsilci_ozel_metin_92 != null) e_temsilci_ozel_metin_92.Text = _ziyaret.zyrt_Temsilci_Ozel_92_Metin;

            if (sw_temsilci_ozel_var_yok_93 != null) sw_temsilci_ozel_var_yok_93.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_93_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_93 != null) sw_temsilci_ozel_evet_hayir_93.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_93_Evet_Hayir;
            if (p_temsilci_ozel_derece_93 != null) p_temsilci_ozel_derece_93.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_93_Derece;
            if (e_temsilci_ozel_metin_93 != null) e_temsilci_ozel_metin_93.Text = _ziyaret.zyrt_Temsilci_Ozel_93_Metin;

            if (sw_temsilci_ozel_var_yok_94 != null) sw_temsilci_ozel_var_yok_94.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_94_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_94 != null) sw_temsilci_ozel_evet_hayir_94.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_94_Evet_Hayir;
            if (p_temsilci_ozel_derece_94 != null) p_temsilci_ozel_derece_94.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_94_Derece;
            if (e_temsilci_ozel_metin_94 != null) e_temsilci_ozel_metin_94.Text = _ziyaret.zyrt_Temsilci_Ozel_94_Metin;

            if (sw_temsilci_ozel_var_yok_95 != null) sw_temsilci_ozel_var_yok_95.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_95_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_95 != null) sw_temsilci_ozel_evet_hayir_95.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_95_Evet_Hayir;
            if (p_temsilci_ozel_derece_95 != null) p_temsilci_ozel_derece_95.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_95_Derece;
            if (e_temsilci_ozel_metin_95 != null) e_temsilci_ozel_metin_95.Text = _ziyaret.zyrt_Temsilci_Ozel_95_Metin;

            if (sw_temsilci_ozel_var_yok_96 != null) sw_temsilci_ozel_var_yok_96.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_96_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_96 != null) sw_temsilci_ozel_evet_hayir_96.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_96_Evet_Hayir;
            if (p_temsilci_ozel_derece_96 != null) p_temsilci_ozel_derece_96.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_96_Derece;
            if (e_temsilci_ozel_metin_96 != null) e_temsilci_ozel_metin_96.Text = _ziyaret.zyrt_Temsilci_Ozel_96_Metin;

            if (sw_temsilci_ozel_var_yok_97 != null) sw_temsilci_ozel_var_yok_97.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_97_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_97 != null) sw_temsilci_ozel_evet_hayir_97.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_97_Evet_Hayir;
            if (p_temsilci_ozel_derece_97 != null) p_temsilci_ozel_derece_97.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_97_Derece;
            if (e_temsilci_ozel_metin_97 != null) e_temsilci_ozel_metin_97.Text = _ziyaret.zyrt_Temsilci_Ozel_97_Metin;

            if (sw_temsilci_ozel_var_yok_98 != null) sw_temsilci_ozel_var_yok_98.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_98_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_98 != null) sw_temsilci_ozel_evet_hayir_98.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_98_Evet_Hayir;
            if (p_temsilci_ozel_derece_98 != null) p_temsilci_ozel_derece_98.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_98_Derece;
            if (e_temsilci_ozel_metin_98 != null) e_temsilci_ozel_metin_98.Text = _ziyaret.zyrt_Temsilci_Ozel_98_Metin;

            if (sw_temsilci_ozel_var_yok_99 != null) sw_temsilci_ozel_var_yok_99.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_99_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_99 != null) sw_temsilci_ozel_evet_hayir_99.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_99_Evet_Hayir;
            if (p_temsilci_ozel_derece_99 != null) p_temsilci_ozel_derece_99.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_99_Derece;
            if (e_temsilci_ozel_metin_99 != null) e_temsilci_ozel_metin_99.Text = _ziyaret.zyrt_Temsilci_Ozel_99_Metin;

            if (sw_temsilci_ozel_var_yok_100 != null) sw_temsilci_ozel_var_yok_100.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_100_Var_Yok;
            if (sw_temsilci_ozel_evet_hayir_100 != null) sw_temsilci_ozel_evet_hayir_100.IsToggled = _ziyaret.zyrt_Temsilci_Ozel_100_Evet_Hayir;
            if (p_temsilci_ozel_derece_100 != null) p_temsilci_ozel_derece_100.SelectedIndex = (int)_ziyaret.zyrt_Temsilci_Ozel_100_Derece;
            if (e_temsilci_ozel_metin_100 != null) e_temsilci_ozel_metin_100.Text = _ziyaret.zyrt_Temsilci_Ozel_100_Metin;

#if ZIYARETIBITIRVIEW_ESKI // the photo: the view shows no i_fotograf (ZiyaretiBitir holds it)
            // The photo is loaded only when the byte array is non-empty. An empty array leaves the
            // image that was set on an earlier call.
            if (_ziyaret.zyrt_Fotograf.Length > 0)
            {
                var fotograf = _ziyaret.zyrt_Fotograf;
                // The factory opens a new stream over the captured bytes each time it is invoked.
                i_fotograf.Source = ImageSource.FromStream(() => new MemoryStream(fotograf));
            }
#endif
        }
    }
}
