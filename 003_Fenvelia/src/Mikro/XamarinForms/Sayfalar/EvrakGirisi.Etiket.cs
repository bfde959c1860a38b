/*
 * Fills label templates with stock data and prints one price label for each unit of quantity on
 * every line of the open document, over Bluetooth or a network printer chosen by user parameters.
 * FiyatEtiketiYazdir picks a template file for each stock and fills its bracketed tokens through
 * DegerDegistirme. It sends each label to StokFiyatEtiketiPrintHelper, lowers the line's quantity
 * for every label that prints, and then deletes lines whose quantity reached zero. All methods
 * share the _evrak field, which StokDuzenlemeGeriAl swaps back from evrak_yedek.
 * _evrak_EvrakChanged redraws the views through EkranHepsiniGuncelle and rewrites the autosave
 * file whenever the document reports a change.
 */
using Acr.UserDialogs;
using CarouselView.FormsPlugin.Abstractions;
using Fenvelia.Mikro.Barkodlar;
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Interface;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Stoklar.StokBedenTanimlari;
using Fenvelia.Mikro.Stoklar.StokRenkleri;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.StyleSheets;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisi : ContentPage
    {
        /// <summary>
        /// Replaces the current document with the copy held in evrak_yedek and then clears that
        /// copy, so the backup must have been taken before the edit began. With evrak_yedek null,
        /// _evrak becomes null and the subscription line throws NullReferenceException.
        /// </summary>
        public void StokDuzenlemeGeriAl()
        {
            _evrak = evrak_yedek;
            // Attaches the change handler to the restored object so its later changes refresh the
            // screen and rewrite the autosave file.
            _evrak.EvrakChanged += _evrak_EvrakChanged;
            // Calls the handler directly once, so the views and the autosave file show the
            // restored document at once, without waiting for a change event.
            _evrak_EvrakChanged(this, new EventArgs());
            evrak_yedek = null;
        }


        /// <summary>
        /// Prints labels for the document's lines, then removes fully printed lines. Each label is
        /// one filled template sent on its own to the printer. A line's quantity counts down by one
        /// for each printed label, so a failed label leaves its unit on the line for a later
        /// attempt. An exception stops the printing loop, but the cleanup after the catch still
        /// runs: labels already printed stay subtracted and emptied lines are still deleted.
        /// </summary>
        public void FiyatEtiketiYazdir()
        {
            // All printer and formatting settings are read once, before the loop; the IP address
            // and port matter only when network printing is on.
            bool NetworkuzerindenYazdir = AppBase.KullaniciParametreleri._GetParametre("StokEtiketiNetworkYazicisiKullan")._GetBoolean;
            string IpAdresi = AppBase.KullaniciParametreleri._GetParametre("StokEtiketiYaziciIpAdresi")._GetString;
            int Port = AppBase.KullaniciParametreleri._GetParametre("StokEtiketiYaziciPort")._GetInt;

            int tEncoder = AppBase.KullaniciParametreleri._GetParametre("StokEtiketiYazdirmaTextEncoder")._GetInt;

            // Raw start and end command strings and page options, passed unchanged to both print
            // paths.
            string yBaslangicHex = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBaslangicHexKomutlari")._GetString;
            string yBitisHex = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBitisHexKomutlari")._GetString;
            bool ySayfaBasinaGonder = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSayfaBasinaGonder")._GetBoolean;
            int ySonunaEklenecekSatirSayisi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSonunaEklenecekSatirSayisi")._GetInt;

            // Reset to the default template path for every label inside the loop.
            string filename = "";
            // Bluetooth mode connects before any label is built; a failed connection only shows a
            // toast, and the loop below runs regardless.
            if (NetworkuzerindenYazdir == false)
            {
                StokEtiketiPrinterinaBaglan();
            }
            try
            {
                // Index of the current line in GetStokHareketleri, kept in step with the foreach
                // so that GetStokEklemeBilgileri(i) reads the data of the same line. It advances
                // once per line, not once per label.
                int i = 0;
                foreach (var s in _evrak.GetStokHareketleri())
                {
                    // The quantity is cast to int, which truncates: 2.7 gives two labels and
                    // leaves 0.7 after both print, while 0.4 gives none. k is set once from the
                    // starting quantity, so decrementing sth_miktar inside the loop does not
                    // shorten it.
                    for (int k = (int)s.sth_miktar; k > 0; k--)
                    {

                        // The stock, barcode and template path sit inside the copy loop, so they
                        // are looked up again for every copy. The stock is read with the
                        // document's wholesale or retail setting.
                        Stok sto = StokSqlite.GetStok(s.sth_stok_kod, _evrak.GetToptanPerakende());
                        // The unit 1 barcode without color or size, used here only to choose the
                        // template family by its length.
                        string barkod = BarkodSqlite.GetBarkodKodu(sto.sto_kod, 1);
                        // Default template: the active form file name from the parameters,
                        // resolved for the current company. The variants below override it only
                        // when their file exists.
                        filename = AppBase.FenveliaPlatformTools.GetFiyatEtiketiFileNameWithPath(AppBase._FirmaID, AppBase.KullaniciParametreleri._GetParametre("StokEtiketiAktifFormDosyaAdi")._GetString);

                        string tempyerliyabancifilename = "";
                        // A 13-character barcode selects the EAN13_ template family; any other
                        // length selects the plain family with its optional YU_ variant.
                        if (barkod.Length != 13)
                        {
                            tempyerliyabancifilename = AppBase.FenveliaPlatformTools.GetFiyatEtiketiFileNameWithPath(AppBase._FirmaID, "YU_" + AppBase.KullaniciParametreleri._GetParametre("StokEtiketiAktifFormDosyaAdi")._GetString);

                            // The YU_ template is used only when its file exists and
                            // GetYerliYabanci returns 0 for this stock; otherwise the default
                            // stays.
                            if (System.IO.File.Exists(tempyerliyabancifilename) && StokSqlite.GetYerliYabanci(sto.sto_kod) == 0)
                            {
                                filename = tempyerliyabancifilename;
                            }
                        }
                        else
                        {
                            tempyerliyabancifilename = AppBase.FenveliaPlatformTools.GetFiyatEtiketiFileNameWithPath(AppBase._FirmaID, "EAN13_" + AppBase.KullaniciParametreleri._GetParametre("StokEtiketiAktifFormDosyaAdi")._GetString);


                            // EAN13_ replaces the default when its file is present.
                            if (System.IO.File.Exists(tempyerliyabancifilename))
                            {
                                filename = tempyerliyabancifilename;
                            }
                            // EAN13_YU_ is checked after EAN13_ and wins over it when its file
                            // exists and GetYerliYabanci returns 0. Example: with both files
                            // present, a stock returning 0 gets EAN13_YU_ and a stock returning 1
                            // gets EAN13_; with neither file it gets the default.
                            tempyerliyabancifilename = AppBase.FenveliaPlatformTools.GetFiyatEtiketiFileNameWithPath(AppBase._FirmaID, "EAN13_YU_" + AppBase.KullaniciParametreleri._GetParametre("StokEtiketiAktifFormDosyaAdi")._GetString);

                            if (System.IO.File.Exists(tempyerliyabancifilename) && StokSqlite.GetYerliYabanci(sto.sto_kod) == 0)
                            {
                                filename = tempyerliyabancifilename;
                            }
                        }
                        // Reads the whole template with the code page from
                        // StokEtiketiYazdirmaTextEncoder. The print helper later receives the same
                        // number, so the text is decoded and sent with one encoding.
                        System.IO.StreamReader file = new System.IO.StreamReader(filename, System.Text.Encoding.GetEncoding(tEncoder));
                        string allText = file.ReadToEnd();
                        file.Close();
                        file.Dispose();

                        // Each DegerDegistirme call replaces every form of the token, plain like
                        // [stok_ismi] or cut like [stok_ismi,1,10]. A token absent from the
                        // template leaves the text unchanged.
                        allText = DegerDegistirme(allText, "[stok_kodu", sto.sto_kod);
                        allText = DegerDegistirme(allText, "[stok_ismi", sto.sto_isim);
                        allText = DegerDegistirme(allText, "[stok_kisa_ismi", sto.sto_kisa_ismi);
                        allText = DegerDegistirme(allText, "[stok_yabanci_ismi", sto.sto_yabanci_isim);
                        // The currency symbol comes from the currency of the stock's stored unit
                        // price, not from the document.
                        allText = DegerDegistirme(allText, "[doviz_sembol", AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(sto.ekleme_bilgileri.BirimFiyat.DovizCinsi).Kur_sembol);
                        // Tax rates are looked up by the stock's retail and wholesale tax pointers
                        // and printed without decimals, e.g. 8.0 becomes "8".
                        allText = DegerDegistirme(allText, "[perakende_kdv_yuzde", AppBase._vergitanimlari[sto.sto_perakende_vergi_yeni].Yuzde.ToString("N0"));
                        allText = DegerDegistirme(allText, "[toptan_kdv_yuzde", AppBase._vergitanimlari[sto.sto_toptan_vergi_yeni].Yuzde.ToString("N0"));

                        allText = DegerDegistirme(allText, "[1.birim_adi", sto.sto_birim1_ad);
                        allText = DegerDegistirme(allText, "[2.birim_adi", sto.sto_birim2_ad);
                        allText = DegerDegistirme(allText, "[3.birim_adi", sto.sto_birim3_ad);
                        allText = DegerDegistirme(allText, "[4.birim_adi", sto.sto_birim4_ad);

                        // Unit coefficients are negated before printing, so a stored -12 prints as
                        // "12"; N0 rounds to whole numbers. These values and the measures below
                        // are formatted in the device's current culture, unlike prices, which use
                        // tr-TR.
                        allText = DegerDegistirme(allText, "[1.birim_katsayi", (sto.sto_birim1_katsayi * -1).ToString("N0"));
                        allText = DegerDegistirme(allText, "[2.birim_katsayi", (sto.sto_birim2_katsayi * -1).ToString("N0"));
                        allText = DegerDegistirme(allText, "[3.birim_katsayi", (sto.sto_birim3_katsayi * -1).ToString("N0"));
                        allText = DegerDegistirme(allText, "[4.birim_katsayi", (sto.sto_birim4_katsayi * -1).ToString("N0"));

                        // Weights keep four decimals; tare and the three dimensions below keep
                        // two.
                        allText = DegerDegistirme(allText, "[1.birim_agirlik", (sto.sto_birim1_agirlik).ToString("N4"));
                        allText = DegerDegistirme(allText, "[2.birim_agirlik", (sto.sto_birim2_agirlik).ToString("N4"));
                        allText = DegerDegistirme(allText, "[3.birim_agirlik", (sto.sto_birim3_agirlik).ToString("N4"));
                        allText = DegerDegistirme(allText, "[4.birim_agirlik", (sto.sto_birim4_agirlik).ToString("N4"));

                        allText = DegerDegistirme(allText, "[1.birim_dara", (sto.sto_birim1_dara).ToString("N2"));
                        allText = DegerDegistirme(allText, "[2.birim_dara", (sto.sto_birim2_dara).ToString("N2"));
                        allText = DegerDegistirme(allText, "[3.birim_dara", (sto.sto_birim3_dara).ToString("N2"));
                        allText = DegerDegistirme(allText, "[4.birim_dara", (sto.sto_birim4_dara).ToString("N2"));

                        allText = DegerDegistirme(allText, "[1.birim_en", (sto.sto_birim1_en).ToString("N2"));
                        allText = DegerDegistirme(allText, "[2.birim_en", (sto.sto_birim2_en).ToString("N2"));
                        allText = DegerDegistirme(allText, "[3.birim_en", (sto.sto_birim3_en).ToString("N2"));
                        allText = DegerDegistirme(allText, "[4.birim_en", (sto.sto_birim4_en).ToString("N2"));

                        allText = DegerDegistirme(allText, "[1.birim_boy", (sto.sto_birim1_boy).ToString("N2"));
                        allText = DegerDegistirme(allText, "[2.birim_boy", (sto.sto_birim2_boy).ToString("N2"));
                        allText = DegerDegistirme(allText, "[3.birim_boy", (sto.sto_birim3_boy).ToString("N2"));
                        allText = DegerDegistirme(allText, "[4.birim_boy", (sto.sto_birim4_boy).ToString("N2"));

                        allText = DegerDegistirme(allText, "[1.birim_yukseklik", (sto.sto_birim1_yukseklik).ToString("N2"));
                        allText = DegerDegistirme(allText, "[2.birim_yukseklik", (sto.sto_birim2_yukseklik).ToString("N2"));
                        allText = DegerDegistirme(allText, "[3.birim_yukseklik", (sto.sto_birim3_yukseklik).ToString("N2"));
                        allText = DegerDegistirme(allText, "[4.birim_yukseklik", (sto.sto_birim4_yukseklik).ToString("N2"));

                        // The second-list prices must be handled before the first-list tokens.
                        // [1.birim_fiyat is a prefix of [1.birim_fiyat2, and DegerDegistirme
                        // matches by prefix up to the next ]. Replacing [1.birim_fiyat first would
                        // therefore fill the second-list tokens with the document price.
                        if (allText.Contains("[1.birim_fiyat2"))
                        {
                            // Each second-list block looks up the list numbered by
                            // StokEtiketiFiyat2ListeNo. It prices the stock from that list with
                            // this line's tax and unit pointers, the customer's sales discount
                            // code, the source warehouse and the payment plan.
                            FiyatListesi FiyatListesi = FiyatListesiSqlite.GetFiyatListesi(AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyat2ListeNo")._GetInt);
                            FiyatTanimlamasi Fiyat = StokSqlite.GetFiyatFromFiyatListesi(sto, s.sth_vergi_pntr, FiyatListesi.sfl_sirano, FiyatListesi.sfl_kdvdahil, s.sth_birim_pntr, _evrak.cari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.odemeplani, AppBase._vergitanimlari);
                            double Fiyatamm = Fiyat.FiyatNetMasrafli;

                            if (AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatKdvDahilYazdir")._GetBoolean == true)
                            {
                                // With tax-included printing, tax is added at the rate of the
                                // line's tax pointer, then the expense total scaled by 18/100.
                                // Example: net 100, rate 8 and expense total 10 give 100 + 8 =
                                // 108, then 108 + 1.8 = 109.8.
                                Fiyatamm += (Fiyatamm / 100) * AppBase._vergitanimlari[s.sth_vergi_pntr].Yuzde;
                                Fiyatamm += (Fiyat.MasrafTutariToplam / 100) * 18;
                            }
                            // Formats with the decimal count from
                            // StokEtiketiFiyatOndalikHaneSayisi in tr-TR, so 1234.5 with 2
                            // decimals prints "1.234,50".
                            allText = DegerDegistirme(allText, "[1.birim_fiyat2", Fiyatamm.ToString("N" + AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatOndalikHaneSayisi")._GetInt.ToString(), CultureInfo.CreateSpecificCulture("tr-TR")));
                        }
                        if (allText.Contains("[2.birim_fiyat2"))
                        {
                            FiyatListesi FiyatListesi = FiyatListesiSqlite.GetFiyatListesi(AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyat2ListeNo")._GetInt);
                            FiyatTanimlamasi Fiyat = StokSqlite.GetFiyatFromFiyatListesi(sto, s.sth_vergi_pntr, FiyatListesi.sfl_sirano, FiyatListesi.sfl_kdvdahil, s.sth_birim_pntr, _evrak.cari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.odemeplani, AppBase._vergitanimlari);
                            double Fiyatamm = Fiyat.FiyatNetMasrafli;

                            if (AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatKdvDahilYazdir")._GetBoolean == true)
                            {
                                Fiyatamm += (Fiyatamm / 100) * AppBase._vergitanimlari[s.sth_vergi_pntr].Yuzde;
                                Fiyatamm += (Fiyat.MasrafTutariToplam / 100) * 18;
                            }
                            // Converts the price to unit 2 by multiplying with the negated
                            // coefficient: 10 with a coefficient of -12 becomes 120.
                            Fiyatamm = Fiyatamm * sto.sto_birim2_katsayi * -1;
                            allText = DegerDegistirme(allText, "[2.birim_fiyat2", Fiyatamm.ToString("N" + AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatOndalikHaneSayisi")._GetInt.ToString(), CultureInfo.CreateSpecificCulture("tr-TR")));
                        }
                        // Units 3 and 4 use the tokens [3.birim_fiyat3 and [4.birim_fiyat4, with
                        // the same list and each unit's own coefficient.
                        if (allText.Contains("[3.birim_fiyat3"))
                        {
                            FiyatListesi FiyatListesi = FiyatListesiSqlite.GetFiyatListesi(AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyat2ListeNo")._GetInt);
                            FiyatTanimlamasi Fiyat = StokSqlite.GetFiyatFromFiyatListesi(sto, s.sth_vergi_pntr, FiyatListesi.sfl_sirano, FiyatListesi.sfl_kdvdahil, s.sth_birim_pntr, _evrak.cari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.odemeplani, AppBase._vergitanimlari);
                            double Fiyatamm = Fiyat.FiyatNetMasrafli;

                            if (AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatKdvDahilYazdir")._GetBoolean == true)
                            {
                                Fiyatamm += (Fiyatamm / 100) * AppBase._vergitanimlari[s.sth_vergi_pntr].Yuzde;
                                Fiyatamm += (Fiyat.MasrafTutariToplam / 100) * 18;
                            }
                            Fiyatamm = Fiyatamm * sto.sto_birim3_katsayi * -1;
                            allText = DegerDegistirme(allText, "[3.birim_fiyat3", Fiyatamm.ToString("N" + AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatOndalikHaneSayisi")._GetInt.ToString(), CultureInfo.CreateSpecificCulture("tr-TR")));
                        }
                        if (allText.Contains("[4.birim_fiyat4"))
                        {
                            FiyatListesi FiyatListesi = FiyatListesiSqlite.GetFiyatListesi(AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyat2ListeNo")._GetInt);
                            FiyatTanimlamasi Fiyat = StokSqlite.GetFiyatFromFiyatListesi(sto, s.sth_vergi_pntr, FiyatListesi.sfl_sirano, FiyatListesi.sfl_kdvdahil, s.sth_birim_pntr, _evrak.cari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.odemeplani, AppBase._vergitanimlari);
                            double Fiyatamm = Fiyat.FiyatNetMasrafli;

                            if (AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatKdvDahilYazdir")._GetBoolean == true)
                            {
                                Fiyatamm += (Fiyatamm / 100) * AppBase._vergitanimlari[s.sth_vergi_pntr].Yuzde;
                                Fiyatamm += (Fiyat.MasrafTutariToplam / 100) * 18;
                            }
                            Fiyatamm = Fiyatamm * sto.sto_birim4_katsayi * -1;
                            allText = DegerDegistirme(allText, "[4.birim_fiyat4", Fiyatamm.ToString("N" + AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatOndalikHaneSayisi")._GetInt.ToString(), CultureInfo.CreateSpecificCulture("tr-TR")));
                        }


                        // First-list prices come from the document itself: the stored unit price
                        // of line i, so they match what was entered on the line rather than a
                        // fresh list lookup.
                        if (allText.Contains("[1.birim_fiyat"))
                        {
                            double Fiyat = _evrak.GetStokEklemeBilgileri(i).BirimFiyat.FiyatNetMasrafli;

                            if (AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatKdvDahilYazdir")._GetBoolean == true)
                            {
                                // Tax-included mode adds the line's tax amount per unit instead of
                                // recomputing it from a rate; e.g. net 50 with a unit tax of 4
                                // prints 54.
                                Fiyat += s.KdvTutariBirim;
                            }
                            allText = DegerDegistirme(allText, "[1.birim_fiyat", Fiyat.ToString("N" + AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatOndalikHaneSayisi")._GetInt.ToString(), CultureInfo.CreateSpecificCulture("tr-TR")));
                        }
                        if (allText.Contains("[2.birim_fiyat"))
                        {
                            double Fiyat = _evrak.GetStokEklemeBilgileri(i).BirimFiyat.FiyatNetMasrafli;
                            if (AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatKdvDahilYazdir")._GetBoolean == true)
                            {
                                Fiyat += s.KdvTutariBirim;
                            }
                            // Same coefficient conversion as the second list: 54 with a
                            // coefficient of -6 becomes 324.
                            Fiyat = Fiyat * sto.sto_birim2_katsayi * -1;

                            allText = DegerDegistirme(allText, "[2.birim_fiyat", Fiyat.ToString("N" + AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatOndalikHaneSayisi")._GetInt.ToString(), CultureInfo.CreateSpecificCulture("tr-TR")));
                        }
                        if (allText.Contains("[3.birim_fiyat"))
                        {
                            double Fiyat = _evrak.GetStokEklemeBilgileri(i).BirimFiyat.FiyatNetMasrafli;

                            if (AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatKdvDahilYazdir")._GetBoolean == true)
                            {
                                Fiyat += s.KdvTutariBirim;
                            }
                            Fiyat = Fiyat * sto.sto_birim3_katsayi * -1;

                            allText = DegerDegistirme(allText, "[3.birim_fiyat", Fiyat.ToString("N" + AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatOndalikHaneSayisi")._GetInt.ToString(), CultureInfo.CreateSpecificCulture("tr-TR")));
                        }
                        if (allText.Contains("[4.birim_fiyat"))
                        {
                            double Fiyat = _evrak.GetStokEklemeBilgileri(i).BirimFiyat.FiyatNetMasrafli;

                            if (AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatKdvDahilYazdir")._GetBoolean == true)
                            {
                                Fiyat += s.KdvTutariBirim;
                            }
                            Fiyat = Fiyat * sto.sto_birim4_katsayi * -1;

                            allText = DegerDegistirme(allText, "[4.birim_fiyat", Fiyat.ToString("N" + AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyatOndalikHaneSayisi")._GetInt.ToString(), CultureInfo.CreateSpecificCulture("tr-TR")));
                        }

                        // For a color- or size-tracked stock, the barcode comes from the line's
                        // color and size entries; otherwise it is the plain barcode for that unit
                        // number.
                        if (allText.Contains("[1.birim_barkod"))
                        {
                            if (sto.sto_renkDetayli == true || sto.sto_bedenli_takip == true)
                            {
                                // The first entry replaces every occurrence of the token, so later
                                // entries find nothing left to replace and the label shows the
                                // first entry's barcode. With no entries, the token stays in the
                                // text.
                                foreach (var renkbeden in s.renk_beden_hareketleri)
                                {
                                    int renkno = renkbeden.GetRenkNo();
                                    int bedenno = renkbeden.GetBedenNo();
                                    // Zeroes the dimension the stock does not track, so a
                                    // color-only stock is looked up with size 0 and a size-only
                                    // stock with color 0.
                                    if (sto.sto_renkDetayli == false)
                                    {
                                        renkno = 0;
                                    }
                                    if (sto.sto_bedenli_takip == false)
                                    {
                                        bedenno = 0;
                                    }
                                    allText = DegerDegistirme(allText, "[1.birim_barkod", BarkodSqlite.GetBarkodKodu(sto.sto_kod, 1, renkno, bedenno));
                                }
                            }
                            else
                            {
                                // Untracked stocks use the unit's barcode with no color or size.
                                allText = DegerDegistirme(allText, "[1.birim_barkod", BarkodSqlite.GetBarkodKodu(sto.sto_kod, 1));
                            }
                        }
                        if (allText.Contains("[2.birim_barkod"))
                        {
                            if (sto.sto_renkDetayli == true || sto.sto_bedenli_takip == true)
                            {
                                foreach (var renkbeden in s.renk_beden_hareketleri)
                                {
                                    int renkno = renkbeden.GetRenkNo();
                                    int bedenno = renkbeden.GetBedenNo();
                                    if (sto.sto_renkDetayli == false)
                                    {
                                        renkno = 0;
                                    }
                                    if (sto.sto_bedenli_takip == false)
                                    {
                                        bedenno = 0;
                                    }

                                    allText = DegerDegistirme(allText, "[2.birim_barkod", BarkodSqlite.GetBarkodKodu(sto.sto_kod, 2, renkno, bedenno));
                                }
                            }
                            else
                            {
                                allText = DegerDegistirme(allText, "[2.birim_barkod", BarkodSqlite.GetBarkodKodu(sto.sto_kod, 2));

                            }
                        }
                        if (allText.Contains("[3.birim_barkod"))
                        {
                            if (sto.sto_renkDetayli == true || sto.sto_bedenli_takip == true)
                            {
                                foreach (var renkbeden in s.renk_beden_hareketleri)
                                {
                                    int renkno = renkbeden.GetRenkNo();
                                    int bedenno = renkbeden.GetBedenNo();
                                    if (sto.sto_renkDetayli == false)
                                    {
                                        renkno = 0;
                                    }
                                    if (sto.sto_bedenli_takip == false)
                                    {
                                        bedenno = 0;
                                    }
                                    allText = DegerDegistirme(allText, "[3.birim_barkod", BarkodSqlite.GetBarkodKodu(sto.sto_kod, 3, renkno, bedenno));
                                }
                            }
                            else
                            {
                                allText = DegerDegistirme(allText, "[3.birim_barkod", BarkodSqlite.GetBarkodKodu(sto.sto_kod, 3));
                            }
                        }
                        if (allText.Contains("[4.birim_barkod"))
                        {
                            if (sto.sto_renkDetayli == true || sto.sto_bedenli_takip == true)
                            {
                                foreach (var renkbeden in s.renk_beden_hareketleri)
                                {
                                    int renkno = renkbeden.GetRenkNo();
                                    int bedenno = renkbeden.GetBedenNo();
                                    if (sto.sto_renkDetayli == false)
                                    {
                                        renkno = 0;
                                    }
                                    if (sto.sto_bedenli_takip == false)
                                    {
                                        bedenno = 0;
                                    }
                                    allText = DegerDegistirme(allText, "[4.birim_barkod", BarkodSqlite.GetBarkodKodu(sto.sto_kod, 4, renkno, bedenno));
                                }
                            }
                            else
                            {
                                allText = DegerDegistirme(allText, "[4.birim_barkod", BarkodSqlite.GetBarkodKodu(sto.sto_kod, 4));
                            }
                        }

                        // Color and size names are resolved through the stock's size and color
                        // definitions. As with barcodes, only the first entry takes effect.
                        if (allText.Contains("[renk"))
                        {
                            STOK_BEDEN_TANIMLARI bedentanimi = StokSqlite.GetStokBedenTanimi(sto.sto_beden_kodu);
                            STOK_RENK_TANIMLARI renktanimi = StokSqlite.GetStokRenkTanimi(sto.sto_renk_kodu);
                            foreach (var renkbeden in s.renk_beden_hareketleri)
                            {
                                string bedenadi = renkbeden.GetBedenAdi(bedentanimi);
                                string renkadi = renkbeden.GetRenkAdi(renktanimi);

                                allText = DegerDegistirme(allText, "[renk", renkadi);
                            }
                            // Clears any token still left, e.g. when the line has no color or size
                            // entries, so no raw [renk text reaches the printer.
                            allText = DegerDegistirme(allText, "[renk", "");

                        }
                        if (allText.Contains("[beden"))
                        {
                            STOK_BEDEN_TANIMLARI bedentanimi = StokSqlite.GetStokBedenTanimi(sto.sto_beden_kodu);
                            STOK_RENK_TANIMLARI renktanimi = StokSqlite.GetStokRenkTanimi(sto.sto_renk_kodu);
                            foreach (var renkbeden in s.renk_beden_hareketleri)
                            {
                                string bedenadi = renkbeden.GetBedenAdi(bedentanimi);
                                string renkadi = renkbeden.GetRenkAdi(renktanimi);

                                allText = DegerDegistirme(allText, "[beden", bedenadi);
                            }
                            allText = DegerDegistirme(allText, "[beden", "");
                        }
                        // The stock's origin, inserted as read.
                        if (allText.Contains("[mensei"))
                        {
                            string mense = StokSqlite.GetMensei(sto.sto_kod);
                            allText = DegerDegistirme(allText, "[mensei", mense);
                        }
                        // Date of the stock's last price change in the document's price list,
                        // warehouse and payment plan, printed as day.month.year hour:minute.
                        if (allText.Contains("[son_fiyat_degisiklik_tarihi"))
                        {
                            DateTime d = StokSqlite.GetFiyatDegisiklikTarihi(sto.sto_kod, _evrak.FiyatListesi.sfl_sirano, _evrak.KaynakDepo.dep_no, _evrak.odemeplani);
                            allText = DegerDegistirme(allText, "[son_fiyat_degisiklik_tarihi", d.ToString("dd.MM.yyyy HH:mm"));
                        }
                        if (allText.Contains("[son_fiyat2_degisiklik_tarihi"))
                        {
                            // The same date for the second price list, with the
                            // StokEtiketiFiyat2ListeNo value passed directly as the list number.
                            DateTime d = StokSqlite.GetFiyatDegisiklikTarihi(sto.sto_kod, AppBase.KullaniciParametreleri._GetParametre("StokEtiketiFiyat2ListeNo")._GetInt, _evrak.KaynakDepo.dep_no, _evrak.odemeplani);
                            allText = DegerDegistirme(allText, "[son_fiyat2_degisiklik_tarihi", d.ToString("dd.MM.yyyy HH:mm"));
                        }



                        // The print helpers take a list of texts. Each label goes as a one-item
                        // list, so every copy is a separate print call.
                        var _yazdirilacakLubelYazilari = new List<string>();
                        _yazdirilacakLubelYazilari.Add(allText);
                        bool _etiketyazdirildi;
                        if (NetworkuzerindenYazdir == false)
                        {
                            _etiketyazdirildi = StokFiyatEtiketiPrintHelper.Print(_yazdirilacakLubelYazilari, yBaslangicHex, yBitisHex, tEncoder, ySayfaBasinaGonder, ySonunaEklenecekSatirSayisi);
                        }
                        else
                        {
                            _etiketyazdirildi = StokFiyatEtiketiPrintHelper.PrintNetwork(_yazdirilacakLubelYazilari, yBaslangicHex, yBitisHex, tEncoder, ySayfaBasinaGonder, ySonunaEklenecekSatirSayisi, IpAdresi, Port);
                        }
                        // Only a confirmed print lowers the quantity, by one. On failure the
                        // helper's error shows for four seconds and the loop moves to the next
                        // copy, leaving that unit on the line.
                        if (_etiketyazdirildi == true)
                        {
                            s.sth_miktar -= 1;
                        }
                        else
                        {
                            UserDialogs.Instance.Toast(StokFiyatEtiketiPrintHelper.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
                        }

                    }
                    // Moves to the next line's data after all copies of this line.
                    i++;
                }
            }
            catch (Exception ex)
            {
                // Any exception, for instance from a missing template file, ends all remaining
                // printing and shows the full exception text. Execution then falls through to the
                // cleanup below.
                UserDialogs.Instance.Toast(AppResource.genel_yazdirma_hatasi + " : " + ex.ToString(), TimeSpan.FromMilliseconds(4000));
            }
            //yazdirildi olanlari listeden cikart
            var silinecekler = new List<int>();
            // Position counter that gives each line the index DeleteSatir expects.
            int sayi = 0;
            foreach (var s in _evrak.GetStokHareketleri())
            {
                // Only lines whose quantity reached zero or below are removed; a line left with
                // 0.7 stays.
                if (s.sth_miktar <= 0)
                {
                    silinecekler.Add(sayi);
                }
                sayi++;
            }
            silinecekler.Reverse();
            foreach (var index in silinecekler)
            {
                // Passes the PaketIleEklenenUrunSilinincePaketiSil setting and false; their effect
                // lies in DeleteSatir.
                _evrak.DeleteSatir(index, AppBase.KullaniciParametreleri._GetParametre("PaketIleEklenenUrunSilinincePaketiSil")._GetBoolean, false);
            }
            // Raises the document's change notification after the quantities and lines have
            // changed, then refreshes every view.
            _evrak.CallChangeEvent();
            EkranHepsiniGuncelle();
        }

        /// <summary>
        /// Replaces every occurrence of a bracketed token that begins with kontrol by deger and
        /// returns the new text. A token may carry a 1-based start and a length, as in
        /// [stok_ismi,3,4], to print only that slice of the value. Each pass handles the first
        /// remaining token and all identical copies of it, then looks again. Differing forms such
        /// as [stok_ismi] and [stok_ismi,1,5] are therefore each handled in their own pass.
        /// </summary>
        private static string DegerDegistirme(string all, string kontrol, string deger)
        {
            string alldegisiklik = all;

            // Ends when no text beginning with kontrol remains; each pass removes the token it
            // found.
            while (alldegisiklik.Contains(kontrol))
            {
                string degistirilecek = deger;

                // Cuts from the first match up to and including the first ] after it, giving the
                // full token such as [stok_ismi,3,4].
                int indexonecikar = alldegisiklik.IndexOf(kontrol);
                string birimyedeger = alldegisiklik.Substring(indexonecikar);

                birimyedeger = birimyedeger.Substring(0, birimyedeger.IndexOf("]") + 1);
                // A plain token like [stok_ismi] has no comma and gets the whole value.
                if (birimyedeger.Contains(","))
                {
                    string[] ilkikirket = birimyedeger.Split(',');
                    // Split yields the name, the start, and the length with its closing ]; the ]
                    // is stripped before parsing. Non-numeric parts make int.Parse throw.
                    int degeristenadet = int.Parse(ilkikirket[1]);
                    int degeriadeti = int.Parse((ilkikirket[2]).Remove((ilkikirket[2]).Length - 1, 1));
                    // Shortens the length when the slice would run past the end of the value. For
                    // value "ABCD", start 3 and length 4: 4 < 6, so the length becomes 4 - 2 = 2
                    // and the result is "CD". For "ABCDEFG" the length stays 4 and the result is
                    // "CDEF".
                    if (degistirilecek.Length < degeristenadet + degeriadeti - 1)
                        degeriadeti = degistirilecek.Length - (degeristenadet - 1);

                    // A start beyond the end of the value leaves a length of zero or less and
                    // yields empty text: "AB" with start 3 gives length 0 and "".
                    if (degeriadeti > 0)
                    {
                        degistirilecek = degistirilecek.Substring(degeristenadet - 1, degeriadeti);
                    }
                    else
                    {
                        degistirilecek = "";
                    }
                }

                // String.Replace swaps every identical token in the text, not only the first one
                // found.
                alldegisiklik = alldegisiklik.Replace(birimyedeger, degistirilecek);
            }

            return alldegisiklik;
        }

        /// <summary>
        /// Opens the Bluetooth label printer named by StokEtiketiBluetoothAygitIsmi. On failure it
        /// only shows the helper's error message and returns, so callers go on either way.
        /// </summary>
        public void StokEtiketiPrinterinaBaglan()
        {
            if (StokFiyatEtiketiPrintHelper.InitPrinter(AppBase.KullaniciParametreleri._GetParametre("StokEtiketiBluetoothAygitIsmi")._GetString, 0) == false)
            {
                UserDialogs.Instance.Toast(StokFiyatEtiketiPrintHelper.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
            }
        }

        /// <summary>
        /// Handler for the document's change event: refreshes the views first, then overwrites the
        /// autosave file with the whole document.
        /// </summary>
        public void _evrak_EvrakChanged(object sender, EventArgs e)
        {

            EkranHepsiniGuncelle();

            // Any exception from creating or writing the file is swallowed, so a failed autosave
            // never interrupts editing and shows no message.
            try
            {
                // FileMode.Create truncates an existing file, so the autosave holds only the
                // latest state.
                FileStream fs = new FileStream(GetAutosaveFileNameWithPath(), FileMode.Create);
                Evrak.WriteToStream(_evrak, fs, 999);
                fs.Close();
                fs.Dispose();
                fs = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refreshes each subview that has been created and skips those still null. The welcome
        /// view is refreshed only while KarsilamaGoster returns true.
        /// </summary>
        public void EkranHepsiniGuncelle()
        {
            System.Diagnostics.Stopwatch myStopwatch = new System.Diagnostics.Stopwatch();
            myStopwatch.Start();

            if (detayview != null)
                detayview.EkranGuncelle();

            if (KarsilamaGoster() && karsilamaview != null)
                karsilamaview.EkranGuncelle();

            if (sepetview != null)
                sepetview.EkranGuncelle();

            if (kayitview != null)
                kayitview.EkranGuncelle();

            if (ziyaretbitirview != null)
                ziyaretbitirview.EkranGuncelle();

            myStopwatch.Stop();
            // Elapsed milliseconds are divided by 1000 in integer math, so the log shows whole
            // seconds and anything under a second prints 0.
            System.Diagnostics.Debug.WriteLine("Ekran guncelle stopwatch:" + (myStopwatch.ElapsedMilliseconds / 1000).ToString());
        }


    }
}
