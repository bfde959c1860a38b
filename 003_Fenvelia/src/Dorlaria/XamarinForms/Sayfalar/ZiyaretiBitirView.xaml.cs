using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Acr.UserDialogs;
using Plugin.Media;
using Newtonsoft.Json;
using System.Net.Http;
using System;
using System.IO;
using System.Threading.Tasks;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Plugin.Geolocator.Abstractions;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class ZiyaretiBitirView : ContentView
    {
        public Fenvelia.Mikro.Temsilciler.Ziyaret _ziyaret;
        /// <summary>
        /// Copied once when the view is created, so later changes to AnaSayfa._evrakici do not
        /// reach this view.
        /// </summary>
        bool _evrakici = AnaSayfa._evrakici;
        public ZiyaretiBitirView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The view over the visit record that ZiyaretiBitirPage shows: the record is the page's own, so what the
        /// controls write into it the page keeps. evrakici true leaves the header (customer, date, address) alone.
        /// </summary>
        public ZiyaretiBitirView(ref Fenvelia.Mikro.Temsilciler.Ziyaret ziyaret, bool evrakici)
        {
            InitializeComponent();
            _ziyaret = ziyaret;
            _evrakici = evrakici;
        }

        /// <summary>
        /// Pushes the current _ziyaret into every control on the view. The header block runs only
        /// when _evrakici is false; the position, distance, outcome and custom-answer sections run
        /// on every call.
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

            // The custom answers repeat in numbered groups (those the view shows). Each group sets four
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
        }
    }
}
