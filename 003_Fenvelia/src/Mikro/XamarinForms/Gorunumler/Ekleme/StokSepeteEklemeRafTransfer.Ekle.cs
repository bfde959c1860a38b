using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.Stoklar;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
#if STOKSEPETEEKLEMERAFTRANSFER_ESKI // repeats the attribute of StokSepeteEklemeRafTransfer.cs
    [XamlCompilation(XamlCompilationOptions.Compile)]
#endif
    public partial class StokSepeteEklemeRafTransfer : Gorunumler.Parcalar.PopupGorunumBase
    {
        /// <summary>
        /// Applies the per-user settings that show or hide the note and quantity areas, and
        /// refreshes the item title. The value 0 always hides, 1 always shows, and 2 follows the
        /// header toggle. Any other value leaves the visibility as it was.
        /// </summary>
        public void EkranGuncelle()
        {
            //Açıklama Göster
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeAciklamaGoster")._GetInt)
            {
                case 0:
                    //0-Stok Ekleme Sayfasındaki Açıklama Sorulsun Parametresi Kapalıysa Her Zaman Gizle
                    s_aciklama.IsVisible = false;
                    break;
                case 1:
                    //1-Stok Ekleme Sayfasındaki Açıklama Sorulsun Parametresi Açıksa Her Zaman Göster
                    s_aciklama.IsVisible = true;
                    break;
                // In mode 2, visibility follows the flag that is flipped when the header is
                // tapped.
                case 2:
                    //2-Stok Ekleme Sayfasındaki Açıklama Sorulsun Parametresi Göster/Gizle Moduna Alınmışsa Buton Seçimiyle Değiştir
                    s_aciklama.IsVisible = _gizligoster;
                    break;
                default:
                    break;
            }

            //Miktar Girisi Göster
            switch (AppBase.KullaniciParametreleri._GetParametre("StokEklemeMiktarGirisiGosterilsin")._GetInt)
            {
                case 0:
                    //0-Stok Ekleme Sayfasındaki Miktar Girisi Göster Parametresi Kapalıysa Her Zaman Gizle
                    s_miktargirisi.IsVisible = false;
                    break;
                case 1:
                    //1-Stok Ekleme Sayfasındaki Miktar Girisi Göster Parametresi Açıksa Her Zaman Göster
                    s_miktargirisi.IsVisible = true;
                    break;
                case 2:
                    //2-Stok Ekleme Sayfasındaki Miktar Girisi Göster Parametresi Göster/Gizle Moduna Alınmışsa Buton Seçimiyle Değiştir
                    s_miktargirisi.IsVisible = _gizligoster;
                    break;
                default:
                    break;
            }

            // The title is shown as "(code) name".
            l_stok_ismi.Text = "(" + _stok.sto_kod + ") " + _stok.sto_isim;
        }
        /// <summary>
        /// Handlers receive the item together with the source shelf code and the target shelf code,
        /// in that order.
        /// </summary>
        public delegate void StokSepeteEkleEventHandler(object sender, Stok stok, String cikan_raf_kodu, String giren_raf_kodu);
        public event StokSecimiRafTransferHandler OnStokSepeteEkle;

        private void B_ekle_Clicked(object sender, EventArgs e)
        {
            Ekle();
        }

        /// <summary>
        /// Checks the shelf choice, the quantity and the upper limit, then builds the colour and
        /// size rows. The basket event fires only if every check passed. All checks run, so more
        /// than one error message can appear for a single press.
        /// </summary>
        private void Ekle()
        {
            bool eklenecek = true;
            // Both the source shelf and the target shelf must be chosen; either empty code blocks
            // the transfer.
            if (_cikan_raf_kodu == "" || _giren_raf_kodu == "")
            {
                HataGoster(AppResource.genel_hata, "Raf seçimi yapılmak zorunda!");
                eklenecek = false;
            }
            // Zero and negative quantities are rejected. This also covers a quantity box left
            // empty or holding ".", which the text handler sets to 0.
            if (_stok.ekleme_bilgileri.Miktar <= 0)
            {
                HataGoster(AppResource.genel_hata, AppResource.evrakgirisi_miktarin_sifirdan_buyuk_olmasi_gerekmektedir);
                eklenecek = false;
            }

            // A maximum of "-1", compared as text, turns the limit off. Any other value is read as
            // a number and quantities above it are refused; a quantity equal to it is still
            // allowed.
            if (AppBase.KullaniciParametreleri._GetParametre("MiktarGirisiMaksimumMiktar")._GetString != "-1" && _stok.ekleme_bilgileri.Miktar > AppBase.KullaniciParametreleri._GetParametre("MiktarGirisiMaksimumMiktar")._GetDouble)
            {
                HataGoster(AppResource.genel_hata, "Miktar izin verilen sınırdan fazla!");
                eklenecek = false;
            }

            //Renk Beden Takip başlıyor
            if (_stok.sto_bedenli_takip == true || _stok.sto_renkDetayli == true)
            {
                // The row list is rebuilt on every press, so pressing again replaces earlier rows
                // rather than adding to them. Rows are built even when a check above has failed;
                // the flag below still stops the hand-off.
                _stok.ekleme_bilgileri.renk_beden_hareketleri = new List<BEDEN_HAREKETLERI>();

                double renk_beden_hareket_miktari = 0;
                renk_beden_hareket_miktari = 0;
                // Commas are turned into dots before parsing with the invariant culture, so "2.5"
                // and "2,5" both read as 2.5.
                Double.TryParse(e_miktar_renkbeden1.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out renk_beden_hareket_miktari);

                // A row is only recorded when its quantity parses to a non-zero value. Text that
                // fails to parse leaves 0 and the row is skipped, whatever is picked in its colour
                // and size pickers.
                if (renk_beden_hareket_miktari != 0)
                {
                    int renk_sirano = p_renk1.SelectedIndex + 1;
                    int beden_sirano = p_beden1.SelectedIndex + 1;

                    int renk_maxspin01_14 = 0;
                    int beden_maxspin01_24 = 0;
                    int beden_numarasi = 0;

                    if (renk_sirano != 0)
                    {
                        renk_maxspin01_14 = (renk_sirano - 1);
                    }
                    beden_maxspin01_24 = beden_sirano;

                    // Renk Numarasından Dolayı Beden Alanı 40ar Artar. Eğer ilk Seçenekse 1.025 olamaz 1.000 olur
                    beden_numarasi = renk_maxspin01_14 * 40 + beden_maxspin01_24;
                    // A colour with no size chosen would land exactly on a multiple of 40, which
                    // is the previous colour's last slot. Bumping by one moves it to the first
                    // size of its own colour: colour index 1 with no size gives 40, then 41.
                    if (renk_maxspin01_14 != 0 && beden_maxspin01_24 == 0)
                    {
                        beden_numarasi++;
                    }
                    // With neither colour nor size chosen the sum is 0, so the row is stored as
                    // size number 1, the first slot.
                    if (beden_numarasi == 0)
                    {
                        beden_numarasi++;
                    }

                    BEDEN_HAREKETLERI renk_beden_hareket = new BEDEN_HAREKETLERI();
                    renk_beden_hareket.BdnHar_BedenNo = beden_numarasi;
                    renk_beden_hareket.BdnHar_HarGor = MiktarBul(renk_beden_hareket_miktari);

                    _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(renk_beden_hareket);
                }

                renk_beden_hareket_miktari = 0;
                Double.TryParse(e_miktar_renkbeden2.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out renk_beden_hareket_miktari);

                if (renk_beden_hareket_miktari != 0)
                {
                    int renk_sirano = p_renk2.SelectedIndex + 1;
                    int beden_sirano = p_beden2.SelectedIndex + 1;

                    int renk_maxspin01_14 = 0;
                    int beden_maxspin01_24 = 0;
                    int beden_numarasi = 0;

                    if (renk_sirano != 0)
                    {
                        renk_maxspin01_14 = (renk_sirano - 1);
                    }
                    beden_maxspin01_24 = beden_sirano;

                    // Renk Numarasından Dolayı Beden Alanı 40ar Artar. Eğer ilk Seçenekse 1.025 olamaz 1.000 olur
                    beden_numarasi = renk_maxspin01_14 * 40 + beden_maxspin01_24;
                    if (renk_maxspin01_14 != 0 && beden_maxspin01_24 == 0)
                    {
                        beden_numarasi++;
                    }
                    if (beden_numarasi == 0)
                    {
                        beden_numarasi++;
                    }

                    BEDEN_HAREKETLERI renk_beden_hareket = new BEDEN_HAREKETLERI();
                    renk_beden_hareket.BdnHar_BedenNo = beden_numarasi;
                    renk_beden_hareket.BdnHar_HarGor = MiktarBul(renk_beden_hareket_miktari);

                    _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(renk_beden_hareket);
                }

                renk_beden_hareket_miktari = 0;
                Double.TryParse(e_miktar_renkbeden3.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out renk_beden_hareket_miktari);

                if (renk_beden_hareket_miktari != 0)
                {
                    int renk_sirano = p_renk3.SelectedIndex + 1;
                    int beden_sirano = p_beden3.SelectedIndex + 1;

                    int renk_maxspin01_14 = 0;
                    int beden_maxspin01_24 = 0;
                    int beden_numarasi = 0;

                    if (renk_sirano != 0)
                    {
                        renk_maxspin01_14 = (renk_sirano - 1);
                    }
                    beden_maxspin01_24 = beden_sirano;

                    // Renk Numarasından Dolayı Beden Alanı 40ar Artar. Eğer ilk Seçenekse 1.025 olamaz 1.000 olur
                    beden_numarasi = renk_maxspin01_14 * 40 + beden_maxspin01_24;
                    if (renk_maxspin01_14 != 0 && beden_maxspin01_24 == 0)
                    {
                        beden_numarasi++;
                    }
                    if (beden_numarasi == 0)
                    {
                        beden_numarasi++;
                    }

                    BEDEN_HAREKETLERI renk_beden_hareket = new BEDEN_HAREKETLERI();
                    renk_beden_hareket.BdnHar_BedenNo = beden_numarasi;
                    renk_beden_hareket.BdnHar_HarGor = MiktarBul(renk_beden_hareket_miktari);

                    _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(renk_beden_hareket);
                }

                renk_beden_hareket_miktari = 0;
                Double.TryParse(e_miktar_renkbeden4.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out renk_beden_hareket_miktari);

                if (renk_beden_hareket_miktari != 0)
                {
                    int renk_sirano = p_renk4.SelectedIndex + 1;
                    int beden_sirano = p_beden4.SelectedIndex + 1;

                    int renk_maxspin01_14 = 0;
                    int beden_maxspin01_24 = 0;
                    int beden_numarasi = 0;

                    if (renk_sirano != 0)
                    {
                        renk_maxspin01_14 = (renk_sirano - 1);
                    }
                    beden_maxspin01_24 = beden_sirano;

                    // Renk Numarasından Dolayı Beden Alanı 40ar Artar. Eğer ilk Seçenekse 1.025 olamaz 1.000 olur
                    beden_numarasi = renk_maxspin01_14 * 40 + beden_maxspin01_24;
                    if (renk_maxspin01_14 != 0 && beden_maxspin01_24 == 0)
                    {
                        beden_numarasi++;
                    }
                    if (beden_numarasi == 0)
                    {
                        beden_numarasi++;
                    }

                    BEDEN_HAREKETLERI renk_beden_hareket = new BEDEN_HAREKETLERI();
                    renk_beden_hareket.BdnHar_BedenNo = beden_numarasi;
                    renk_beden_hareket.BdnHar_HarGor = MiktarBul(renk_beden_hareket_miktari);

                    _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(renk_beden_hareket);
                }

                renk_beden_hareket_miktari = 0;
                Double.TryParse(e_miktar_renkbeden5.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out renk_beden_hareket_miktari);

                if (renk_beden_hareket_miktari != 0)
                {
                    int renk_sirano = p_renk5.SelectedIndex + 1;
                    int beden_sirano = p_beden5.SelectedIndex + 1;

                    int renk_maxspin01_14 = 0;
                    int beden_maxspin01_24 = 0;
                    int beden_numarasi = 0;

                    if (renk_sirano != 0)
                    {
                        renk_maxspin01_14 = (renk_sirano - 1);
                    }
                    beden_maxspin01_24 = beden_sirano;

                    // Renk Numarasından Dolayı Beden Alanı 40ar Artar. Eğer ilk Seçenekse 1.025 olamaz 1.000 olur
                    beden_numarasi = renk_maxspin01_14 * 40 + beden_maxspin01_24;
                    if (renk_maxspin01_14 != 0 && beden_maxspin01_24 == 0)
                    {
                        beden_numarasi++;
                    }
                    if (beden_numarasi == 0)
                    {
                        beden_numarasi++;
                    }

                    BEDEN_HAREKETLERI renk_beden_hareket = new BEDEN_HAREKETLERI();
                    renk_beden_hareket.BdnHar_BedenNo = beden_numarasi;
                    renk_beden_hareket.BdnHar_HarGor = MiktarBul(renk_beden_hareket_miktari);

                    _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(renk_beden_hareket);
                }

                renk_beden_hareket_miktari = 0;
                Double.TryParse(e_miktar_renkbeden6.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out renk_beden_hareket_miktari);

                if (renk_beden_hareket_miktari != 0)
                {
                    int renk_sirano = p_renk6.SelectedIndex + 1;
                    int beden_sirano = p_beden6.SelectedIndex + 1;

                    int renk_maxspin01_14 = 0;
                    int beden_maxspin01_24 = 0;
                    int beden_numarasi = 0;

                    if (renk_sirano != 0)
                    {
                        renk_maxspin01_14 = (renk_sirano - 1);
                    }
                    beden_maxspin01_24 = beden_sirano;

                    // Renk Numarasından Dolayı Beden Alanı 40ar Artar. Eğer ilk Seçenekse 1.025 olamaz 1.000 olur
                    beden_numarasi = renk_maxspin01_14 * 40 + beden_maxspin01_24;
                    if (renk_maxspin01_14 != 0 && beden_maxspin01_24 == 0)
                    {
                        beden_numarasi++;
                    }
                    if (beden_numarasi == 0)
                    {
                        beden_numarasi++;
                    }

                    BEDEN_HAREKETLERI renk_beden_hareket = new BEDEN_HAREKETLERI();
                    renk_beden_hareket.BdnHar_BedenNo = beden_numarasi;
                    renk_beden_hareket.BdnHar_HarGor = MiktarBul(renk_beden_hareket_miktari);

                    _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(renk_beden_hareket);
                }

                renk_beden_hareket_miktari = 0;
                Double.TryParse(e_miktar_renkbeden7.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out renk_beden_hareket_miktari);

                if (renk_beden_hareket_miktari != 0)
                {
                    int renk_sirano = p_renk7.SelectedIndex + 1;
                    int beden_sirano = p_beden7.SelectedIndex + 1;

                    int renk_maxspin01_14 = 0;
                    int beden_maxspin01_24 = 0;
                    int beden_numarasi = 0;

                    if (renk_sirano != 0)
                    {
                        renk_maxspin01_14 = (renk_sirano - 1);
                    }
                    beden_maxspin01_24 = beden_sirano;

                    // Renk Numarasından Dolayı Beden Alanı 40ar Artar. Eğer ilk Seçenekse 1.025 olamaz 1.000 olur
                    beden_numarasi = renk_maxspin01_14 * 40 + beden_maxspin01_24;
                    if (renk_maxspin01_14 != 0 && beden_maxspin01_24 == 0)
                    {
                        beden_numarasi++;
                    }
                    if (beden_numarasi == 0)
                    {
                        beden_numarasi++;
                    }

                    BEDEN_HAREKETLERI renk_beden_hareket = new BEDEN_HAREKETLERI();
                    renk_beden_hareket.BdnHar_BedenNo = beden_numarasi;
                    renk_beden_hareket.BdnHar_HarGor = MiktarBul(renk_beden_hareket_miktari);

                    _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(renk_beden_hareket);
                }

                renk_beden_hareket_miktari = 0;
                Double.TryParse(e_miktar_renkbeden8.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out renk_beden_hareket_miktari);

                if (renk_beden_hareket_miktari != 0)
                {
                    int renk_sirano = p_renk8.SelectedIndex + 1;
                    int beden_sirano = p_beden8.SelectedIndex + 1;

                    int renk_maxspin01_14 = 0;
                    int beden_maxspin01_24 = 0;
                    int beden_numarasi = 0;

                    if (renk_sirano != 0)
                    {
                        renk_maxspin01_14 = (renk_sirano - 1);
                    }
                    beden_maxspin01_24 = beden_sirano;

                    // Renk Numarasından Dolayı Beden Alanı 40ar Artar. Eğer ilk Seçenekse 1.025 olamaz 1.000 olur
                    beden_numarasi = renk_maxspin01_14 * 40 + beden_maxspin01_24;
                    if (renk_maxspin01_14 != 0 && beden_maxspin01_24 == 0)
                    {
                        beden_numarasi++;
                    }
                    if (beden_numarasi == 0)
                    {
                        beden_numarasi++;
                    }

                    BEDEN_HAREKETLERI renk_beden_hareket = new BEDEN_HAREKETLERI();
                    renk_beden_hareket.BdnHar_BedenNo = beden_numarasi;
                    renk_beden_hareket.BdnHar_HarGor = MiktarBul(renk_beden_hareket_miktari);

                    _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(renk_beden_hareket);
                }

                renk_beden_hareket_miktari = 0;
                Double.TryParse(e_miktar_renkbeden9.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out renk_beden_hareket_miktari);

                if (renk_beden_hareket_miktari != 0)
                {
                    int renk_sirano = p_renk9.SelectedIndex + 1;
                    int beden_sirano = p_beden9.SelectedIndex + 1;

                    int renk_maxspin01_14 = 0;
                    int beden_maxspin01_24 = 0;
                    int beden_numarasi = 0;

                    if (renk_sirano != 0)
                    {
                        renk_maxspin01_14 = (renk_sirano - 1);
                    }
                    beden_maxspin01_24 = beden_sirano;

                    // Renk Numarasından Dolayı Beden Alanı 40ar Artar. Eğer ilk Seçenekse 1.025 olamaz 1.000 olur
                    beden_numarasi = renk_maxspin01_14 * 40 + beden_maxspin01_24;
                    if (renk_maxspin01_14 != 0 && beden_maxspin01_24 == 0)
                    {
                        beden_numarasi++;
                    }
                    if (beden_numarasi == 0)
                    {
                        beden_numarasi++;
                    }

                    BEDEN_HAREKETLERI renk_beden_hareket = new BEDEN_HAREKETLERI();
                    renk_beden_hareket.BdnHar_BedenNo = beden_numarasi;
                    renk_beden_hareket.BdnHar_HarGor = MiktarBul(renk_beden_hareket_miktari);

                    _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(renk_beden_hareket);
                }

                renk_beden_hareket_miktari = 0;
                Double.TryParse(e_miktar_renkbeden10.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out renk_beden_hareket_miktari);

                if (renk_beden_hareket_miktari != 0)
                {
                    int renk_sirano = p_renk10.SelectedIndex + 1;
                    int beden_sirano = p_beden10.SelectedIndex + 1;

                    int renk_maxspin01_14 = 0;
                    int beden_maxspin01_24 = 0;
                    int beden_numarasi = 0;

                    if (renk_sirano != 0)
                    {
                        renk_maxspin01_14 = (renk_sirano - 1);
                    }
                    beden_maxspin01_24 = beden_sirano;

                    // Renk Numarasından Dolayı Beden Alanı 40ar Artar. Eğer ilk Seçenekse 1.025 olamaz 1.000 olur
                    beden_numarasi = renk_maxspin01_14 * 40 + beden_maxspin01_24;
                    if (renk_maxspin01_14 != 0 && beden_maxspin01_24 == 0)
                    {
                        beden_numarasi++;
                    }
                    if (beden_numarasi == 0)
                    {
                        beden_numarasi++;
                    }

                    BEDEN_HAREKETLERI renk_beden_hareket = new BEDEN_HAREKETLERI();
                    renk_beden_hareket.BdnHar_BedenNo = beden_numarasi;
                    renk_beden_hareket.BdnHar_HarGor = MiktarBul(renk_beden_hareket_miktari);

                    _stok.ekleme_bilgileri.renk_beden_hareketleri.Add(renk_beden_hareket);
                }
            }
            //Renk Beden Takip Bitiyor

            if (eklenecek == true)
            {
                // Nothing happens when no handler is attached; the item is passed along with the
                // source shelf code first and the target shelf code second.
                if (OnStokSepeteEkle != null)
                    OnStokSepeteEkle(this, _stok, _cikan_raf_kodu, _giren_raf_kodu);
            }
        }

        /// <summary>
        /// Any change in a colour or size row quantity recomputes the totals through
        /// et_miktar_ayarla.
        /// </summary>
        private void E_miktar_renkbeden_TextChanged(object sender, TextChangedEventArgs e)
        {
            et_miktar_ayarla();
        }

        /// <summary>
        /// Maps the chosen unit name to unit pointer 1 to 4, sets the quantity, and refreshes the
        /// price only if it had not been changed by hand.
        /// </summary>
        private void P_birim_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old pointer must be read before it is overwritten, because the price for the old
            // unit is recomputed below to detect a manual price edit.
            int eski_birim = _stok.ekleme_bilgileri.sth_birim_pntr;

            var birim = p_birim.SelectedItem.ToString();
            // An empty unit name falls back to pointer 1.
            if (birim == "")
            {
                _stok.ekleme_bilgileri.sth_birim_pntr = 1;
            }
            else
            {
                // The name checks are not exclusive. If two unit names are equal, the later check
                // wins, so a shared name resolves to the higher pointer. A name that matches none
                // of them keeps the previous pointer.
                if (birim == _stok.sto_birim1_ad)
                {
                    _stok.ekleme_bilgileri.sth_birim_pntr = 1;
                }

                if (birim == _stok.sto_birim2_ad)
                {
                    _stok.ekleme_bilgileri.sth_birim_pntr = 2;
                }

                if (birim == _stok.sto_birim3_ad)
                {
                    _stok.ekleme_bilgileri.sth_birim_pntr = 3;
                }

                if (birim == _stok.sto_birim4_ad)
                {
                    _stok.ekleme_bilgileri.sth_birim_pntr = 4;
                }
            }

            // An empty quantity, or one holding just ".", is reset to 1 so the parse below has a
            // number. Setting the text also raises the quantity text handler.
            if (e_miktar.Text == "" || e_miktar.Text == ".")
            {
                e_miktar.Text = "1";
            }

            if (_stok.sto_renkDetayli == true || _stok.sto_bedenli_takip == true)
            {
                et_miktar_ayarla();
            }

            // As in the text handler, quantity text that does not parse leaves the last valid
            // quantity in place.
            double girilen_miktar;
            if (Double.TryParse(e_miktar.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out girilen_miktar))
                _stok.ekleme_bilgileri.Miktar = MiktarBul(girilen_miktar);

            double onceki_fiyat = _stok.ekleme_bilgileri.BirimFiyat.FiyatBrut;
            CariHesaplar.Cari cari = CariHesaplar.CariSqlite.GetCariByCariKod(_evrak.cari.cari_kod, false, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
            double hesaplanan_fiyat = StokSqlite.GetFiyatFromFiyatListesi(_stok, _stok.ekleme_bilgileri.vergi_pntr, _fiyatlistesi.sfl_sirano, _fiyatlistesi.sfl_kdvdahil, eski_birim, cari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.odemeplani, AppBase._vergitanimlari).FiyatBrut;

            // If the current gross price still equals the list price for the old unit, it is taken
            // as not edited by hand. Only then is the price reloaded for the new unit, and only
            // when that new price differs. A price typed by the user survives a unit change.
            if (onceki_fiyat == hesaplanan_fiyat)
            {
                var birimfiyat = StokSqlite.GetFiyatFromFiyatListesi(_stok, _stok.ekleme_bilgileri.vergi_pntr, _fiyatlistesi.sfl_sirano, _fiyatlistesi.sfl_kdvdahil, _stok.ekleme_bilgileri.sth_birim_pntr, cari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.odemeplani, AppBase._vergitanimlari);
                if (onceki_fiyat != birimfiyat.FiyatBrut)
                {
                    StokFiyatiBul(_fiyatlistesi);
                }
            }

            EkranGuncelle();
        }

        /// <summary>
        /// Keeps the item quantity in step with the box. Empty text or a lone "." means 0. Text
        /// that fails to parse leaves the last valid quantity in place instead of clearing it.
        /// </summary>
        private void E_miktar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e_miktar.Text != "" && e_miktar.Text != ".")
            {
                try
                {
                    _stok.ekleme_bilgileri.Miktar = MiktarBul(Double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture));
                }
                catch
                {

                }
            }
            else
            {
                _stok.ekleme_bilgileri.Miktar = 0;
            }
            EkranGuncelle();
        }

        /// <summary>
        /// The note is cut to its first 40 characters before it is stored, while the box itself
        /// keeps the full text.
        /// </summary>
        private void E_aciklama_TextChanged(object sender, TextChangedEventArgs e)
        {
            string aciklama = e_aciklama.Text;
            if (aciklama.Length > 40)
            {
                aciklama = aciklama.Substring(0, 40);
            }

            _stok.ekleme_bilgileri.Aciklama1 = aciklama;
            EkranGuncelle();
        }

        /// <summary>
        /// A serial ending in a line break, as a scanner sends it, is added at once, without
        /// waiting for the entry's Completed event.
        /// </summary>
        private void E_serino_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e_serino.Text.EndsWith("\n") || e_serino.Text.EndsWith("\r") || e_serino.Text.EndsWith("\n\r"))
            {
                SerinoEkle();
            }
        }

        /// <summary>
        /// The batch code is stored trimmed on every keystroke, so an empty box stores an empty
        /// code.
        /// </summary>
        private void E_parti_TextChanged(object sender, TextChangedEventArgs e)
        {
            _stok.ekleme_bilgileri.parti_kodu = e_parti.Text.Trim();
        }

        /// <summary>
        /// Only whole numbers are stored as the lot. Invalid or empty text is ignored, so the last
        /// valid lot number stays in place.
        /// </summary>
        private void E_lot_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                _stok.ekleme_bilgileri.lot_no = int.Parse(e_lot.Text.Trim());
            }
            catch
            {

            }
        }

        /// <summary>
        /// Pressing Enter adds the serial only when it is not blank after trimming.
        /// </summary>
        private void E_serino_Completed(object sender, EventArgs e)
        {
            if (e_serino.Text.Trim() != "")
            {
                SerinoEkle();
            }
        }

        private void E_parti_Completed(object sender, EventArgs e)
        {
            _stok.ekleme_bilgileri.parti_kodu = e_parti.Text.Trim();
        }

        /// <summary>
        /// Same rule as the lot text handler: text that does not parse leaves the previous lot
        /// number.
        /// </summary>
        private void E_lot_Completed(object sender, EventArgs e)
        {
            try
            {
                _stok.ekleme_bilgileri.lot_no = int.Parse(e_lot.Text.Trim());
            }
            catch
            {

            }
        }

        #region Renk Beden Artir Azalt İşlemleri
        /// <summary>
        /// Raises this row's quantity by one. An empty box counts as 0. Text that does not parse
        /// throws, because it is parsed without a guard.
        /// </summary>
        private void I_renkbeden_arti1_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden1.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden1.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar++;
            // The number is formatted in the current culture and any comma is turned back into a
            // dot, so the box always shows dot decimals. Setting the text raises the row's text
            // handler.
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden1.Text = yeniText;
        }

        private void I_renkbeden_arti2_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden2.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden2.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar++;
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden2.Text = yeniText;
        }

        private void I_renkbeden_arti3_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden3.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden3.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar++;
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden3.Text = yeniText;
        }

        private void I_renkbeden_arti4_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden4.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden4.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar++;
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden4.Text = yeniText;
        }

        private void I_renkbeden_arti5_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden5.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden5.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar++;
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden5.Text = yeniText;
        }

        private void I_renkbeden_arti6_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden6.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden6.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar++;
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden6.Text = yeniText;
        }

        private void I_renkbeden_arti7_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden7.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden7.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar++;
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden7.Text = yeniText;
        }

        private void I_renkbeden_arti8_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden8.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden8.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar++;
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden8.Text = yeniText;
        }

        private void I_renkbeden_arti9_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden9.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden9.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar++;
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden9.Text = yeniText;
        }

        private void I_renkbeden_arti10_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden10.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden10.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar++;
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden10.Text = yeniText;
        }

        /// <summary>
        /// Lowers this row's quantity by one, never below 0. A value of 0.4 becomes 0, not -0.6.
        /// </summary>
        private void I_renkbeden_eksi1_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden1.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden1.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar--;
            if (miktar < 0)
            {
                miktar = 0;
            }
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden1.Text = yeniText;
        }

        private void I_renkbeden_eksi2_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden2.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden2.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar--;
            if (miktar < 0)
            {
                miktar = 0;
            }
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden2.Text = yeniText;
        }

        private void I_renkbeden_eksi3_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden3.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden3.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar--;
            if (miktar < 0)
            {
                miktar = 0;
            }
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden3.Text = yeniText;
        }

        private void I_renkbeden_eksi4_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden4.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden4.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar--;
            if (miktar < 0)
            {
                miktar = 0;
            }
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden4.Text = yeniText;
        }

        private void I_renkbeden_eksi5_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden5.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden5.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar--;
            if (miktar < 0)
            {
                miktar = 0;
            }
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden5.Text = yeniText;
        }

        private void I_renkbeden_eksi6_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden6.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden6.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar--;
            if (miktar < 0)
            {
                miktar = 0;
            }
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden6.Text = yeniText;
        }

        private void I_renkbeden_eksi7_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden7.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden7.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar--;
            if (miktar < 0)
            {
                miktar = 0;
            }
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden7.Text = yeniText;
        }

        private void I_renkbeden_eksi8_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden8.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden8.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar--;
            if (miktar < 0)
            {
                miktar = 0;
            }
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden8.Text = yeniText;
        }

        private void I_renkbeden_eksi9_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden9.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden9.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar--;
            if (miktar < 0)
            {
                miktar = 0;
            }
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden9.Text = yeniText;
        }

        private void I_renkbeden_eksi10_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar_renkbeden10.Text != "")
            {
                miktar = double.Parse(e_miktar_renkbeden10.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar--;
            if (miktar < 0)
            {
                miktar = 0;
            }
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar_renkbeden10.Text = yeniText;
        }

        /// <summary>
        /// Same rules as the row buttons, applied to the main quantity: it is clamped at 0. The
        /// change reaches the item through the quantity text handler.
        /// </summary>
        private void I_miktar_eksi_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar.Text != "")
            {
                miktar = double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar--;
            if (miktar < 0)
            {
                miktar = 0;
            }
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar.Text = yeniText;
        }

        /// <summary>
        /// Steps the main quantity up by one; an empty box counts as 0.
        /// </summary>
        private void I_miktar_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            double miktar = 0;
            if (e_miktar.Text != "")
            {
                miktar = double.Parse(e_miktar.Text.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            miktar++;
            var yeniText = miktar.ToString().Replace(",", ".");
            e_miktar.Text = yeniText;
        }
        #endregion

        /// <summary>
        /// Closing the popup does not raise the basket event, so nothing is passed on.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        /// <summary>
        /// Flips the flag used by the settings in mode 2, then redraws so the note and quantity
        /// areas follow it.
        /// </summary>
        private void V_navigasyon_OnBaslikClicked()
        {
            if (_gizligoster == true)
            {
                _gizligoster = false;
            }
            else
            {
                _gizligoster = true;
            }
            EkranGuncelle();
        }
    }
}
