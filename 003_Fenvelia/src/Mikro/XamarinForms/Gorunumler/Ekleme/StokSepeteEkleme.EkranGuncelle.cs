using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Plugin.SimpleAudioPlayer;
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
#if STOKSEPETEEKLEME_ESKI // repeats the attribute of StokSepeteEkleme.Odak (one per class)
    [XamlCompilation(XamlCompilationOptions.Compile)]
#endif
    public partial class StokSepeteEkleme : PopupGorunumBase
    {
        /// <summary>
        /// Refreshes the whole add-to-order popup from the user parameters and the current stock
        /// item. It also writes the six discount values back into
        /// _stok.ekleme_bilgileri.BirimFiyat, so it must run before anything that reads those
        /// values, including the profitability call at the end. Most visibility settings use the
        /// same three-way rule: 0 hides the control, 1 shows it, and 2 follows _gizligoster. Any
        /// other value leaves the control as it already was.
        /// </summary>
        public void EkranGuncelle()
        {
            //İADELİ SATIŞ
            if (_evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SATIS
                && AppBase.KullaniciParametreleri._GetParametre("IadeliSatisAktif")._GetBoolean)
            {
                s_iade.IsVisible = true;
            }
            else
            {
                s_iade.IsVisible = false;
            }

            // Price-source row, following the common 0/1/2 rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeFiyatKaynagiGoster")._GetInt)
            {
                case 0:
                    s_fiyat_kaynagi.IsVisible = false;
                    break;
                case 1:
                    s_fiyat_kaynagi.IsVisible = true;
                    break;
                case 2:
                    s_fiyat_kaynagi.IsVisible = _gizligoster;
                    break;
            }

            // Last sale price to this account, following the 0/1/2 rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeCariyeSonSatisFiyatiGoster")._GetInt)
            {
                case 0:
                    s_cariyesonsatisfiyati.IsVisible = false;
                    break;
                case 1:
                    s_cariyesonsatisfiyati.IsVisible = true;
                    break;
                case 2:
                    s_cariyesonsatisfiyati.IsVisible = _gizligoster;
                    break;
            }

            // Last purchase price from this account, following the 0/1/2 rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeCaridenSonAlisFiyatiGoster")._GetInt)
            {
                case 0:
                    s_caridensonalisfiyati.IsVisible = false;
                    break;
                case 1:
                    s_caridensonalisfiyati.IsVisible = true;
                    break;
                case 2:
                    s_caridensonalisfiyati.IsVisible = _gizligoster;
                    break;
            }

            // Last sale price across all accounts, following the 0/1/2 rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeGenelSonSatisFiyatiGoster")._GetInt)
            {
                case 0:
                    s_genelsonsatisfiyati.IsVisible = false;
                    break;
                case 1:
                    s_genelsonsatisfiyati.IsVisible = true;
                    break;
                case 2:
                    s_genelsonsatisfiyati.IsVisible = _gizligoster;
                    break;
            }

            // Last purchase price across all accounts, following the 0/1/2 rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeGenelSonAlisFiyatiGoster")._GetInt)
            {
                case 0:
                    s_genelsonalisfiyati.IsVisible = false;
                    break;
                case 1:
                    s_genelsonalisfiyati.IsVisible = true;
                    break;
                case 2:
                    s_genelsonalisfiyati.IsVisible = _gizligoster;
                    break;
            }

            // Gross unit price label, following the 0/1/2 rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeFiyatBrutGoster")._GetInt)
            {
                case 0:
                    l_fiyat_brut.IsVisible = false;
                    break;
                case 1:
                    l_fiyat_brut.IsVisible = true;
                    break;
                case 2:
                    l_fiyat_brut.IsVisible = _gizligoster;
                    break;
            }

            // Net unit price label, following the 0/1/2 rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeFiyatNetGoster")._GetInt)
            {
                case 0:
                    l_fiyat_net.IsVisible = false;
                    break;
                case 1:
                    l_fiyat_net.IsVisible = true;
                    break;
                case 2:
                    l_fiyat_net.IsVisible = _gizligoster;
                    break;
            }

            // Discount summary label, following the 0/1/2 rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoBilgisiGoster")._GetInt)
            {
                case 0:
                    l_iskonto.IsVisible = false;
                    break;
                case 1:
                    l_iskonto.IsVisible = true;
                    break;
                case 2:
                    l_iskonto.IsVisible = _gizligoster;
                    break;
            }

            // This switch controls whether the unit price can be edited. It enables or disables
            // the price entry, the price-unit picker and the minus and plus buttons together, so
            // they always share one state.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeGoster")._GetInt)
            {
                case 0:
                    e_birim_fiyat.IsEnabled = false;
                    p_fiyat_birim.IsEnabled = false;
                    i_birim_fiyat_eksi.IsEnabled = false;
                    i_birim_fiyat_arti.IsEnabled = false;
                    break;
                case 1:
                    e_birim_fiyat.IsEnabled = true;
                    p_fiyat_birim.IsEnabled = true;
                    i_birim_fiyat_eksi.IsEnabled = true;
                    i_birim_fiyat_arti.IsEnabled = true;
                    break;
                case 2:
                    e_birim_fiyat.IsEnabled = _gizligoster;
                    p_fiyat_birim.IsEnabled = _gizligoster;
                    i_birim_fiyat_eksi.IsEnabled = _gizligoster;
                    i_birim_fiyat_arti.IsEnabled = _gizligoster;
                    break;
            }
            // This comes after the switch on purpose. For items marked as payable in instalments
            // at the till, it can re-enable price editing even when the switch above disabled it.
            // It also enables the unit picker p_birim, which the switch never touches. Moving this
            // block above the switch would let the switch undo it.
            if (AppBase.KullaniciParametreleri._GetParametre("KasadaTaksitlenebilirBirimFiyatDegistirebilir")._GetBoolean && _stok.sto_KasadaTaksitlenebilir_fl)
            {
                p_birim.IsEnabled = true;
                e_birim_fiyat.IsEnabled = true;
                p_fiyat_birim.IsEnabled = true;
                i_birim_fiyat_eksi.IsEnabled = true;
                i_birim_fiyat_arti.IsEnabled = true;

            }


            // Discount rows 1 to 6 each have their own 0/1/2 setting. The group block further down
            // can still hide them afterwards.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto1DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto1.IsVisible = false;
                    break;
                case 1:
                    s_iskonto1.IsVisible = true;
                    break;
                case 2:
                    s_iskonto1.IsVisible = _gizligoster;
                    break;
            }

            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto2DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto2.IsVisible = false;
                    break;
                case 1:
                    s_iskonto2.IsVisible = true;
                    break;
                case 2:
                    s_iskonto2.IsVisible = _gizligoster;
                    break;
            }

            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto3DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto3.IsVisible = false;
                    break;
                case 1:
                    s_iskonto3.IsVisible = true;
                    break;
                case 2:
                    s_iskonto3.IsVisible = _gizligoster;
                    break;
            }

            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto4DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto4.IsVisible = false;
                    break;
                case 1:
                    s_iskonto4.IsVisible = true;
                    break;
                case 2:
                    s_iskonto4.IsVisible = _gizligoster;
                    break;
            }

            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto5DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto5.IsVisible = false;
                    break;
                case 1:
                    s_iskonto5.IsVisible = true;
                    break;
                case 2:
                    s_iskonto5.IsVisible = _gizligoster;
                    break;
            }

            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskonto6DegistirmeGoster")._GetInt)
            {
                case 0:
                    s_iskonto6.IsVisible = false;
                    break;
                case 1:
                    s_iskonto6.IsVisible = true;
                    break;
                case 2:
                    s_iskonto6.IsVisible = _gizligoster;
                    break;
            }


            // The discount block is set when the item's main group, sub group, manufacturer, shelf
            // or brand code appears in the matching comma-separated parameter. One match in any of
            // the lists is enough. An empty parameter skips its list. Codes are compared exactly
            // as Split returns them, so a list written as "A, B" yields the entry " B" with its
            // leading space.
            bool sorgula = false;
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoYapilamayanAnaGrupKodlari")._GetString != "")
            {
                string[] anagruplar = AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoYapilamayanAnaGrupKodlari")._GetString.Split(',');
                foreach (string s in anagruplar)
                {
                    if (s == _stok.sto_anagrup_kod)
                    {
                        sorgula = true; break;
                    }
                }
            }
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoYapilamayanAltGrupKodlari")._GetString != "")
            {
                string[] altgruplar = AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoYapilamayanAltGrupKodlari")._GetString.Split(',');
                foreach (string s in altgruplar)
                {
                    if (s == _stok.sto_altgrup_kod)
                    {
                        sorgula = true;
                        break;
                    }
                }
            }
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoYapilamayanUreticiKodlari")._GetString != "")
            {
                string[] ureticiler = AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoYapilamayanUreticiKodlari")._GetString.Split(',');
                foreach (string s in ureticiler)
                {
                    if (s == _stok.sto_uretici_kodu)
                    {
                        sorgula = true;
                        break;
                    }
                }
            }
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoYapilamayanReyonKodlari")._GetString != "")
            {
                string[] reyonlar = AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoYapilamayanReyonKodlari")._GetString.Split(',');
                foreach (string s in reyonlar)
                {
                    if (s == _stok.sto_reyon_kodu)
                    {
                        sorgula = true;
                        break;
                    }
                }
            }
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoYapilamayanMarkaKodlari")._GetString != "")
            {
                string[] markalar = AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoYapilamayanMarkaKodlari")._GetString.Split(',');
                foreach (string s in markalar)
                {
                    if (s == _stok.sto_marka_kodu)
                    {
                        sorgula = true;
                        break;
                    }
                }
            }
            // This block must stay after the per-row discount switches, so a blocked item loses
            // every discount row whatever those settings said. It only ever hides rows; it never
            // shows one.
            if (sorgula)
            {
                s_iskonto1.IsVisible = false;
                s_iskonto2.IsVisible = false;
                s_iskonto3.IsVisible = false;
                s_iskonto4.IsVisible = false;
                s_iskonto5.IsVisible = false;
                s_iskonto6.IsVisible = false;

                // Optionally the whole price row is hidden as well, so a blocked item cannot be
                // discounted by lowering its price by hand.
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeIskontoYapilamayincaBirimFiyatdaDegismesin")._GetBoolean)
                {
                    s_fiyat.IsVisible = false;
                }
            }

            // Note row, following the 0/1/2 rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeAciklamaGoster")._GetInt)
            {
                case 0:
                    s_aciklama.IsVisible = false;
                    break;
                case 1:
                    s_aciklama.IsVisible = true;
                    break;
                case 2:
                    s_aciklama.IsVisible = _gizligoster;
                    break;
            }

            // Quantity entry, following the 0/1/2 rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeMiktarGirisiGosterilsin")._GetInt)
            {
                case 0:
                    s_miktargirisi.IsVisible = false;
                    break;
                case 1:
                    s_miktargirisi.IsVisible = true;
                    break;
                case 2:
                    s_miktargirisi.IsVisible = _gizligoster;
                    break;
            }
           
            // Independent quantity entry, following the 0/1/2 rule.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBagimsizMiktarGirisiGosterilsin")._GetInt)
            {
                case 0:
                    s_bagimsizmiktargirisi.IsVisible = false;
                    break;
                case 1:
                    s_bagimsizmiktargirisi.IsVisible = true;
                    break;
                case 2:
                    s_bagimsizmiktargirisi.IsVisible = _gizligoster;
                    break;
            }

            // Each discount entry is turned into a per-base-unit value and stored in the model. An
            // empty entry stores 0, which the summary below treats as no discount.
            if (e_iskonto1_miktar.Text != "")
            {
                // The dot is replaced with a comma before parsing, so a typed "12.5" is read the
                // same way as "12,5".
                Double.TryParse(e_iskonto1_miktar.Text.Replace(".", ","), NumberStyles.Float, CultureInfo.CreateSpecificCulture("tr-TR"), out double iskonto);
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = iskonto;
                // Mode 2 is read from the picker here and spreads a line total over the quantity.
                // For example, 30 entered on a quantity of 3 is stored as 10 per unit.
                if (p_iskonto1_uygulama_sekli.SelectedIndex == 2) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = iskonto / _stok.ekleme_bilgileri.Miktar;
                // Modes 4 and 5 divide by the negated coefficient of unit 2 or unit 3. With a
                // coefficient of -12, meaning 1 unit2 = 12 base units, an entry of 24 per unit2 is
                // stored as 2 per base unit.
                if (p_iskonto1_uygulama_sekli.SelectedIndex == 4) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim2_katsayi * -1);
                if (p_iskonto1_uygulama_sekli.SelectedIndex == 5) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim3_katsayi * -1);
            }
            else _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = 0;


            // Same conversion as discount 1, using the second picker and entry.
            if (e_iskonto2_miktar.Text != "")
            {
                Double.TryParse(e_iskonto2_miktar.Text.Replace(".", ","), NumberStyles.Float, CultureInfo.CreateSpecificCulture("tr-TR"), out double iskonto);
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = iskonto;
                if (p_iskonto2_uygulama_sekli.SelectedIndex == 2) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = iskonto / _stok.ekleme_bilgileri.Miktar;
                if (p_iskonto2_uygulama_sekli.SelectedIndex == 4) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim2_katsayi * -1);
                if (p_iskonto2_uygulama_sekli.SelectedIndex == 5) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim3_katsayi * -1);
            }
            else _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = 0;

            // Same conversion as discount 1, using the third picker and entry.
            if (e_iskonto3_miktar.Text != "")
            {
                Double.TryParse(e_iskonto3_miktar.Text.Replace(".", ","), NumberStyles.Float, CultureInfo.CreateSpecificCulture("tr-TR"), out double iskonto);
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = iskonto;
                if (p_iskonto3_uygulama_sekli.SelectedIndex == 2) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = iskonto / _stok.ekleme_bilgileri.Miktar;
                if (p_iskonto3_uygulama_sekli.SelectedIndex == 4) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim2_katsayi * -1);
                if (p_iskonto3_uygulama_sekli.SelectedIndex == 5) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim3_katsayi * -1);
            }
            else _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = 0;

            // Same conversion as discount 1, using the fourth picker and entry.
            if (e_iskonto4_miktar.Text != "")
            {
                Double.TryParse(e_iskonto4_miktar.Text.Replace(".", ","), NumberStyles.Float, CultureInfo.CreateSpecificCulture("tr-TR"), out double iskonto);
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = iskonto;
                if (p_iskonto4_uygulama_sekli.SelectedIndex == 2) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = iskonto / _stok.ekleme_bilgileri.Miktar;
                if (p_iskonto4_uygulama_sekli.SelectedIndex == 4) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim2_katsayi * -1);
                if (p_iskonto4_uygulama_sekli.SelectedIndex == 5) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim3_katsayi * -1);
            }
            else _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = 0;

            // Same conversion as discount 1, using the fifth picker and entry.
            if (e_iskonto5_miktar.Text != "")
            {
                Double.TryParse(e_iskonto5_miktar.Text.Replace(".", ","), NumberStyles.Float, CultureInfo.CreateSpecificCulture("tr-TR"), out double iskonto);
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = iskonto;
                if (p_iskonto5_uygulama_sekli.SelectedIndex == 2) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = iskonto / _stok.ekleme_bilgileri.Miktar;
                if (p_iskonto5_uygulama_sekli.SelectedIndex == 4) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim2_katsayi * -1);
                if (p_iskonto5_uygulama_sekli.SelectedIndex == 5) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim3_katsayi * -1);
            }
            else _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = 0;

            // Same conversion as discount 1, using the sixth picker and entry.
            if (e_iskonto6_miktar.Text != "")
            {
                Double.TryParse(e_iskonto6_miktar.Text.Replace(".", ","), NumberStyles.Float, CultureInfo.CreateSpecificCulture("tr-TR"), out double iskonto);
                _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = iskonto;
                if (p_iskonto6_uygulama_sekli.SelectedIndex == 2) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = iskonto / _stok.ekleme_bilgileri.Miktar;
                if (p_iskonto6_uygulama_sekli.SelectedIndex == 4) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim2_katsayi * -1);
                if (p_iskonto6_uygulama_sekli.SelectedIndex == 5) _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = iskonto / (_stok.sto_birim3_katsayi * -1);
            }
            else _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = 0;

            // The title is the item code in brackets followed by the item name.
            l_stok_ismi.Text = "(" + _stok.sto_kod + ") " + _stok.sto_isim;

            // The first decision on the second-unit label. The switch below can override it, and
            // the unit-2 block after that hides the label again when no second unit exists. Keep
            // these three steps in this order.
            if (_stok.sto_birim2_ad == "")
            {
                l_miktarikincibirim.IsVisible = false;
            }
            else
            {
                l_miktarikincibirim.IsVisible = true;
            }

            // One setting drives both the base-quantity label and the second-unit label.
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeMiktarBilgisiGosterilsin")._GetInt)
            {
                case 0:
                    l_miktar.IsVisible = false;
                    l_miktarikincibirim.IsVisible = false;
                    break;
                case 1:
                    l_miktar.IsVisible = true;
                    l_miktarikincibirim.IsVisible = true;
                    break;
                case 2:
                    l_miktar.IsVisible = _gizligoster;
                    l_miktarikincibirim.IsVisible = _gizligoster;
                    break;
            }

            // Base quantity rounded to 2 decimals, followed by the name of unit 1.
            l_miktar.Text = Math.Round(_stok.ekleme_bilgileri.Miktar, 2).ToString() + " " + _stok.sto_birim1_ad;

            
            // The sign of the coefficient gives the direction of the conversion. A positive k
            // means 1 base unit = k of unit2, so the quantity is multiplied: 2 × 6 = 12. Otherwise
            // 1 unit2 = |k| base units, so the quantity is divided: 24 / |-12| = 2. The bracketed
            // text spells out the relation in that same direction.
            if (_stok.sto_birim2_ad != "")
            {
                double miktar2;
                string birim2ad = _stok.sto_birim2_ad;
                double katsayi2 = _stok.sto_birim2_katsayi;
                string katsayi2metin = "";
                if (katsayi2 > 0)
                {
                    miktar2 = _stok.ekleme_bilgileri.Miktar * Math.Abs(katsayi2);
                    katsayi2metin = " (1 " + _stok.sto_birim1_ad + " = " + Math.Round(Math.Abs(katsayi2), 2).ToString() + " " + birim2ad+ ")";
                }
                else
                {
                    miktar2 = _stok.ekleme_bilgileri.Miktar / Math.Abs(katsayi2);
                    katsayi2metin = " (1 " + birim2ad + " = " + Math.Round(Math.Abs(katsayi2), 2).ToString() + " " + _stok.sto_birim1_ad + ")";
                }
                l_miktarikincibirim.Text = Math.Round(miktar2, 2).ToString() + " " + birim2ad + " " + katsayi2metin;
            }
            else
            {
                l_miktarikincibirim.IsVisible = false;
            }

            // Unit 3 follows the same sign rule as unit 2.
            if (_stok.sto_birim3_ad != "")
            {
                double miktar3;
                string birim3ad = _stok.sto_birim3_ad;
                double katsayi3 = _stok.sto_birim3_katsayi;
                string katsayi3metin = "";
                if (katsayi3 > 0)
                {
                    miktar3 = _stok.ekleme_bilgileri.Miktar * Math.Abs(katsayi3);
                    katsayi3metin = " (1 " + _stok.sto_birim1_ad + " = " + Math.Round(Math.Abs(katsayi3), 2).ToString() + " " + birim3ad + ")";
                }
                else
                {
                    miktar3 = _stok.ekleme_bilgileri.Miktar / Math.Abs(katsayi3);
                    katsayi3metin = " (1 " + birim3ad + " = " + Math.Round(Math.Abs(katsayi3), 2).ToString() + " " + _stok.sto_birim1_ad + ")";
                }
                // This block only sets the text; the label is hidden in the else branch when there
                // is no unit 3.
                l_miktarucuncubirim.Text = Math.Round(miktar3, 2).ToString() + " " + birim3ad + " " + katsayi3metin;
            }
            else
            {
                l_miktarucuncubirim.IsVisible = false;
            }


            // Unit 4 follows the same sign rule as unit 2.
            if (_stok.sto_birim4_ad != "")
            {
                double miktar4;
                string birim4ad = _stok.sto_birim4_ad;
                double katsayi4 = _stok.sto_birim4_katsayi;
                string katsayi4metin = "";
                if (katsayi4 > 0)
                {
                    miktar4 = _stok.ekleme_bilgileri.Miktar * Math.Abs(katsayi4);
                    katsayi4metin = " (1 " + _stok.sto_birim1_ad + " = " + Math.Round(Math.Abs(katsayi4), 2).ToString() + " " + birim4ad + ")";
                }
                else
                {
                    miktar4 = _stok.ekleme_bilgileri.Miktar / Math.Abs(katsayi4);
                    katsayi4metin = " (1 " + birim4ad + " = " + Math.Round(Math.Abs(katsayi4), 2).ToString() + " " + _stok.sto_birim1_ad + ")";
                }
                l_miktardorduncubirim.Text = Math.Round(miktar4, 2).ToString() + " " + birim4ad + " " + katsayi4metin;
            }
            else
            {
                l_miktardorduncubirim.IsVisible = false;
            }

            // When prices are entered including VAT, the unit VAT is added to the displayed gross
            // price and the label says VAT included. For example, 100 + 20 VAT shows 120.
            // Otherwise the label shows the price without VAT followed by "+ VAT".
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeKdvDahil")._GetBoolean)
            {
                double fiyat_brut = _stok.ekleme_bilgileri.BirimFiyat.FiyatBrut;
                fiyat_brut = fiyat_brut + _stok.KdvTutariBirimBrut();
                // Gross price uses KurusHaneSayisi decimals and Turkish number formatting,
                // followed by the currency symbol of the price's own currency.
                l_fiyat_brut.Text = fiyat_brut.ToString("N" + this.KurusHaneSayisi, CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeKdvBilgisiGosterilsin")._GetBoolean)
                {
                    // The tax short name is looked up through vergi_pntr in the tax definitions.
                    l_fiyat_brut.Text += " (" + AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].KisaAdi + " " + AppResource.genel_kdv_dahil + ")";
                }
                l_fiyat_brut.Text += " " + AppResource.genel_brut;

            }
            else
            {
                l_fiyat_brut.Text = _stok.ekleme_bilgileri.BirimFiyat.FiyatBrut.ToString("N" + this.KurusHaneSayisi, CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeKdvBilgisiGosterilsin")._GetBoolean)
                {
                    l_fiyat_brut.Text += " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].KisaAdi + ")";
                }
                l_fiyat_brut.Text += " " + AppResource.genel_brut;

            }

            // Net price after expenses, with the same VAT-included or VAT-excluded display rule as
            // the gross price.
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeKdvDahil")._GetBoolean)
            {
                double fiyat_net = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli;
                fiyat_net = fiyat_net + _stok.KdvTutariBirimNet();
                // In the VAT-included case the "N" format is used without KurusHaneSayisi, so this
                // text uses the culture's default number of decimals.
                l_fiyat_net.Text = fiyat_net.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeKdvBilgisiGosterilsin")._GetBoolean)
                {
                    l_fiyat_net.Text += " (" + AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].KisaAdi + " " + AppResource.genel_kdv_dahil + ")";
                }
                l_fiyat_net.Text += " " + AppResource.genel_net;
            }
            else
            {
                l_fiyat_net.Text = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli.ToString("N" + this.KurusHaneSayisi, CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeKdvBilgisiGosterilsin")._GetBoolean)
                {
                    l_fiyat_net.Text += " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].KisaAdi + ")";
                }
                l_fiyat_net.Text += " " + AppResource.genel_net;
            }

            // The line total is the net unit price times the quantity. For example, 12,50 × 4 =
            // 50,00. In the VAT-included case, the VAT on the whole line is added.
            if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeBirimFiyatDegistirmeKdvDahil")._GetBoolean)
            {
                double fiyat_toplam = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * _stok.ekleme_bilgileri.Miktar;
                fiyat_toplam = fiyat_toplam + _stok.KdvTutariToplamNet();
                l_fiyat_toplam.Text = fiyat_toplam.ToString("N" + this.KurusHaneSayisi, CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeKdvBilgisiGosterilsin")._GetBoolean)
                {
                    l_fiyat_toplam.Text += " (" + AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].KisaAdi + " " + AppResource.genel_kdv_dahil + ")";
                }
                l_fiyat_toplam.Text += " " + AppResource.genel_toplam;

            }
            else
            {
                double fiyat_toplam = _stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * _stok.ekleme_bilgileri.Miktar;
                l_fiyat_toplam.Text = fiyat_toplam.ToString("N" + this.KurusHaneSayisi, CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;
                if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeKdvBilgisiGosterilsin")._GetBoolean)
                {
                    l_fiyat_toplam.Text += " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[_stok.ekleme_bilgileri.vergi_pntr].KisaAdi + ")";
                }
                l_fiyat_toplam.Text += " " + AppResource.genel_toplam;
            }
            // Builds a summary such as "(%10 + 5,00 TL) ..." from the non-zero discounts, in order
            // from 1 to 6. The iskonto_eklenmis flag puts " + " only between entries, never in
            // front of the first one.
            string iskonto_metin = "(";
            bool iskonto_eklenmis = false;
            if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar != 0)
            {
                iskonto_eklenmis = true;
                // These labels use the model's Iskonto_N_UygulamaSekli, not the picker index used
                // above. Modes 0 and 1 are shown as a percentage. Every other mode is shown as an
                // amount in the price's currency.
                if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli == 0 || _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli == 1)
                {
                    iskonto_metin += "%" + _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar.ToString();
                }
                else
                {
                    iskonto_metin += _stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;
                }

            }
            // Discount 2 is added to the summary the same way as discount 1.
            if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar != 0)
            {
                if (iskonto_eklenmis)
                {
                    iskonto_metin += " + ";
                }
                iskonto_eklenmis = true;
                if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli == 0 || _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli == 1)
                {
                    iskonto_metin += "%" + _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar.ToString();
                }
                else
                {
                    iskonto_metin += _stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;

                }
            }
            // Discount 3 is added to the summary the same way as discount 1.
            if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar != 0)
            {
                if (iskonto_eklenmis)
                {
                    iskonto_metin += " + ";
                }
                iskonto_eklenmis = true;
                if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli == 0 || _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli == 1)
                {
                    iskonto_metin += "%" + _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar.ToString();
                }
                else
                {
                    iskonto_metin += _stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;
                }
            }
            // Discount 4 is added to the summary the same way as discount 1.
            if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar != 0)
            {
                if (iskonto_eklenmis)
                {
                    iskonto_metin += " + ";
                }
                iskonto_eklenmis = true;
                if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli == 0 || _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli == 1)
                {
                    iskonto_metin += "%" + _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar.ToString();
                }
                else
                {
                    iskonto_metin += _stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;

                }
            }
            // Discount 5 is added to the summary the same way as discount 1.
            if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar != 0)
            {
                if (iskonto_eklenmis)
                {
                    iskonto_metin += " + ";
                }
                iskonto_eklenmis = true;
                if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli == 0 || _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli == 1)
                {
                    iskonto_metin += "%" + _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar.ToString();
                }
                else
                {
                    iskonto_metin += _stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;

                }
            }
            // Discount 6 is added to the summary the same way as discount 1.
            if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar != 0)
            {
                if (iskonto_eklenmis)
                {
                    iskonto_metin += " + ";
                }
                iskonto_eklenmis = true;
                if (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli == 0 || _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli == 1)
                {
                    iskonto_metin += "%" + _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar.ToString();
                }
                else
                {
                    iskonto_metin += _stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_stok.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol;

                }
            }
            iskonto_metin += ") " + AppResource.stok_iskonto_uygulanacak;
            // If every discount is 0, the bracketed text is thrown away and replaced with the "no
            // discount defined" message.
            if (!iskonto_eklenmis)
            {
                iskonto_metin = AppResource.stok_tanimli_iskonto_yok;
            }
            l_iskonto.Text = iskonto_metin;


            // The VAT-split button for each discount is shown only for amount modes 2 to 5 and
            // hidden for percentage modes 0 and 1. A mode outside 0 to 5 leaves the button as it
            // was.
            switch (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli)
            {
                case 0:
                    b_iskonto1_kdv_ayir.IsVisible = false;
                    break;
                case 1:
                    b_iskonto1_kdv_ayir.IsVisible = false;
                    break;
                case 2:
                    b_iskonto1_kdv_ayir.IsVisible = true;
                    break;
                case 3:
                    b_iskonto1_kdv_ayir.IsVisible = true;
                    break;
                case 4:
                    b_iskonto1_kdv_ayir.IsVisible = true;
                    break;
                case 5:
                    b_iskonto1_kdv_ayir.IsVisible = true;
                    break;

            }

            // VAT-split button for discount 2, with the same rule.
            switch (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli)
            {
                case 0:
                    b_iskonto2_kdv_ayir.IsVisible = false;
                    break;
                case 1:
                    b_iskonto2_kdv_ayir.IsVisible = false;
                    break;
                case 2:
                    b_iskonto2_kdv_ayir.IsVisible = true;
                    break;
                case 3:
                    b_iskonto2_kdv_ayir.IsVisible = true;
                    break;
                case 4:
                    b_iskonto2_kdv_ayir.IsVisible = true;
                    break;
                case 5:
                    b_iskonto2_kdv_ayir.IsVisible = true;
                    break;

            }

            // VAT-split button for discount 3, with the same rule.
            switch (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli)
            {
                case 0:
                    b_iskonto3_kdv_ayir.IsVisible = false;
                    break;
                case 1:
                    b_iskonto3_kdv_ayir.IsVisible = false;
                    break;
                case 2:
                    b_iskonto3_kdv_ayir.IsVisible = true;
                    break;
                case 3:
                    b_iskonto3_kdv_ayir.IsVisible = true;
                    break;
                case 4:
                    b_iskonto3_kdv_ayir.IsVisible = true;
                    break;
                case 5:
                    b_iskonto3_kdv_ayir.IsVisible = true;
                    break;

            }

            // VAT-split button for discount 4, with the same rule.
            switch (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli)
            {
                case 0:
                    b_iskonto4_kdv_ayir.IsVisible = false;
                    break;
                case 1:
                    b_iskonto4_kdv_ayir.IsVisible = false;
                    break;
                case 2:
                    b_iskonto4_kdv_ayir.IsVisible = true;
                    break;
                case 3:
                    b_iskonto4_kdv_ayir.IsVisible = true;
                    break;
                case 4:
                    b_iskonto4_kdv_ayir.IsVisible = true;
                    break;
                case 5:
                    b_iskonto4_kdv_ayir.IsVisible = true;
                    break;

            }

            // VAT-split button for discount 5, with the same rule.
            switch (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli)
            {
                case 0:
                    b_iskonto5_kdv_ayir.IsVisible = false;
                    break;
                case 1:
                    b_iskonto5_kdv_ayir.IsVisible = false;
                    break;
                case 2:
                    b_iskonto5_kdv_ayir.IsVisible = true;
                    break;
                case 3:
                    b_iskonto5_kdv_ayir.IsVisible = true;
                    break;
                case 4:
                    b_iskonto5_kdv_ayir.IsVisible = true;
                    break;
                case 5:
                    b_iskonto5_kdv_ayir.IsVisible = true;
                    break;

            }

            // VAT-split button for discount 6, with the same rule.
            switch (_stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli)
            {
                case 0:
                    b_iskonto6_kdv_ayir.IsVisible = false;
                    break;
                case 1:
                    b_iskonto6_kdv_ayir.IsVisible = false;
                    break;
                case 2:
                    b_iskonto6_kdv_ayir.IsVisible = true;
                    break;
                case 3:
                    b_iskonto6_kdv_ayir.IsVisible = true;
                    break;
                case 4:
                    b_iskonto6_kdv_ayir.IsVisible = true;
                    break;
                case 5:
                    b_iskonto6_kdv_ayir.IsVisible = true;
                    break;

            }

            // Runs last, so the profitability figure uses the discount values just stored in the
            // model.
            KarlilikYuzdesiHesapla();
        }
    }
}
