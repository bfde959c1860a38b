/*
 * Routes a tap on a main-menu item of this page to the submenu, report, document entry or screen
 * it stands for. When the tapped item has child items, a new MenuSecimi popup is opened over
 * anayapi and its click event is wired back to this same handler, so nested menus are walked by
 * repeated calls of one method. Otherwise the item's tag is switched on. Many cases read user
 * parameters through AppBase.KullaniciParametreleri: one can require a data update first, in which
 * case the wanted action is stored in the GuncellemeSonrasi page fields before GuncellemeCalistir
 * runs, and others require an active visit. The popup that raised the click is taken out of
 * anayapi at the start and, on all but two paths, disposed at the end.
 */
using System;
using System.Collections.Generic;
// using Fenvelia.Mikro.Evrak; (names no namespace of the tree)
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.FenveliaMobil;
using Acr.UserDialogs;
using CarouselView.FormsPlugin.Abstractions;
using Fenvelia.Mikro.XamarinForms.Gorunumler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
// using Fenvelia.Mikro.XamarinForms.Icerik; (names no namespace of the tree)
using Fenvelia.Mikro.XamarinForms.Menu;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Fenvelia.Mikro.Rapor;
// using Fenvelia.Mikro.XamarinForms.Uygulamalar.Bilgiler; (names no namespace of the tree)

using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.Siparis;

using Xamarin.Essentials;
using System.IO;

using Xamarin.Forms;
// using Fenvelia.Model; (names no namespace of the tree)
using Environment = System.Environment;
using Xamarin.Forms.Xaml;
using Mono.Data.Sqlite;
using FFImageLoading.Forms;
// using Fenvelia.BarkodOkuyucu; (names no namespace of the tree)
using Xamarin.CommunityToolkit.Extensions;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
	public partial class AnaSayfa : ContentPage
	{
        /// <summary>
        /// Handles a click raised by a MenuSecimi popup, passed as sender, for the tapped entry
        /// item, and tolerates a null sender. Being async void, it cannot be awaited by its caller.
        /// Code after each await, including the final disposal, resumes only once the PushAsync it
        /// waits on completes. Two paths return before the disposal at the end: opening a submenu,
        /// and ending a visit when none is active.
        /// </summary>
        private async void anamenu_OnClicked(MenuSecimi sender, AnaMenuItem item)
        {
            // With a null sender the removal is skipped; the cast and Dispose at the end then
            // throw, and the empty catch there absorbs that.
            if (sender is not null)
            {
                // The popup is detached from anayapi before anything else runs, so it is gone from
                // the screen even when the tap only shows an error or opens another popup. Popup
                // is cleared because the popup it pointed to is gone; it is set again below when a
                // new popup opens.
                anayapi.Children.Remove(sender);
                Popup = null;
            }

            // Any child items make the item a group: its children are shown in a new popup and its
            // tag is not looked at. _Items is read directly, so it must not be null when this line
            // runs.
            if (item._Items.Count > 0)
            {
                MenuSecimiSettings secenek = new MenuSecimiSettings();

                // The submenu title comes from the tapped group. The other settings fix the
                // layout: 95 percent of width and height, two columns, text size 16, icon height
                // 70, and 115 as the width used for the column calculation.
                secenek.Baslik = item._Baslik;
                secenek.GenislikYuzdesi = 95;
                secenek.YukseklikYuzdesi = 95;
                secenek.KolonSayisi = 2;
                secenek.TextSize = 16;
                secenek.KolonHesabiGenislik = 115;
                secenek.IconHeight = 70;

                // The submenu gets this page and anayapi as its host and the group's children as
                // its entries. It is stored in Popup before Show, so the page's single popup
                // reference points at what is now open.
                MenuSecimi menu1 = new MenuSecimi(this, anayapi, secenek, item._Items);

                Popup = menu1;

                // OnClicked is wired to this same method, so a tap inside the submenu enters here
                // again with the submenu as sender. That call removes and disposes the submenu,
                // and a deeper group opens one more level the same way. Cancel and favourite taps
                // go to Popup_OnCancel and anamenu_OnFavoriClicked.
                menu1.OnCancel += Popup_OnCancel;
                menu1.OnClicked += anamenu_OnClicked;
                menu1.OnFavoriClicked += anamenu_OnFavoriClicked;

                menu1.Show();
                // Returns before the disposal at the end of the method: the popup that raised this
                // click has already been removed from anayapi above, but it is not disposed on
                // this path.
                return;
            }
            else
            {
                // Leaf item: the tag picks the action. A tag that matches no case, null included,
                // does nothing here and falls through to the disposal of sender.
                switch (item._Tag)
                {
                    // Each report case follows one pattern. When RaporAlmadanOnceGuncelle is true,
                    // GuncellemeSonrasiIslem is set to RaporAc, the report name is stored in
                    // GuncellemeSonrasiHangiRapor, and GuncellemeCalistir is started; this method
                    // itself never calls RaporAc on that branch. When it is false, RaporAc runs at
                    // once with the same name. Both fields are written before the call, so they
                    // hold the new values when GuncellemeCalistir begins.
                    case "yapilacak_tahsilatlar_analizi":
                        if (AppBase.KullaniciParametreleri._GetParametre("RaporAlmadanOnceGuncelle")._GetBoolean)
                        {
                            GuncellemeSonrasiIslem = "RaporAc";
                            GuncellemeSonrasiHangiRapor = "Yapilacak_Tahsilatlar_Analizi";
                            // Every GuncellemeCalistir call in this method passes the same three
                            // true arguments.
                            GuncellemeCalistir(true, true, true);
                        }
                        else
                        {
                            RaporAc("Yapilacak_Tahsilatlar_Analizi");
                        }
                        break;

                    // In each report case the stored name and the name passed directly are
                    // identical. Changing one without the other would make the update path open a
                    // different report than the direct path.
                    case "hareket_gormeyen_cariler":
                        if (AppBase.KullaniciParametreleri._GetParametre("RaporAlmadanOnceGuncelle")._GetBoolean)
                        {
                            GuncellemeSonrasiIslem = "RaporAc";
                            GuncellemeSonrasiHangiRapor = "Hareket_Gormeyen_Cariler";
                            GuncellemeCalistir(true, true, true);
                        }
                        else
                        {
                            RaporAc("Hareket_Gormeyen_Cariler");
                        }
                        break;

                    // Same report pattern; the report name is the tag with each word capitalised.
                    case "stok_envanter_analizi":
                        if (AppBase.KullaniciParametreleri._GetParametre("RaporAlmadanOnceGuncelle")._GetBoolean)
                        {
                            GuncellemeSonrasiIslem = "RaporAc";
                            GuncellemeSonrasiHangiRapor = "Stok_Envanter_Analizi";
                            GuncellemeCalistir(true, true, true);
                        }
                        else
                        {
                            RaporAc("Stok_Envanter_Analizi");
                        }
                        break;

                    // Same report pattern, for the bank report name.
                    case "banka_durum_analizi":
                        if (AppBase.KullaniciParametreleri._GetParametre("RaporAlmadanOnceGuncelle")._GetBoolean)
                        {
                            GuncellemeSonrasiIslem = "RaporAc";
                            GuncellemeSonrasiHangiRapor = "Banka_Durum_Analizi";
                            GuncellemeCalistir(true, true, true);
                        }
                        else
                        {
                            RaporAc("Banka_Durum_Analizi");
                        }
                        break;

                    // Same report pattern, for the cash report name.
                    case "kasa_durum_analizi":
                        if (AppBase.KullaniciParametreleri._GetParametre("RaporAlmadanOnceGuncelle")._GetBoolean)
                        {
                            GuncellemeSonrasiIslem = "RaporAc";
                            GuncellemeSonrasiHangiRapor = "Kasa_Durum_Analizi";
                            GuncellemeCalistir(true, true, true);
                        }
                        else
                        {
                            RaporAc("Kasa_Durum_Analizi");
                        }
                        break;

                    // Same report pattern, for the sales report name.
                    case "satis_analizi":
                        if (AppBase.KullaniciParametreleri._GetParametre("RaporAlmadanOnceGuncelle")._GetBoolean)
                        {
                            GuncellemeSonrasiIslem = "RaporAc";
                            GuncellemeSonrasiHangiRapor = "Satis_Analizi";
                            GuncellemeCalistir(true, true, true);
                        }
                        else
                        {
                            RaporAc("Satis_Analizi");
                        }
                        break;

                    // Same report pattern, for the order report name.
                    case "siparis_analizi":
                        if (AppBase.KullaniciParametreleri._GetParametre("RaporAlmadanOnceGuncelle")._GetBoolean)
                        {
                            GuncellemeSonrasiIslem = "RaporAc";
                            GuncellemeSonrasiHangiRapor = "Siparis_Analizi";
                            GuncellemeCalistir(true, true, true);
                        }
                        else
                        {
                            RaporAc("Siparis_Analizi");
                        }
                        break;

                    // The tag temsilci_raporu maps to the report name Temsilci_Gunluk_Raporu. It
                    // is the only report case here whose name is not simply its tag with
                    // capitalised words, and both branches use that name.
                    case "temsilci_raporu":
                        if (AppBase.KullaniciParametreleri._GetParametre("RaporAlmadanOnceGuncelle")._GetBoolean)
                        {
                            GuncellemeSonrasiIslem = "RaporAc";
                            GuncellemeSonrasiHangiRapor = "Temsilci_Gunluk_Raporu";
                            GuncellemeCalistir(true, true, true);
                        }
                        else
                        {
                            RaporAc("Temsilci_Gunluk_Raporu");
                        }
                        break;

                    case "stok_detayi":
                        {
                            // Stock and customer detail open through their own helpers, with no
                            // parameter check, visit check or update step.
                            StokDetayiAc();
                            break;
                        }

                    case "cari_detayi":
                        {
                            CariDetayiAc();
                            break;
                        }

                    case "stok_fiyat_gor_kamera":
                        {
                            // The camera price screen is pushed with animation off. Every
                            // PushAsync in this method passes false as its second argument, and
                            // the disposal at the end waits for the push to finish.
                            StokFiyatGorKamera StokFiyatGorKameraEkrani = new StokFiyatGorKamera();
                            await Navigation.PushAsync(StokFiyatGorKameraEkrani, false);
                            break;
                        }

                    case "cari_yeni_cari_olustur":
                        {
                            // Creating a customer is gated only by YeniCariAcabilir. No update
                            // step and no visit check apply here.
                            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariAcabilir")._GetBoolean)
                            {
                                YeniCariOlustur YeniCariEkrani = new YeniCariOlustur();
                                await Navigation.PushAsync(YeniCariEkrani, false);
                            }
                            else
                            {
                                // When the permission is missing, the user gets a permission
                                // error, no page opens, and the method still reaches the disposal
                                // at the end.
                                HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
                            }
                            break;
                        }

                    case "alinan_siparis":
                        {
                            // Document entry gate. The error is shown only when the parameter for
                            // entering this document outside a visit is false and
                            // AktifZiyaretVarMi reports no active visit. Because && stops early,
                            // AktifZiyaretVarMi is not called when the parameter is true. For
                            // example, parameter false with an active visit passes the gate, while
                            // parameter false with no visit shows anamenu_ziyaret_yok_mesaj.
                            if (!AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisZiyaretDisiGirebilir")._GetBoolean && !AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.genel_hata, AppResource.anamenu_ziyaret_yok_mesaj);
                            }
                            else
                            {
                                // With EvrakGirisiYapmadanOnceGuncelle false, the document opens
                                // now through EvrakDetayAc. With it true, the same document type
                                // and flags are stored in page fields and GuncellemeCalistir is
                                // started instead.
                                if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                                {
                                    EvrakDetayAc(enum_GenelEvrakTipleri.AlinanSiparis, false, false, false);
                                }
                                else
                                {
                                    // The three booleans written here equal, in order, the last
                                    // three arguments given to EvrakDetayAc on the other branch.
                                    // This holds for every document case in this method, so a new
                                    // case should keep both branches in step. All three are
                                    // written each time, so values left by an earlier click do not
                                    // carry over.
                                    GuncellemeSonrasiIslem = "EvrakAc";
                                    GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.AlinanSiparis;
                                    GuncellemeSonrasiVerilenTeklifMi = false;
                                    SatisKontrolluIadeAlisFaturasiMi = false;
                                    RafTransferiMi = false;
                                    GuncellemeCalistir(true, true, true);
                                }
                            }
                            break;
                        }

                    case "alinan_siparis_karsilama":
                        {
                            // Received-order fulfilment shows a SiparisEvrakSecimi popup rather
                            // than pushing a page. Single selection, shown customer titles, an
                            // empty customer code, date-time-depth ordering, the
                            // teslimdurumu_TeslimAlinanlar filter and the normal order kind are
                            // fixed.
                            SiparisEvrakSecimiSettings secenek = new SiparisEvrakSecimiSettings();

                            secenek.Tag = "sipariskarsilama";
                            secenek.BaslikOzel = AppResource.evrakgirisi_siparis_karsilama;
                            secenek.GenislikYuzdesi = 95;
                            secenek.YukseklikYuzdesi = 95;
                            secenek.MultiSelect = false;
                            secenek.SiparisTipi = enum_sip_tip.SiparisTip_Alinan;
                            // The warehouse number for received orders comes from the
                            // AlinanSiparisKarsilamaDepoNo parameter, read as an integer.
                            secenek.DepoNo = AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisKarsilamaDepoNo")._GetInt;
                            secenek.CariUnvanGoster = true;
                            secenek.CariKodu = "";
                            secenek.SiparisSiralamaSekli = enum_sip_orderby.sipOrderbyTarih_Saat_Derinlik;
                            secenek.TeslimDurumu = siparis_teslim_durumu.teslimdurumu_TeslimAlinanlar;
                            secenek.SiparisCinsi = enum_sip_cins.sip_cinsi_normal;

                            // Only the received-order case has this option. DisTicaretDahilMi is
                            // only ever set to true here; otherwise it keeps the settings object's
                            // initial value.
                            if (AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisKarsilamaIhracatGoster")._GetBoolean)
                            {
                                secenek.DisTicaretDahilMi = true;
                            }

                            // bugun is today at midnight, rebuilt from its year, month and day. It
                            // feeds the week and month ranges, while cases 0 to 2 use DateTime.Now
                            // with its time of day.
                            DateTime bugun = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                            // The AlinanSiparisKarsilamaTeslimTarihi parameter picks the date
                            // range. A value outside 0 to 4 matches no case and leaves
                            // baslangic_tarihi and bitis_tarihi as the new settings object set
                            // them.
                            switch (AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisKarsilamaTeslimTarihi")._GetInt)
                            {
                                case 0:
                                    // Case 0 spans from ten years before the current moment to ten
                                    // years after it, which in practice leaves dates unrestricted.
                                    secenek.baslangic_tarihi = DateTime.Now.AddYears(-10);
                                    secenek.bitis_tarihi = DateTime.Now.AddYears(10);
                                    break;

                                case 1:
                                    // Cases 1 and 2 set start and end to the same instant: the
                                    // current moment, or exactly one day earlier. The time of day
                                    // is included in both.
                                    secenek.baslangic_tarihi = DateTime.Now;
                                    secenek.bitis_tarihi = DateTime.Now;
                                    break;

                                case 2:
                                    secenek.baslangic_tarihi = DateTime.Now.AddDays(-1);
                                    secenek.bitis_tarihi = DateTime.Now.AddDays(-1);
                                    break;

                                case 3:
                                    // Case 3: the start is what StartOfWeek returns for bugun with
                                    // Monday. The end is that value plus 6 days, 23 hours, 59
                                    // minutes, 59 seconds and 99 milliseconds, so a week starting
                                    // at midnight ends at 23:59:59.099 on its seventh day.
                                    // StartOfWeek is called twice with the same input.
                                    secenek.baslangic_tarihi = StartOfWeek(bugun, DayOfWeek.Monday);
                                    secenek.bitis_tarihi = StartOfWeek(bugun, DayOfWeek.Monday).AddDays(6).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);
                                    break;

                                case 4:
                                    // Case 4: the start is the first of the current month at
                                    // midnight. The end is the start plus one month minus one day,
                                    // which is the month's last day, followed by 23:59:59.099. For
                                    // a 30-day month, day 1 moves to day 1 of the next month, then
                                    // back to day 30.
                                    secenek.baslangic_tarihi = new DateTime(bugun.Year, bugun.Month, 1);
                                    secenek.bitis_tarihi = secenek.baslangic_tarihi.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);
                                    break;
                            }

                            // The selector is hosted by this page in anayapi and becomes the
                            // page's Popup before Show.
                            SiparisEvrakSecimi evraksecimi1 = new SiparisEvrakSecimi(this, anayapi, secenek);

                            Popup = evraksecimi1;

                            // A chosen order goes to Evraksecimi_OnSiparisEvrakSelected and a
                            // cancel goes to Popup_OnCancel. Both fulfilment cases share this
                            // handler and the Tag value sipariskarsilama. They differ only in
                            // order type, parameter names and the export option.
                            evraksecimi1.OnSiparisEvrakSelected += Evraksecimi_OnSiparisEvrakSelected;
                            evraksecimi1.OnCancel += Popup_OnCancel;
                            evraksecimi1.Show();

                            break;
                        }

                    case "verilen_siparis_karsilama":
                        {
                            // Mirror of the received-order case for given orders: it uses
                            // SiparisTip_Verilen and the VerilenSiparisKarsilama parameters, and
                            // it never sets DisTicaretDahilMi.
                            SiparisEvrakSecimiSettings secenek = new SiparisEvrakSecimiSettings();

                            secenek.Tag = "sipariskarsilama";
                            secenek.BaslikOzel = AppResource.evrakgirisi_siparis_karsilama;
                            secenek.GenislikYuzdesi = 95;
                            secenek.YukseklikYuzdesi = 95;
                            secenek.MultiSelect = false;
                            secenek.SiparisTipi = enum_sip_tip.SiparisTip_Verilen;
                            secenek.DepoNo = AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisKarsilamaDepoNo")._GetInt;
                            secenek.CariUnvanGoster = true;
                            secenek.CariKodu = "";
                            secenek.SiparisSiralamaSekli = enum_sip_orderby.sipOrderbyTarih_Saat_Derinlik;
                            secenek.TeslimDurumu = siparis_teslim_durumu.teslimdurumu_TeslimAlinanlar;
                            secenek.SiparisCinsi = enum_sip_cins.sip_cinsi_normal;

                            DateTime bugun = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                            // Offers the same five range choices as the received-order case, read
                            // from VerilenSiparisKarsilamaTeslimTarihi. A value outside 0 to 4
                            // leaves the range as the settings object had it.
                            switch (AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisKarsilamaTeslimTarihi")._GetInt)
                            {
                                case 0:
                                    secenek.baslangic_tarihi = DateTime.Now.AddYears(-10);
                                    secenek.bitis_tarihi = DateTime.Now.AddYears(10);
                                    break;

                                case 1:
                                    secenek.baslangic_tarihi = DateTime.Now;
                                    secenek.bitis_tarihi = DateTime.Now;
                                    break;

                                case 2:
                                    secenek.baslangic_tarihi = DateTime.Now.AddDays(-1);
                                    secenek.bitis_tarihi = DateTime.Now.AddDays(-1);
                                    break;

                                case 3:
                                    secenek.baslangic_tarihi = StartOfWeek(bugun, DayOfWeek.Monday);
                                    secenek.bitis_tarihi = StartOfWeek(bugun, DayOfWeek.Monday).AddDays(6).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);
                                    break;

                                case 4:
                                    secenek.baslangic_tarihi = new DateTime(bugun.Year, bugun.Month, 1);
                                    secenek.bitis_tarihi = secenek.baslangic_tarihi.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);
                                    break;
                            }

                            // As in the received-order case, the selector replaces Popup and
                            // reports a selection or a cancel through the same two handlers.
                            SiparisEvrakSecimi evraksecimi1 = new SiparisEvrakSecimi(this, anayapi, secenek);

                            Popup = evraksecimi1;

                            evraksecimi1.OnSiparisEvrakSelected += Evraksecimi_OnSiparisEvrakSelected;
                            evraksecimi1.OnCancel += Popup_OnCancel;
                            evraksecimi1.Show();

                            break;
                        }

                    case "verilen_teklif":
                        {
                            // The visit gate for this case reads
                            // VerilenTeklifZiyaretDisiGirebilir.
                            if (!AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifZiyaretDisiGirebilir")._GetBoolean && !AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.genel_hata, AppResource.anamenu_ziyaret_yok_mesaj);
                            }
                            else
                            {
                                if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                                {
                                    // Opens the AlinanSiparis type with true as the first flag.
                                    // The update branch stores the same true in
                                    // GuncellemeSonrasiVerilenTeklifMi.
                                    EvrakDetayAc(enum_GenelEvrakTipleri.AlinanSiparis, true, false, false);
                                }
                                else
                                {
                                    GuncellemeSonrasiIslem = "EvrakAc";
                                    GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.AlinanSiparis;
                                    GuncellemeSonrasiVerilenTeklifMi = true;
                                    SatisKontrolluIadeAlisFaturasiMi = false;
                                    RafTransferiMi = false;
                                    GuncellemeCalistir(true, true, true);
                                }
                            }
                            break;
                        }

                    case "satis_kontrollu_iade_alis_faturasi":
                        {
                            // This case has no visit check. It opens AlisFaturasi with the first
                            // two flags true, and the update branch stores true in both
                            // GuncellemeSonrasiVerilenTeklifMi and
                            // SatisKontrolluIadeAlisFaturasiMi to match.
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.AlisFaturasi, true, true, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.AlisFaturasi;
                                GuncellemeSonrasiVerilenTeklifMi = true;
                                SatisKontrolluIadeAlisFaturasiMi = true;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "verilen_siparis":
                        {
                            // Each visit-gated document case reads its own ZiyaretDisiGirebilir
                            // parameter, named after the document. EvrakGirisiYapmadanOnceGuncelle
                            // is shared by every document case that offers an update.
                            if (!AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisZiyaretDisiGirebilir")._GetBoolean && !AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.genel_hata, AppResource.anamenu_ziyaret_yok_mesaj);
                            }
                            else
                            {
                                if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                                {
                                    EvrakDetayAc(enum_GenelEvrakTipleri.VerilenSiparis, false, false, false);
                                }
                                else
                                {
                                    GuncellemeSonrasiIslem = "EvrakAc";
                                    GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.VerilenSiparis;
                                    GuncellemeSonrasiVerilenTeklifMi = false;
                                    SatisKontrolluIadeAlisFaturasiMi = false;
                                    RafTransferiMi = false;
                                    GuncellemeCalistir(true, true, true);
                                }
                            }
                            break;
                        }

                    case "alis_iade_talep_faturalastirma":
                        {
                            // Calls AlisIadeTalepFaturalastir directly, with no visit check and no
                            // update step.
                            AlisIadeTalepFaturalastir();
                            break;
                        }

                    case "muhur_ve_palet_ile_mal_kabulu":
                        {
                            // Opens MuhurIleMalKabulu at once. Unlike the other document cases, it
                            // ignores EvrakGirisiYapmadanOnceGuncelle and has no visit check.
                            EvrakDetayAc(enum_GenelEvrakTipleri.MuhurIleMalKabulu, false, false, false);
                            break;
                        }

                    case "stok_etiketi_yazdirma":
                        {
                            // The two label cases and the purchase request skip the visit check;
                            // only the update parameter decides between opening now and opening
                            // after GuncellemeCalistir.
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.StokFiyatEtiketiYazdirma, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.StokFiyatEtiketiYazdirma;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "stok_etiket_basimi":
                        {
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.StokEtiketBasimi, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.StokEtiketBasimi;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "satin_alma_talebi":
                        {
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.SatinAlmaTalep, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.SatinAlmaTalep;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "proforma_siparis":
                        {
                            // The proforma order gate reads ProformaSiparisZiyaretDisiGirebilir.
                            if (!AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisZiyaretDisiGirebilir")._GetBoolean && !AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.genel_hata, AppResource.anamenu_ziyaret_yok_mesaj);
                            }
                            else
                            {
                                if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                                {
                                    EvrakDetayAc(enum_GenelEvrakTipleri.ProformaSiparis, false, false, false);
                                }
                                else
                                {
                                    GuncellemeSonrasiIslem = "EvrakAc";
                                    GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.ProformaSiparis;
                                    GuncellemeSonrasiVerilenTeklifMi = false;
                                    SatisKontrolluIadeAlisFaturasiMi = false;
                                    RafTransferiMi = false;
                                    GuncellemeCalistir(true, true, true);
                                }
                            }
                            break;
                        }

                    case "satis_faturasi":
                        {
                            // The sales invoice gate reads SatisFaturasiZiyaretDisiGirebilir.
                            if (!AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiZiyaretDisiGirebilir")._GetBoolean && !AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.genel_hata, AppResource.anamenu_ziyaret_yok_mesaj);
                            }
                            else
                            {
                                if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                                {
                                    EvrakDetayAc(enum_GenelEvrakTipleri.SatisFaturasi, false, false, false);
                                }
                                else
                                {
                                    GuncellemeSonrasiIslem = "EvrakAc";
                                    GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.SatisFaturasi;
                                    GuncellemeSonrasiVerilenTeklifMi = false;
                                    SatisKontrolluIadeAlisFaturasiMi = false;
                                    RafTransferiMi = false;
                                    GuncellemeCalistir(true, true, true);
                                }
                            }
                            break;
                        }

                    case "alis_iade_talep":
                        {
                            // The purchase return request opens AlisIadeTalepFisiSatisinIadesi
                            // behind its own visit parameter, AlisIadeTalepZiyaretDisiGirebilir.
                            if (!AppBase.KullaniciParametreleri._GetParametre("AlisIadeTalepZiyaretDisiGirebilir")._GetBoolean && !AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.genel_hata, AppResource.anamenu_ziyaret_yok_mesaj);
                            }
                            else
                            {
                                if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                                {
                                    EvrakDetayAc(enum_GenelEvrakTipleri.AlisIadeTalepFisiSatisinIadesi, false, false, false);
                                }
                                else
                                {
                                    GuncellemeSonrasiIslem = "EvrakAc";
                                    GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.AlisIadeTalepFisiSatisinIadesi;
                                    GuncellemeSonrasiVerilenTeklifMi = false;
                                    SatisKontrolluIadeAlisFaturasiMi = false;
                                    RafTransferiMi = false;
                                    GuncellemeCalistir(true, true, true);
                                }
                            }
                            break;
                        }

                    case "satis_iade_talep":
                        {
                            // The sales return request opens SatisIadeTalepFisiAlisinIadesi behind
                            // SatisIadeTalepZiyaretDisiGirebilir.
                            if (!AppBase.KullaniciParametreleri._GetParametre("SatisIadeTalepZiyaretDisiGirebilir")._GetBoolean && !AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.genel_hata, AppResource.anamenu_ziyaret_yok_mesaj);
                            }
                            else
                            {
                                if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                                {
                                    EvrakDetayAc(enum_GenelEvrakTipleri.SatisIadeTalepFisiAlisinIadesi, false, false, false);
                                }
                                else
                                {
                                    GuncellemeSonrasiIslem = "EvrakAc";
                                    GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.SatisIadeTalepFisiAlisinIadesi;
                                    GuncellemeSonrasiVerilenTeklifMi = false;
                                    SatisKontrolluIadeAlisFaturasiMi = false;
                                    RafTransferiMi = false;
                                    GuncellemeCalistir(true, true, true);
                                }
                            }
                            break;
                        }


                    case "siparis_onaylama":
                        {
                            // The four approval cases build SiparisOnaylama with two arguments.
                            // The proforma variants pass true first and the plain ones false, and
                            // the second argument picks SiparisTip_Alinan or SiparisTip_Verilen.
                            // None of the four checks a parameter or a visit.
                            SiparisOnaylama SiparisOnaylamaEkrani = new SiparisOnaylama(false, enum_sip_tip.SiparisTip_Alinan);
                            await Navigation.PushAsync(SiparisOnaylamaEkrani, false);
                            break;
                        }

                    case "verilen_siparis_onaylama":
                        {
                            SiparisOnaylama SiparisOnaylamaEkrani = new SiparisOnaylama(false, enum_sip_tip.SiparisTip_Verilen);
                            await Navigation.PushAsync(SiparisOnaylamaEkrani, false);
                            break;
                        }

                    case "proforma_siparis_onaylama":
                        {
                            SiparisOnaylama SiparisOnaylamaEkrani = new SiparisOnaylama(true, enum_sip_tip.SiparisTip_Alinan);
                            await Navigation.PushAsync(SiparisOnaylamaEkrani, false);
                            break;
                        }

                    case "verilen_proforma_siparis_onaylama":
                        {
                            SiparisOnaylama SiparisOnaylamaEkrani = new SiparisOnaylama(true, enum_sip_tip.SiparisTip_Verilen);
                            await Navigation.PushAsync(SiparisOnaylamaEkrani, false);
                            break;
                        }

                    case "alis_faturasi":
                        {
                            // The purchase invoice gate reads AlisFaturasiZiyaretDisiGirebilir,
                            // while satis_kontrollu_iade_alis_faturasi above opens the same
                            // AlisFaturasi type with no gate.
                            if (!AppBase.KullaniciParametreleri._GetParametre("AlisFaturasiZiyaretDisiGirebilir")._GetBoolean && !AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.genel_hata, AppResource.anamenu_ziyaret_yok_mesaj);
                            }
                            else
                            {
                                if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                                {
                                    EvrakDetayAc(enum_GenelEvrakTipleri.AlisFaturasi, false, false, false);
                                }
                                else
                                {
                                    GuncellemeSonrasiIslem = "EvrakAc";
                                    GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.AlisFaturasi;
                                    GuncellemeSonrasiVerilenTeklifMi = false;
                                    SatisKontrolluIadeAlisFaturasiMi = false;
                                    RafTransferiMi = false;
                                    GuncellemeCalistir(true, true, true);
                                }
                            }
                            break;
                        }

                    case "satis_irsaliyesi":
                        {
                            // The sales dispatch gate reads SatisIrsaliyesiZiyaretDisiGirebilir.
                            if (!AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiZiyaretDisiGirebilir")._GetBoolean && !AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.genel_hata, AppResource.anamenu_ziyaret_yok_mesaj);
                            }
                            else
                            {
                                if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                                {
                                    EvrakDetayAc(enum_GenelEvrakTipleri.SatisIrsaliyesi, false, false, false);
                                }
                                else
                                {
                                    GuncellemeSonrasiIslem = "EvrakAc";
                                    GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.SatisIrsaliyesi;
                                    GuncellemeSonrasiVerilenTeklifMi = false;
                                    SatisKontrolluIadeAlisFaturasiMi = false;
                                    RafTransferiMi = false;
                                    GuncellemeCalistir(true, true, true);
                                }
                            }
                            break;
                        }

                    case "sarf_cikisi_depo_fisi":
                        {
                            // The warehouse documents from here through sayim_sonuclari_giris_fisi
                            // have no visit gate, except alis_irsaliyesi. Only the update
                            // parameter decides when they open.
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.SarfCikisiDepoFisi, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.SarfCikisiDepoFisi;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "alis_irsaliyesi":
                        {
                            // The purchase dispatch gate reads AlisIrsaliyesiZiyaretDisiGirebilir.
                            if (!AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiZiyaretDisiGirebilir")._GetBoolean && !AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.genel_hata, AppResource.anamenu_ziyaret_yok_mesaj);
                            }
                            else
                            {
                                if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                                {
                                    EvrakDetayAc(enum_GenelEvrakTipleri.AlisIrsaliyesi, false, false, false);
                                }
                                else
                                {
                                    GuncellemeSonrasiIslem = "EvrakAc";
                                    GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.AlisIrsaliyesi;
                                    GuncellemeSonrasiVerilenTeklifMi = false;
                                    SatisKontrolluIadeAlisFaturasiMi = false;
                                    RafTransferiMi = false;
                                    GuncellemeCalistir(true, true, true);
                                }
                            }
                            break;
                        }

                    case "depolar_arasi_sevk":
                        {
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.DepolarArasiSevk, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.DepolarArasiSevk;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "stok_virman_fisi":
                        {
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.StokVirmanFisi, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.StokVirmanFisi;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "sayim_girisi_depo_fisi":
                        {
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.SayimGirisiDepoFisi, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.SayimGirisiDepoFisi;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "raf_transferi":
                        {
                            // Shelf transfer reuses the StokVirmanFisi type of stok_virman_fisi.
                            // Only RafTransferiMi, the last flag, tells the two apart; it is set
                            // true on both branches here.
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.StokVirmanFisi, false, false, true);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.StokVirmanFisi;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = true;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "depolar_arasi_siparis":
                        {
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.DepolarArasiSiparis, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.DepolarArasiSiparis;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "depolar_arasi_nakliye":
                        {
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.DepolarArasiNakliyeFisi, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.DepolarArasiNakliyeFisi;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "depolar_arasi_nakliye_onaylama":
                        {
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.DepolarArasiNakliyeOnaylama, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.DepolarArasiNakliyeOnaylama;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "barkod_kontrollu_fatura_onaylama":
                        {
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.BarkodKontrolluFaturaOnaylama, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.BarkodKontrolluFaturaOnaylama;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "sayim_sonuclari_giris_fisi":
                        {
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.SayimSonuclariGirisFisi, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.SayimSonuclariGirisFisi;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "tahsilat_makbuzu":
                        {
                            // Collection receipts are visit-gated through
                            // TahsilatMakbuzuZiyaretDisiGirebilir, while the payment and expense
                            // cases below are not.
                            if (!AppBase.KullaniciParametreleri._GetParametre("TahsilatMakbuzuZiyaretDisiGirebilir")._GetBoolean && !AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.genel_hata, AppResource.anamenu_ziyaret_yok_mesaj);
                            }
                            else
                            {
                                if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                                {
                                    EvrakDetayAc(enum_GenelEvrakTipleri.Tahsilat, false, false, false);
                                }
                                else
                                {
                                    GuncellemeSonrasiIslem = "EvrakAc";
                                    GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.Tahsilat;
                                    GuncellemeSonrasiVerilenTeklifMi = false;
                                    SatisKontrolluIadeAlisFaturasiMi = false;
                                    RafTransferiMi = false;
                                    GuncellemeCalistir(true, true, true);
                                }
                            }
                            break;
                        }

                    // The tag "tediye_makbuzu" opens the Tediye (payment) document type.
                    case "tediye_makbuzu":
                        {
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.Tediye, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.Tediye;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "masraf_fisi":
                        {
                            // The expense document follows the plain update pattern, with no visit
                            // check.
                            if (!AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiYapmadanOnceGuncelle")._GetBoolean)
                            {
                                EvrakDetayAc(enum_GenelEvrakTipleri.Masraf, false, false, false);
                            }
                            else
                            {
                                GuncellemeSonrasiIslem = "EvrakAc";
                                GuncellemeSonrasiEvrakTipi = enum_GenelEvrakTipleri.Masraf;
                                GuncellemeSonrasiVerilenTeklifMi = false;
                                SatisKontrolluIadeAlisFaturasiMi = false;
                                RafTransferiMi = false;
                                GuncellemeCalistir(true, true, true);
                            }
                            break;
                        }

                    case "temsilci_gune_basla":
                        {
                            // The start-of-day and end-of-day screens are pushed with no check.
                            // Each page is held in a local named like its type.
                            GuneBasla GuneBasla = new GuneBasla();
                            await Navigation.PushAsync(GuneBasla, false);
                            break;
                        }

                    case "temsilci_gunu_bitir":
                        {
                            GunuBitir GunuBitir = new GunuBitir();
                            await Navigation.PushAsync(GunuBitir, false);

                            break;
                        }

                    case "temsilci_ziyarete_basla":
                        {
                            // The visit file name joins the firm id, the user name and the current
                            // year, month and day, with no zero padding. On day 7 of month 3, for
                            // example, it ends in _3_7.zyr. A file from another day has another
                            // name, so only today's file counts as an existing visit here. The
                            // path is rebuilt from this name by each GetFileNameWithPath call
                            // below.
                            string Ziyaret_Dosya_Adi = "ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + ".zyr";
                            string file = AppBase.FenveliaPlatformTools.GetFileNameWithPath(Ziyaret_Dosya_Adi);

                            // An existing file for today leads to a prompt offering to delete it,
                            // instead of starting a new visit.
                            if (File.Exists(AppBase.FenveliaPlatformTools.GetFileNameWithPath(Ziyaret_Dosya_Adi)))
                            {
                                var answer = await DisplayAlert(AppResource.genel_uyari, AppResource.anamenu_aktif_ziyareti_sil_mesaj, AppResource.anamenu_aktif_ziyareti_sil, AppResource.genel_vazgec);

                                // DisplayAlert yields true for the accept button,
                                // anamenu_aktif_ziyareti_sil, and false for genel_vazgec; on false
                                // nothing happens. On true, the file is deleted and
                                // ZiyaretKontrolu runs, but the visit start page is not opened in
                                // this call.
                                if (answer)
                                {
                                    // The empty catch swallows any failure of the check, the
                                    // delete or ZiyaretKontrolu. If File.Delete throws,
                                    // ZiyaretKontrolu is skipped and no message is shown.
                                    try
                                    {
                                        if (File.Exists(AppBase.FenveliaPlatformTools.GetFileNameWithPath(Ziyaret_Dosya_Adi)))
                                        {
                                            File.Delete(AppBase.FenveliaPlatformTools.GetFileNameWithPath(Ziyaret_Dosya_Adi));
                                        }

                                        ZiyaretKontrolu();
                                    }
                                    catch { }
                                }
                            }
                            else
                            {
                                // No file exists for today, so the visit start page is pushed.
                                ZiyareteBasla ZiyareteBasla = new ZiyareteBasla();
                                await Navigation.PushAsync(ZiyareteBasla, false);
                            }
                            break;
                        }

                    case "temsilci_ziyareti_bitir":
                        {
                            // Ending a visit needs AktifZiyaretVarMi to report one. Otherwise an
                            // error is shown and the method returns at once, skipping the disposal
                            // of sender at the end.
                            if (!AktifZiyaretVarMi())
                            {
                                HataGoster(AppResource.anamenu_ziyaret_yok, AppResource.anamenu_ziyaret_yok_mesaj);
                                return;
                            }
                            else
                            {
                                ZiyaretiBitirPage ZiyaretiBitir = new ZiyaretiBitirPage();
                                await Navigation.PushAsync(ZiyaretiBitir, false);
                            }
                            break;
                        }

                    case "kayit_hikayesi":
                        {
                            // The record history page is pushed with no gate.
                            KayitHikayesi KayitHikayesi = new KayitHikayesi();
                            await Navigation.PushAsync(KayitHikayesi, false);

                            break;
                        }

                    case "bilgi_guncelle":
                        {
                            // Runs GuncellemeCalistir directly. Unlike the report and document
                            // cases, this case writes none of the GuncellemeSonrasi fields before
                            // the call.
                            GuncellemeCalistir(true, true, true);
                            break;
                        }

                    case "stok_fotograf_guncelle":
                        {
                            // Photo and form-file updates use their own runners, with the same
                            // three true arguments as GuncellemeCalistir.
                            StokFotografGuncellemeCalistir(true, true, true);
                            break;
                        }

                    case "form_dosyasi_guncelle":
                        {
                            FormDosyalariGuncellemeCalistir(true, true, true);
                            break;
                        }

                    case "veritabani_kontrolu":
                        {
                            // The database check page is pushed with no gate.
                            VeritabaniKontrolu VeritabaniKontrol = new VeritabaniKontrolu();

                            await Navigation.PushAsync(VeritabaniKontrol, false);
                            break;
                        }
                }
            }

            // Reached after every case except the two early returns. The popup that raised the
            // click, already removed from anayapi, is disposed here. With a null sender the cast
            // succeeds but Dispose throws a NullReferenceException, which the empty catch absorbs
            // along with any exception from Dispose. Setting sender to null only clears the local
            // parameter. GC.Collect then forces a blocking collection of all generations.
            try
            {
                ((IDisposable)sender).Dispose();
                sender = null;

                GC.Collect();
            }
            catch { }
        }
    }
}
