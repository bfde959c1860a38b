using Acr.UserDialogs;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.Depolar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.FenveliaMobil;
using Fenvelia.Mikro.Projeler;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.SorumlulukMerkezleri;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using System;
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppBase = Fenvelia.Mikro.XamarinForms.AppBase;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class AnaSayfa : ContentPage
    {
        /// <summary>
        /// Linear scan that keeps going after a match. The result is true if the tag appears at
        /// least once.
        /// </summary>
        bool MenuFavorilerdeVarMi(string Tag)
        {
            bool Sonuc = false;

            foreach (var item in AnaMenuFavoriler)
            {
                if (item == Tag)
                {
                    Sonuc = true;
                }
            }

            return Sonuc;
        }

        void MenuFavorilerDosyayaYaz()
        {
            try
            {
                // Favourites are stored as one comma-joined line. An empty list writes an empty
                // file.
                string Yaz = "";

                foreach (var item in AnaMenuFavoriler)
                {
                    if (Yaz != "")
                        Yaz += ",";

                    Yaz += item;
                }

                string DosyaAdi = "anamenufavoriler.menu";

                if (File.Exists(AppBase.FenveliaPlatformTools.GetFileNameWithPath(DosyaAdi)))
                    File.Delete(AppBase.FenveliaPlatformTools.GetFileNameWithPath(DosyaAdi));

                File.WriteAllText(AppBase.FenveliaPlatformTools.GetFileNameWithPath(DosyaAdi), Yaz);
            }
            catch (Exception)
            {
            }
        }
        void MenuFavorilerDosyayadanOku()
        {
            // The list is reset before reading, so a missing or unreadable file leaves no
            // favourites. Errors are swallowed.
            AnaMenuFavoriler = new List<string>();

            try
            {
                string DosyaAdi = "anamenufavoriler.menu";

                if (File.Exists(AppBase.FenveliaPlatformTools.GetFileNameWithPath(DosyaAdi)))
                {
                    // Splitting an empty file gives one empty entry, so the list then holds "". A
                    // tag that contains a comma would split into two entries.
                    var oku = File.ReadAllText(AppBase.FenveliaPlatformTools.GetFileNameWithPath(DosyaAdi)).Split(',');

                    foreach (var item in oku)
                    {
                        AnaMenuFavoriler.Add(item);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        void MenuFavorilerdenCikart(string Tag)
        {
            AnaMenuFavoriler.Remove(Tag);

            MenuFavorilerDosyayaYaz();

            EkranGuncelle();
        }
        void MenuFavorilereEkle(string Tag)
        {
            // Add does not check for duplicates. Remove in MenuFavorilerdenCikart drops only the
            // first match. Each change is saved to the file before the screen refresh.
            AnaMenuFavoriler.Add(Tag);

            MenuFavorilerDosyayaYaz();

            EkranGuncelle();
        }

        async void anamenu_OnFavoriClicked(MenuSecimi sender, AnaMenuItem item)
        {
            // The question is worded by the item's current state: add when the item is absent,
            // remove when it is present.
            string Sorgu = "Ana menüye eklemek istiyor musunuz?";

            if (item._FavorilerdeVar)
                Sorgu = "Ana menüden kaldırmak istiyor musunuz?";

            var Onay = await DisplayAlert(
                AppResource.genel_onay,
                Sorgu,
                AppResource.genel_evet,
                AppResource.genel_vazgec);

            if (Onay)
            {
                // The menu popup is removed from the layout before the favourites change so the
                // refresh redraws without it.
                if (sender != null)
                {
                    anayapi.Children.Remove(sender);

                    Popup = null;
                }

                if (item._FavorilerdeVar)
                    MenuFavorilerdenCikart(item._Tag);
                else
                    MenuFavorilereEkle(item._Tag);

                try
                {
                    sender.Dispose();
                    sender = null;


                    GC.Collect();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns midnight of the most recent day that matches startOfWeek. From a Wednesday with
        /// Monday as the start, the difference is 2, so it goes back 2 days. From a Sunday, -1
        /// becomes 6.
        /// </summary>
        private static DateTime StartOfWeek(DateTime dt, DayOfWeek startOfWeek)
        {
            int diff = dt.DayOfWeek - startOfWeek;
            if (diff < 0)
            {
                diff += 7;
            }

            return dt.AddDays(-1 * diff).Date;
        }

#if ANASAYFA_ESKI_MENU // repeats AnaSayfa.MenuTiklama's anamenu_OnClicked with an older menu's tags ("CariDetayi", "Medya" ...); the screens it opens (EvrakSecimi, Fotograflar, Mutabakat ...) stand nowhere, so it stays out of the build
        async void anamenu_OnClicked(MenuSecimi sender, AnaMenuItem item)
        {
            switch (item._Tag)
            {
                case "Cikis":
                    Kapat();

                    break;

                case "CariDetayi":
                    CariDetayiAc();

                    break;

                case "StokDetayi":
                    StokDetayiAc();

                    break;

                case "SiparisKarsilama":
                case "SiparisKarsilamaIrsaliye":
                    // The cast to object forces a reference null check and bypasses any overloaded
                    // operator.
                    if ((object)sender != null)
                    {
                        // Popups are sized to 95% of the current layout width and height,
                        // truncated to whole units.
                        SiparisEvrakSecimi _Secim = new SiparisEvrakSecimi(this,
                            anayapi,
                            (int)(anayapi.Bounds.Width * 95 / 100),
                            (int)(anayapi.Bounds.Height * 95 / 100),
                            enum_AramaSecenekleri._CariKodu);

                        // Popup holds the open popup so the back button can close it before
                        // leaving the page.
                        Popup = _Secim;

                        _Secim.OnSiparisEvrakSelected += Evraksecimi_OnSiparisEvrakSelected;
                        _Secim.OnCancel += Popup_OnCancel;

                        _Secim.Show();
                    }
                    break;

                case "AlinanIrsaliye":
                    if ((object)sender != null)
                    {
                        EvrakSecimi _Secim = new EvrakSecimi(this,
                            anayapi,
                            (int)(anayapi.Bounds.Width * 95 / 100),
                            (int)(anayapi.Bounds.Height * 95 / 100),
                            enum_AramaSecenekleri._CariKodu);

                        Popup = _Secim;

                        _Secim.OnGeriSecimiEvrakSelected += Evraksecimi_OnGeriSecimiEvrakSelected;
                        _Secim.OnCancel += Popup_OnCancel;

                        _Secim.Show();
                    }
                    break;

                case "AlinanFatura":
                    EvrakDetayAc(enum_GenelEvrakTipleri._ALINANFATURA);
                    break;

                case "AlinanIrsaliyeEIrsaliye":
                    EvrakDetayAc(enum_GenelEvrakTipleri._ALINANIRSALIYE);
                    break;

                case "AlinanTeklif":
                    EvrakDetayAc(enum_GenelEvrakTipleri._ALINANTEKLIF);
                    break;

                case "AlinanSiparis":
                    EvrakDetayAc(enum_GenelEvrakTipleri._ALINANSIPARIS);
                    break;

                case "VerilenIrsaliye":
                    EvrakDetayAc(enum_GenelEvrakTipleri._VERILENIRSALIYE);
                    break;
            
                case "VerilenFatura":
                    EvrakDetayAc(enum_GenelEvrakTipleri._VERILENFATURA);
                    break;

                case "VerilenTeklif":
                    EvrakDetayAc(enum_GenelEvrakTipleri._VERILENTEKLIF);
                    break;

                case "VerilenSiparis":
                    EvrakDetayAc(enum_GenelEvrakTipleri._VERILENSIPARIS);
                    break;

                case "VerilenTeklifDirekFatura":
                    EvrakDetayAc(enum_GenelEvrakTipleri._VERILENTEKLIF, true, false, false);
                    break;

                case "SAON_SatisKontrolluIadeAlisFaturasi":
                    // The flag field is true only during this call and is reset right after it
                    // returns.
                    SatisKontrolluIadeAlisFaturasiMi = true;
                    EvrakDetayAc(enum_GenelEvrakTipleri._ALINANFATURA, false,false,false);
                    SatisKontrolluIadeAlisFaturasiMi = false;
                    break;

                case "SAON_RafTransferi":
                    RafTransferiMi = true;
                    EvrakDetayAc(enum_GenelEvrakTipleri._DEPOTRANSFERFISI, false, false, false);
                    RafTransferiMi = false;
                    break;

                case "FirmaIciPlasiyerSatisiIrsaliye":
                    FirmaIciPlasiyerSatisiAc(enum_GenelEvrakTipleri._VERILENIRSALIYE);
                    break;

                case "FirmaIciPlasiyerSatisiFatura":
                    FirmaIciPlasiyerSatisiAc(enum_GenelEvrakTipleri._VERILENFATURA);
                    break;

                case "FirmaIciPlasiyerAlisiFatura":
                    FirmaIciPlasiyerAlisiAc(enum_GenelEvrakTipleri._ALINANFATURA);
                    break;

                case "AlinanSatisIrsaliye":
                    EvrakDetayAc(enum_GenelEvrakTipleri._ALINANIRSALIYE);
                    break;

                case "DepoTransferFisi":
                    EvrakDetayAc(enum_GenelEvrakTipleri._DEPOTRANSFERFISI);
                    break;

                case "SayimFisi":
                    EvrakDetayAc(enum_GenelEvrakTipleri._SAYIMFISI);
                    break;

                case "Mutabakat":
                    Mutabakat();
                    break;

                case "KarMarj":
                    MarjEkle();
                    break;

                case "HesapDestegi":
                    KarMarjHesap();
                    break;

                case "Medya":
                    Fotograflar _Fotograflar = new Fotograflar();

                    base.Navigation.PushAsync(_Fotograflar, false);
                    break;
            }
        }
#endif

        void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }
        protected override bool OnBackButtonPressed()
        {
            // With no popup open, back asks to leave the page. Otherwise it clears Popup only when
            // the popup reports it was hidden. Returning true always stops the default back
            // navigation.
            if (Popup == null)
            {
                Kapat();
            }
            else if (Popup._Hide())
            {
                Popup = null;
            }

            return true;
        }

        async void Kapat()
        {
            // The page is popped only after the user confirms.
            var Onay = await DisplayAlert(
                AppResource.genel_onay,
                AppResource.genel_cikis_yapmak_istiyor_musunuz,
                AppResource.genel_evet,
                AppResource.genel_vazgec);

            if (Onay)
                CikisYap();
        }
        void CikisYap()
        {
            base.Navigation.PopAsync();
        }

        void CariDetayiAc()
        {
            // The visit file name is per company, user and calendar day, with unpadded numbers.
            // Month 3, day 7 ends in "_3_7.zyr".
            string DosyaAdi = "ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString()
            + "_" + DateTime.Now.Day.ToString() + ".zyr";

            bool CariAcildi = false;

            // If today's visit file exists and reads correctly, its customer opens directly. Any
            // failure falls back to the customer picker.
            if (File.Exists(AppBase.FenveliaPlatformTools.GetFileNameWithPath(DosyaAdi)))
            {
                try
                {
                    var Oku = new FileStream(AppBase.FenveliaPlatformTools.GetFileNameWithPath(DosyaAdi), FileMode.Open);

                    Ziyaret Okunan = Ziyaret.ReadFromStream(Oku);

                    Oku.Close();
                    Oku.Dispose();

                    Cari _Cari = CariSqlite.GetCariByCariKod(Okunan.zyrt_Cari_Kodu, false,
                        AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);

                    Okunan = null;

                    CariDetayiAc(_Cari);

                    CariAcildi = true;
                }
                catch (Exception)
                {

                }
            }

            if (!CariAcildi)
            {
                // Enum.Parse throws if the stored default is not a name in the enum.
                AppBase.CariListelemeSecenek = (enum_CariListelemeSecenekleri)Enum.Parse(typeof(enum_CariListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultSecenek")._GetString);
                AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultAktifGrup")._GetString;

                CariSecimiSettings Ayarlar = new CariSecimiSettings();
                Ayarlar._KilitliCarileriKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKilitlileriKirmiziGoster")._GetBoolean;
                Ayarlar._ListelemeCariBakiyeGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariBakiyeGoster")._GetBoolean;
                Ayarlar._EFaturaAktif = AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean;
                Ayarlar._ListelemeCariKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKoduGoster")._GetBoolean;
                Ayarlar._ListelemeCariIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariIsmiGoster")._GetBoolean;
                Ayarlar.SiralamaSekli = (CariSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("ListelemeCariSiralamaSekli")._GetInt;
                Ayarlar.GenislikYuzdesi = 95;
                Ayarlar.YukseklikYuzdesi = 95;

                var _Secim = new CariSecimi(this, anayapi, Ayarlar);

                Popup = _Secim;

                _Secim.OnCariSelected += Carisecimi_OnCariSelected;
                _Secim.OnCancel += Popup_OnCancel;

                _Secim.Show();
            }
        }

        private void Carisecimi_OnCariSelected(CariSecimi sender, string Tag, Cari SelectedItem)
        {
            anayapi.Children.Remove(sender);

            Popup = null;

            CariDetayiAc(SelectedItem);

            sender.Dispose();
            sender = null;

            GC.Collect();
        }

        void test()
        {
            var git = new CariDetayi(CariSqlite.GetCariByCariKod("DBT-003", false,
                        AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString));

            base.Navigation.PushAsync(git, false);
        }

        void CariDetayiAc(Cari cari)
        {
            var git = new CariDetayi(cari);

            base.Navigation.PushAsync(git, false);
        }

        void StokDetayiAc()
        {
            AppBase.StokListelemeSecenek = (enum_StokListelemeSecenekleri)Enum.Parse(typeof(enum_StokListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultSecenek")._GetString);
            AppBase.StokListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultAktifGrup")._GetString;
            AppBase.StokListelemeAktifAltGrup = AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultAktifAltGrup")._GetString;

            StokSecimiSettings Ayarlar = new StokSecimiSettings();
            Ayarlar.GenislikYuzdesi = 95;
            Ayarlar.YukseklikYuzdesi = 95;

            Ayarlar.BaslikOzel = AppResource.evrakgirisi_stok_secimi;
            Ayarlar.SiralamaSekli = (enum_StokSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("StokAramaVarsayilanSiralamaSekli")._GetInt;

            Ayarlar.AlisFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("AlisFiyatKaynaklari")._GetString;
            Ayarlar.SatisFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
            Ayarlar.DigerFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("DigerFiyatKaynaklari")._GetString;
            Ayarlar.StokListelemeDepoMiktarGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeDepoMiktarGoster")._GetBoolean;

            Ayarlar.StokListelemeIskontoBilgisiGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIskontoBilgisiGoster")._GetBoolean;
            Ayarlar.StokListelemeAcikSiparisMiktariGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeAcikSiparisMiktariGoster")._GetBoolean;

            Ayarlar.ListelemeStokKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokKoduGoster")._GetBoolean;
            Ayarlar.ListelemeStokIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokIsmiGoster")._GetBoolean;

            Ayarlar.StokListelemeIkinciFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatGoster")._GetBoolean;
            Ayarlar.StokListelemeUcuncuFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatGoster")._GetBoolean;

            Ayarlar.ListelemeStokYabanciIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokYabanciIsmiGoster")._GetBoolean;
            Ayarlar.ListelemeStokKisaIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokKisaIsmiGoster")._GetBoolean;
            Ayarlar.StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle = AppBase.KullaniciParametreleri._GetParametre("StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle")._GetDouble;

            Ayarlar.ToplamDepoMiktarindanCikartilacakDepolar = AppBase.KullaniciParametreleri._GetParametre("ToplamDepoMiktarindanCikartilacakDepolar")._GetString;
            Ayarlar.DepoMiktarEksileriSifirGoster = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarEksileriSifirGoster")._GetBoolean;
            Ayarlar.DepoMiktarGosterimSekli = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarGosterimSekli")._GetString;

            Ayarlar.StokListelemeOlmayanStokKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeOlmayanStokKirmiziGoster")._GetBoolean;
            Ayarlar.StokListelemeFiyatCins = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatCins")._GetString;

            Ayarlar.StokListelemeFiyatKDVBilgiGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatKDVBilgiGoster")._GetBoolean;
            Ayarlar.StokListelemeFiyatKDVDahilGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatKDVDahilGoster")._GetBoolean;

            Ayarlar.StokListelemeIkinciFiyatListeNo = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatListeNo")._GetInt;
            Ayarlar.StokListelemeIkinciFiyatIsim = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatIsim")._GetString;

            Ayarlar.StokListelemeUcuncuFiyatListeNo = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatListeNo")._GetInt;
            Ayarlar.StokListelemeUcuncuFiyatIsim = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatIsim")._GetString;

            Ayarlar.FullTextKullan = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFullTextKullan")._GetBoolean;
            Ayarlar.BarkodlardaAra = AppBase.KullaniciParametreleri._GetParametre("StokAramaBarkodlardaAra")._GetBoolean;
            Ayarlar.WebSayfasinagonderileceklermi = (enum_StokListelemeWebSayfasinaGonderilecek)AppBase.KullaniciParametreleri._GetParametre("StokListelemeWebSayfasinaGonderilecek")._GetInt;

            Ayarlar.depono = AppBase.KullaniciParametreleri._GetParametre("StokListelemeDepoNo")._GetInt;
            Ayarlar.fiyatlistesi = Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatListesiSqlite.GetFiyatListesi(AppBase.KullaniciParametreleri._GetParametre("DefaultFiyatListeNo")._GetInt);
            Ayarlar.cari = new Fenvelia.Mikro.CariHesaplar.Cari();
            // The price date is set ten years back from now.
            Ayarlar.fiyattarih = DateTime.Now.AddYears(-10);
            Ayarlar.evraksatisalis = enum_SatisAlis._Satis;
            Ayarlar.odeme_plani = AppBase.KullaniciParametreleri._GetParametre("StokListelemeOdemePlani")._GetInt;
            Ayarlar.evraktipi = enum_GenelEvrakTipleri._FIYATARASTIRMA;
            Ayarlar.toptan_perakende = enum_toptan_perakende.Perakende;

            var _Secim = new StokSecimi(this, anayapi, Ayarlar);

            Popup = _Secim;

            _Secim.OnStokSelected += Stoksecimi_OnItemSelected;
            _Secim.OnCancel += Popup_OnCancel;

            _Secim.Show();
        }
        private void Stoksecimi_OnItemSelected(StokSecimi sender, string Tag, StokListItem SelectedItem)
        {
            anayapi.Children.Remove(sender);

            Popup = null;

            // Stock detail opens with colour and size pointers of 0.
            StokDetayiAc(SelectedItem.sto_kod, 0, 0);

            sender.Dispose();
            sender = null;

            GC.Collect();
        }

        void StokDetayiAc(string stok_kodu, int renk_pntr, int beden_pntr)
        {
            string cari_kodu = "";
            int odeme_plani = 0;
            // Customer code is empty and the payment plan is 0. Price list and warehouse come from
            // the user parameters.
            int fiyatlistesi = AppBase.KullaniciParametreleri._GetParametre("DefaultFiyatListeNo")._GetInt;
            int depono = AppBase.KullaniciParametreleri._GetParametre("StokListelemeDepoNo")._GetInt;

            var _StokDetayi = new StokDetayi(stok_kodu, cari_kodu, fiyatlistesi, depono, odeme_plani, AppBase.StokDetayAktifTab, renk_pntr, beden_pntr);

            base.Navigation.PushAsync(_StokDetayi, false);
        }

        private void Evraksecimi_OnSiparisEvrakSelected(SiparisEvrakSecimi sender, string Tag, List<SiparisEvrakListItem> SelectedItem)
        {
            anayapi.Children.Remove(sender);

            Popup = null;

            enum_GenelEvrakTipleri EvrakTipi;

            // Only the first selected item decides purchase or sales, and whether it is a pick
            // list. Every selected item is treated that way. An empty selection throws here.
            if (SelectedItem[0].sip_tip == enum_sip_tip.SIP_TIP_ALIS)
            {
                EvrakTipi = enum_GenelEvrakTipleri.AlisIrsaliyesi;
                // A parameter value of 1 turns the target from a waybill into an invoice. Any
                // other value keeps the waybill.
                if (AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisKarsilamaEvrakTipi")._GetInt == 1)
                    EvrakTipi = enum_GenelEvrakTipleri.AlisFaturasi;
            }
            else
            {
                EvrakTipi = enum_GenelEvrakTipleri.SatisIrsaliyesi;
                if (AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisKarsilamaEvrakTipi")._GetInt == 1)
                    EvrakTipi = enum_GenelEvrakTipleri.SatisFaturasi;
            }

            Evrak EvrakimYeni = YeniGenelEvrakOlustur(EvrakTipi,
            enum_KapamaSekli.NORMAL_KAPAT,
            enum_cha_normal_Iade.Normal,
            enum_cha_ticaret_turu.Normal_Alis_Satis,
            false,
            false,
            false);


            List<SIPARISLER> listeKarsilanacaklar = new List<SIPARISLER>();

            enum_sip_cins eSipCins = enum_sip_cins.SIPARIS;
            enum_sth_cins eSthCins = enum_sth_cins.SIPARISKARSILAMA;

            // Pick-list orders are read and filled as pick-list movements instead of ordinary
            // order fills.
            if (SelectedItem[0].sip_cins == enum_sip_cins.CEKLISTE)
            {
                eSipCins = enum_sip_cins.CEKLISTE;
                eSthCins = enum_sth_cins.CEKILENCEK;
            }

            enum_GenelEvrakTipleri enumEvrakTipi = enum_GenelEvrakTipleri._SIPARIS;

            // Orders are fetched with the _FATURA type when the new document is a sales waybill or
            // invoice, and with _SIPARIS otherwise.
            if (EvrakimYeni.evraktipi == enum_GenelEvrakTipleri.SatisIrsaliyesi ||
                EvrakimYeni.evraktipi == enum_GenelEvrakTipleri.SatisFaturasi)
                enumEvrakTipi = enum_GenelEvrakTipleri._FATURA;

            bool _UyariOnaylanmamisSiparisVardi = false;
            bool _UyariSiparisKapali = false;

            string sip_aciklama1 = "";
            string sip_aciklama2 = "";
            string sip_aciklama3 = "";
            string sip_aciklama4 = "";
            string sip_aciklama5 = "";
            string sip_aciklama6 = "";
            string sip_aciklama7 = "";
            string sip_aciklama8 = "";
            string sip_aciklama9 = "";
            string sip_aciklama10 = "";

            foreach (var item in SelectedItem)
            {
                var _Siparis = EvrakSqlite.GetEvrak(item.sip_evrakno_seri, item.sip_evrakno_sira, enumEvrakTipi,
                    AppBase.KullaniciParametreleri._GetParametre("AlternatifDovizCinsi")._GetInt, eSipCins, eSthCins);

                // The descriptions are overwritten on every selected order, so the last order in
                // the selection supplies them.
                sip_aciklama1 = _Siparis.aciklama1;
                sip_aciklama2 = _Siparis.aciklama2;
                sip_aciklama3 = _Siparis.aciklama3;
                sip_aciklama4 = _Siparis.aciklama4;
                sip_aciklama5 = _Siparis.aciklama5;
                sip_aciklama6 = _Siparis.aciklama6;
                sip_aciklama7 = _Siparis.aciklama7;
                sip_aciklama8 = _Siparis.aciklama8;
                sip_aciklama9 = _Siparis.aciklama9;
                sip_aciklama10 = _Siparis.aciklama10;

                foreach (var sip in _Siparis.GetSiparisler())
                {
                    bool karsilanacakmi = false;

                    // A line is a candidate only while its ordered quantity differs from the
                    // delivered quantity. The filters below can only turn a candidate off, never
                    // back on.
                    if (sip.sip_miktar != sip.sip_teslim_miktar)
                    {
                        // When only approved lines may be filled, a line with no approving user
                        // number (0) is dropped. It also raises the unapproved-lines toast.
                        if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaSadeceOnaylilar")._GetBoolean)
                            karsilanacakmi = true;
                        else
                        {
                            if (sip.sip_OnaylayanKulNo != 0)
                                karsilanacakmi = true;
                            else
                            {
                                karsilanacakmi = false;
                                _UyariOnaylanmamisSiparisVardi = true;
                            }
                        }
                    }

                    //*** sip_depono "0" bırakılıyor ise Tüm Depolar Karşılanabilir
                    //*** sip_depono "0" dışında bir değer var ise, sadece sip_depono ile eşleşen depodaki satırlar karşılanabilir.

                    if (SelectedItem[0].sip_tip == enum_sip_tip.SIP_TIP_ALIS)
                    {
                        // A warehouse parameter of 0 lets lines from every warehouse through. Any
                        // other value keeps only lines whose warehouse matches it.
                        if (AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisKarsilamaDepoNo")._GetInt != 0 &&
                            sip.sip_depono != AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisKarsilamaDepoNo")._GetInt)
                            karsilanacakmi = false;
                    }
                    else
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisKarsilamaDepoNo")._GetInt != 0 &&
                            sip.sip_depono != AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisKarsilamaDepoNo")._GetInt)
                            karsilanacakmi = false;
                    }

                    //*** Satir vazgecilmis
                    if (sip.sip_kapat_fl)
                    {
                        karsilanacakmi = false;
                        _UyariSiparisKapali = true;
                    }

                    // A unit pointer of 1 to 4 is dropped when that unit is not allowed to fill
                    // orders. Other pointer values pass unchanged.
                    switch (sip.sip_birim_pntr)
                    {
                        case 1:
                            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim1Karsilayabilir")._GetBoolean)
                                karsilanacakmi = false;
                            break;
                        case 2:
                            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim2Karsilayabilir")._GetBoolean)
                                karsilanacakmi = false;
                            break;
                        case 3:
                            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim3Karsilayabilir")._GetBoolean)
                                karsilanacakmi = false;
                            break;
                        case 4:
                            if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim4Karsilayabilir")._GetBoolean)
                                karsilanacakmi = false;
                            break;
                    }

                    // The minimum sellable unit is set by parameter: 1, 2 and 3 pick the unit-2,
                    // unit-3 and unit-4 coefficients, and 0 or any other value applies no minimum.
                    // The coefficient is negated to get the threshold, so a coefficient of -12
                    // gives 12. An order of 30 with 20 delivered leaves 10, which is below 12, so
                    // the line is skipped.
                    switch (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaKarsilayabilecegiMinimumBirim")._GetInt)
                    {
                        case 1:
                            double kalan = sip.sip_miktar - sip.sip_teslim_miktar;
                            double kol = sip.sto_birim2_katsayi * -1;

                            if (kalan < kol)
                                karsilanacakmi = false;
                            break;

                        case 2:
                            double kalan2 = sip.sip_miktar - sip.sip_teslim_miktar;
                            double paket = sip.sto_birim3_katsayi * -1;

                            if (kalan2 < paket)
                                karsilanacakmi = false;
                            break;

                        case 3:
                            double kalan3 = sip.sip_miktar - sip.sip_teslim_miktar;
                            double koli = sip.sto_birim4_katsayi * -1;

                            if (kalan3 < koli)
                                karsilanacakmi = false;
                            break;

                        case 0:
                            break;
                    }

                    if (karsilanacakmi)
                        listeKarsilanacaklar.Add(sip);
                }

                // SetCari runs once per selected order, so the customer, delivery address, payment
                // plan, representative, price list, currency and rate of the last order win.
                EvrakimYeni.SetCari(_Siparis.cari, _Siparis.sevkadresno, _Siparis.odemeplani, _Siparis.TemsilciKodu,
                    _Siparis.FiyatListesi, _Siparis.dovizcinsi, _Siparis.kur);
            }

            if (listeKarsilanacaklar.Count > 0)
            {
                if (SelectedItem[0].sip_tip == enum_sip_tip.SIP_TIP_ALIS)
                {
                    // Payment plan, project and cost centre are taken from the first order line
                    // that passed the filters, not from each line.
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaOdemePlaniSiparistenGetir")._GetBoolean)
                        EvrakimYeni.SetOdemePlani(listeKarsilanacaklar[0].sip_opno);

                    bool _BilgiKarsilamaAciklamaSiparistenGetir = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaAciklamaSiparistenGetir")._GetBoolean;
                    bool _BilgiKarsilamaProjeSiparistenGetir = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaProjeSiparistenGetir")._GetBoolean;
                    bool _BilgiKarsilamaSorumlulukMerkeziSiparistenGetir = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaSorumlulukMerkeziSiparistenGetir")._GetBoolean;

                    if (_BilgiKarsilamaAciklamaSiparistenGetir)
                    {
                        // Only non-empty descriptions are copied, so an empty order field leaves
                        // the new document's value as it is.
                        if (sip_aciklama1 != "")
                            EvrakimYeni.SetAciklama1(sip_aciklama1);
                        if (sip_aciklama2 != "")
                            EvrakimYeni.SetAciklama2(sip_aciklama2);
                        if (sip_aciklama3 != "")
                            EvrakimYeni.SetAciklama3(sip_aciklama3);
                        if (sip_aciklama4 != "")
                            EvrakimYeni.SetAciklama4(sip_aciklama4);
                        if (sip_aciklama5 != "")
                            EvrakimYeni.SetAciklama5(sip_aciklama5);
                        if (sip_aciklama6 != "")
                            EvrakimYeni.SetAciklama6(sip_aciklama6);
                        if (sip_aciklama7 != "")
                            EvrakimYeni.SetAciklama7(sip_aciklama7);
                        if (sip_aciklama8 != "")
                            EvrakimYeni.SetAciklama8(sip_aciklama8);
                        if (sip_aciklama9 != "")
                            EvrakimYeni.SetAciklama9(sip_aciklama9);
                        if (sip_aciklama10 != "")
                            EvrakimYeni.SetAciklama10(sip_aciklama10);
                    }

                    if (_BilgiKarsilamaProjeSiparistenGetir)
                    {
                        if (listeKarsilanacaklar[0].sip_projekodu != "")
                            EvrakimYeni.SetProje(ProjeSqlite.GetProje(listeKarsilanacaklar[0].sip_projekodu));
                    }

                    if (_BilgiKarsilamaSorumlulukMerkeziSiparistenGetir)
                    {
                        if (listeKarsilanacaklar[0].sip_stok_sormerk != "")
                            EvrakimYeni.SetSorumlulukMerkezi(SorumlulukMerkeziSqlite
                                .GetSorumlulukMerkezi(listeKarsilanacaklar[0].sip_stok_sormerk));
                    }
                }
                else
                {
                    if (AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisKarsilamaOdemePlaniSiparistenGetir")._GetBoolean)
                        EvrakimYeni.SetOdemePlani(listeKarsilanacaklar[0].sip_opno);
                }

                // For pick lists the document switches to the check trade type and takes the
                // export code from the first accepted line.
                if (SelectedItem[0].sip_cins == enum_sip_cins.CEKLISTE)
                {
                    EvrakimYeni.SetEximKodu(listeKarsilanacaklar[0].sip_Exp_Imp_Kodu);

                    EvrakimYeni.ticaretturu = enum_cha_ticaret_turu.Cek_Girisi_Cikisi;

                    if (AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiCekiListesiAktif")._GetBoolean)
                        EvrakimYeni.Parametreler.CekiListesi.Olustur = true;
                }
            }


            // All accepted lines are added in one call, in the order they were collected.
            EvrakimYeni.AddSiparisHareketi(listeKarsilanacaklar, true);

            // The source warehouse comes from the first order line on the new document. At least
            // one line must have been added, or indexing [0] throws.
            if (listeKarsilanacaklar.Count > 0)
                EvrakimYeni.SetKaynakDepo(DepoSqlite.GetDepo((EvrakimYeni.GetSiparisler()[0].sip_depono)), false);

            if (_UyariOnaylanmamisSiparisVardi)
            {
                UserDialogs.Instance.Toast(AppResource.evrakgirisi_sipariste_onaylanmamis_satirlar_var,
                    TimeSpan.FromSeconds(2));
            }

            if (_UyariSiparisKapali)
            {
                UserDialogs.Instance.Toast(AppResource.evrakgirisi_sipariste_vazgecilen_satirlar_var,
                    TimeSpan.FromSeconds(2));
            }



            //*** Secim Listesi elden çıkarılıyor.

            sender.Dispose();
            sender = null;

            GC.Collect();

            // The customer check runs before the series is set, and the e-invoice rule below may
            // replace its result.
            enum_evrak_cari_secilebilir_sonuc enum_evrak_Cari_seciriliyor_sonuc = EvrakimYeni.IsCariSecilebilir(EvrakimYeni.cari);


            // A purchase waybill for an e-invoice customer gets the e-invoice series. When
            // e-invoice customers may not be invoiced, the document is also blocked even if the
            // check passed.
            if (EvrakimYeni.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi &&
                AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean &&
                CariSqlite.GetEFaturaCarisiMi(EvrakimYeni.cari.cari_kod))
            {
                EvrakimYeni.SetEvrakNoSeri(AppBase.KullaniciParametreleri._GetParametre("EFaturaEvrakSeri")._GetString);

                if (AppBase.KullaniciParametreleri._GetParametre("EFaturaCarilerineFaturaKesilemez")._GetBoolean &&
                    (EvrakimYeni.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi))
                {
                    enum_evrak_Cari_seciriliyor_sonuc = enum_evrak_cari_secilebilir_sonuc.E_FATURA_CARISI_OLDUGU_ICIN_FATURA_KESEMEZSINIZ;
                }
            }

            // A purchase invoice for an e-waybill customer gets the e-waybill series.
            if (EvrakimYeni.evraktipi == enum_GenelEvrakTipleri.AlisFaturasi &&
                AppBase.KullaniciParametreleri._GetParametre("EIrsaliyeAktif")._GetBoolean &&
                CariSqlite.GetEIrsaliyeCarisiMi(EvrakimYeni.cari.cari_kod))
            {
                EvrakimYeni.SetEvrakNoSeri(AppBase.KullaniciParametreleri._GetParametre("EIrsaliyeEvrakSeri")._GetString);
            }


            // The document screen opens only on an OK result. Any other result is shown as a
            // localized error and nothing is saved.
            if (enum_evrak_Cari_seciriliyor_sonuc == enum_evrak_cari_secilebilir_sonuc.OK)
            {
                EvrakDetayAc(EvrakimYeni);
            }
            else
            {
                HataGoster(AppResource.genel_hata, enum_evrak_Cari_seciriliyor_sonuc.EnumToLocalizedString());
            }
        }

        void EvrakDetayAc(enum_GenelEvrakTipleri Secenek, bool VerilenTeklifMi, bool SatisKontrolluIadeAlisFaturasiMi, bool RafTransferiMi)
        {
            string _cari_kodu = "";
            // A delivery address of -1 and an empty customer mean no visit was read.
            int _sevkadresno = -1;

            string DosyaAdi = "ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString()
                + "_" + DateTime.Now.Day.ToString() + ".zyr";

            if (File.Exists(AppBase.FenveliaPlatformTools.GetFileNameWithPath(DosyaAdi)))
            {
                try
                {
                    var Oku = new FileStream(AppBase.FenveliaPlatformTools.GetFileNameWithPath(DosyaAdi), FileMode.Open);

                    Ziyaret Okunan = Ziyaret.ReadFromStream(Oku);

                    Oku.Close();
                    Oku.Dispose();

                    _cari_kodu = Okunan.zyrt_Cari_Kodu;
                    _sevkadresno = Okunan.zyrt_Cari_Adres_No;

                    Okunan = null;
                }
                catch (Exception)
                {

                }
            }

            // A non-empty default customer parameter overrides the customer from the visit file
            // but keeps its address number.
            if (AppBase.KullaniciParametreleri._GetParametre("DefaultCariKodu")._GetString != "")
                _cari_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultCariKodu")._GetString;

            EvrakDetayAc(Secenek, _cari_kodu, _sevkadresno, VerilenTeklifMi, SatisKontrolluIadeAlisFaturasiMi, RafTransferiMi);

        }

    }
}
