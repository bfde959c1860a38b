/*
 * Handles taps on the detail view's series, closing-method, closing-account and note 7 to 10
 * fields of the document held in _evrakgirisi._evrak. Each tap handler reads user parameters from
 * AppBase.KullaniciParametreleri. If a check fails, it shows an error through
 * _evrakgirisi.HataGoster and returns. Otherwise it builds a settings object, creates a list or
 * input popup on _anayapi, stores it in _evrakgirisi.Popup, and subscribes a result handler plus
 * the shared Popup_OnCancel. Each result handler removes the popup from _anayapi, clears
 * _evrakgirisi.Popup, writes the chosen value through a setter on the document and disposes the
 * popup. Changing the closing method passes an empty account code; a cash or bank code is then
 * picked separately, according to the method now stored.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin;

using Fenvelia.Mikro;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Utility;
using AppBase = Fenvelia.Mikro.XamarinForms.AppBase;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisiDetay : ContentView
    {
        /// <summary>
        /// Opens either a pick list of configured series or a free-text series input, depending on
        /// whether the user parameter for this document type holds a comma-separated list.
        /// </summary>
        private void Detayview_evrakseri_OnTapped(object sender, EventArgs e)
        {
            // Stays empty for retail sales receipts and for any document type with no case below.
            // An empty value has no comma, so those types fall through to the permission check and
            // the free-text input.
            string _sonuc = "";

            // Maps the document type to the user parameter that holds its series. The value may be
            // a single series or a comma-separated list of series.
            switch (_evrakgirisi._evrak.evraktipi)
            {
                case Evraklar.enum_GenelEvrakTipleri.sip_plasiyer_alinan_alis_faturasi:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_AlisFaturasi")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_plasiyer_alinan_satis_faturasi:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SatisFaturasi")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_alinan_iade_talep_formu:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_AlisIadeTalep")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_verilen_iade_talep_formu:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SatisIadeTalep")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_alinan_siparis:
                    // For a received order, VerilenTeklifMi switches the lookup from the
                    // received-order series parameter to the given-quote series parameter.
                    if (!_evrakgirisi._evrak.VerilenTeklifMi)
                        _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_AlinanSiparis")._GetString;
                    else
                        _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_VerilenTeklif")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_verilen_siparis:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_VerilenSiparis")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_stok_etiket_basimi:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_StokEtiketBasimi")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_satin_alma_talep_formu:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SatinAlmaTalep")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_proforma_siparisi:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_ProformaSiparis")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_alinan_irsaliye:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_AlisIrsaliyesi")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_verilen_irsaliye:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SatisIrsaliyesi")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_sarf_cikis_depo_fisi:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SarfCikisiDepoFisi")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_depolararasi_sevk_irsaliyesi:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_DepolarArasiSevk")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_stok_virman:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_StokVirmanFisi")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_sayim_giris_depo_fisi:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SayimGirisiDepoFisi")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_depolararasi_siparis:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_DepolarArasiSiparis")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_konsinyeden_iade_irsaliyesi:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_KonsinyedenIadeIrsaliyesi")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_konsinye_cikis_irsaliyesi:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_KonsinyeIrsaliyesi")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_perakende_satis_fisi:
                    // Retail sales receipts get no configured series, so only the free-text path
                    // further down can set one.
                    _sonuc = "";
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_tahsilat_makbuzu:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_Tahsilat")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_tediye_makbuzu:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_Tediye")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_masraf_makbuzu:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_Masraf")._GetString;
                    break;
                case Evraklar.enum_GenelEvrakTipleri.sip_cins_aktarma_depo_fisi:
                    _sonuc = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_DepolarArasiNakliye")._GetString;
                    break;
            }

            // A value such as "A,B" opens a list with two rows, A and B. This branch returns
            // before the permission checks below, so choosing from the configured list does not
            // consult HakDegistirebilmeEvrakSeri.
            if (_sonuc.IndexOf(",") != -1) // Son kalan birden fazla seri varsa popup da açılmasını sağlıyoruz
            {
                GenelListSecimiSettings GLsettings = new GenelListSecimiSettings();
                // Nothing is preselected and only one row can be picked, which lets
                // evrakseri_OnItemSelected read just the first selected item.
                GLsettings.secili_kodlar = "";
                GLsettings.MultiSelect = false;
                GLsettings.BaslikOzel = AppResource.evrakgirisi_evrak_seri;

                // Each comma-separated piece becomes both the code and the display text of a row.
                // Pieces are not trimmed, so "A, B" yields a second row " B" with its leading
                // space, and a trailing comma yields an empty row.
                foreach (string _deger in _sonuc.Split(','))
                {
                    GenelList _item = new GenelList(_deger, _deger);
                    GLsettings.liste.Add(_item);
                }

                GLsettings.GenislikYuzdesi = 95;
                GLsettings.YukseklikYuzdesi = 95;
                GLsettings.AramaGoster = false;
                GLsettings.KodGoster = false;
                GLsettings.TextSize = 18;
                // The popup becomes the page's current popup. Selection goes to
                // evrakseri_OnItemSelected, and cancel goes to the shared handler on _evrakgirisi.
                Gorunumler.Secim.GenelListSecimi _listepopup = new Gorunumler.Secim.GenelListSecimi(_evrakgirisi, _anayapi, GLsettings);
                _evrakgirisi.Popup = _listepopup;
                _listepopup.OnItemSelected += evrakseri_OnItemSelected;
                _listepopup.OnCancel += _evrakgirisi.Popup_OnCancel;
                _listepopup.Show();



                return;
            }

            // This is the general right to edit the series. Each of the two checks below can
            // replace it, granting or denying, but only for received waybills and purchase request
            // forms whose document-based field settings parameter is on.
            bool HakDegistirebilmeEvrakSeri = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeEvrakSeri")._GetBoolean;

            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_cins_alinan_irsaliye && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                HakDegistirebilmeEvrakSeri = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakSeriDegistirme")._GetBoolean;

            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_cins_satin_alma_talep_formu && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                HakDegistirebilmeEvrakSeri = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakSeriDegistirme")._GetBoolean;

            // A single value, or none, can only be typed by users with the edit right. Without it,
            // an error is shown and no popup opens.
            if (HakDegistirebilmeEvrakSeri == false)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }


            // The free-text input is capped at 6 characters. It starts from the document's current
            // EvrakNoSeri, so confirming unchanged text writes the same series back.
            VeriGirisiSettings settings = new VeriGirisiSettings();
            settings.BaslikOzel = AppResource.evrakgirisi_evrak_seri;
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 30;
            settings.TextSize = 16;
            settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.vGT_String;
            settings.MaxTextLengt = 6;
            settings.DefaultDeger = _evrakgirisi._evrak.EvrakNoSeri;

            Gorunumler.Secim.VeriGirisi _popup = new Gorunumler.Secim.VeriGirisi(_evrakgirisi, _anayapi, settings);
            _evrakgirisi.Popup = _popup;
            _popup.OnChanged += evrakseri_OnChanged;
            _popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            _popup.Show();
        }

        /// <summary>
        /// Receives the text typed in the series input popup. It detaches the popup from _anayapi
        /// and clears _evrakgirisi.Popup before storing the value, and disposes the popup last.
        /// </summary>
        private void evrakseri_OnChanged(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.VeriGirisi sender, string Tag, object Veri)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            // VeriTipi was set to vGT_String when the popup was built, and Veri is cast to string
            // here on that basis.
            _evrakgirisi._evrak.SetEvrakNoSeri((string)Veri);
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Receives the row picked from the configured series list and stores its code as the
        /// document series.
        /// </summary>
        private void evrakseri_OnItemSelected(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            // With MultiSelect off, the first selected item is the choice. Its Kod is the exact
            // text split from the user parameter.
            _evrakgirisi._evrak.SetEvrakNoSeri(SelectedItem[0].Kod);
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }


        /// <summary>
        /// Opens a single-choice list of closing methods. Three are always offered, and up to two
        /// extra are offered for the sales invoice type only, each behind its own user parameter.
        /// </summary>
        private void Detayview_kapamasekli_OnTapped(object sender, EventArgs e)
        {


            // When the basket already has items, the closing method may change only if
            // EvrakGirisiSepetteUrunVarkenKapamaSekliDegisebilir is true. With an empty basket
            // this check is skipped.
            if (_evrakgirisi._evrak.GetKalemSayisi() != 0)      // sepette ürün varken cariden ait bilgiler alnmadýktan sonra kapama þekli deðiþtirmesi programý kilitliyordu bu nedenle þart þöyle dedi
                if (AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiSepetteUrunVarkenKapamaSekliDegisebilir")._GetBoolean == false)
                {   // false sa buraya giriyor 
                    _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.evrakgirisi_sepette_urun_varken_degistiremezsiniz);
                    return;
                }


            // The three guards run in this order: basket rule, edit right, promotion. The first
            // one that fails shows its message and stops the handler.
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeKapamaSekli")._GetBoolean == false)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            // A document with an applied promotion cannot have its closing method changed until
            // the promotion is cancelled.
            if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
                return;
            }

            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.evrakgirisi_kapama_sekli_secimi;

            // Each row's code is the enum member's integer value as a string.
            // Kapamaseklisecimi_OnItemSelected parses it back with Int32.Parse and casts it to
            // enum_KapamaSekli.
            settings.liste.Add(new GenelList(((int)Evraklar.enum_KapamaSekli.sip_kapatma_Acik).ToString(), AppResource.evrakgirisi_acik_hesap));
            settings.liste.Add(new GenelList(((int)Evraklar.enum_KapamaSekli.sip_kapatma_Kasa).ToString(), AppResource.evrakgirisi_kasadan_kapanacak));
            settings.liste.Add(new GenelList(((int)Evraklar.enum_KapamaSekli.sip_kapatma_Banka).ToString(), AppResource.evrakgirisi_bankadan_kapanacak));

            // Adds the row with code "3" only for this invoice type and only when TacirKartGoster
            // is on. Its code is not an enum value and is mapped in the result handler.
            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_plasiyer_alinan_satis_faturasi)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("TacirKartGoster")._GetBoolean)
                    settings.liste.Add(new GenelList("3", "Tacir kart"));
            }            

            // Adds the row with code "4" under the same invoice-type condition, controlled
            // separately by its own parameter.
            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_plasiyer_alinan_satis_faturasi)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("PashaBankGoster")._GetBoolean)
                    settings.liste.Add(new GenelList("4", "Pasha bank"));
            }

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = false;
            settings.KodGoster = false;
            settings.TextSize = 18;
            Gorunumler.Secim.GenelListSecimi _popup = new Gorunumler.Secim.GenelListSecimi(_evrakgirisi, _anayapi, settings);
            _evrakgirisi.Popup = _popup;
            _popup.OnItemSelected += Kapamaseklisecimi_OnItemSelected;
            _popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            _popup.Show();
        }

        /// <summary>
        /// Turns the picked row into a closing method and sets the two flags on the document. Codes
        /// "3" and "4" both become enum value 0, with one of the flags marking which option was
        /// picked.
        /// </summary>
        private void Kapamaseklisecimi_OnItemSelected(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            // Parses every code first. For the enum rows this gives back their integer value; for
            // "3" and "4" the result is overwritten below.
            int _degisecek_deger = Int32.Parse(SelectedItem[0].Kod);
            // Example: picking "3" sets the value to 0, TacirKart true and PashaBank false. The
            // check below then finds "3" is not "4", so PashaBank stays false. Any other code
            // clears TacirKart here.
            if (SelectedItem[0].Kod == "3")      // Tacir kart seçimine ait sýra numarasý "3"
            {
                _degisecek_deger = 0;           // enum deðeri
                _evrakgirisi._evrak.TacirKart = true;
                _evrakgirisi._evrak.PashaBank = false;
            }
            else
            {
                _evrakgirisi._evrak.TacirKart = false;            
            }

            // Example: picking "4" sets the value to 0, PashaBank true and TacirKart false. The
            // TacirKart flag had already been cleared in the else branch above. For any code other
            // than "4", PashaBank is cleared.
            if (SelectedItem[0].Kod == "4")      // Pasha bank seçimine ait sıra numarası "4"
            {
                _degisecek_deger = 0;           // enum deðeri
                _evrakgirisi._evrak.PashaBank = true;
                _evrakgirisi._evrak.TacirKart = false;
            }
            else
            {
                _evrakgirisi._evrak.PashaBank = false;
            }

            // The new method is passed together with String.Empty as the account code. A cash or
            // bank code is chosen afterwards through Detayview_kapamahesapkodu_OnTapped.
            _evrakgirisi._evrak.SetKapamaSekliveHesapKodu((Mikro.Evraklar.enum_KapamaSekli)_degisecek_deger, String.Empty);

            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Opens a bank or cash picker matching the document's current closing method. It applies
        /// the same guards as the closing-method tap, but with its own basket parameter and with
        /// HakDegistirebilmeKasaKodu as the edit right.
        /// </summary>
        private void Detayview_kapamahesapkodu_OnTapped(object sender, EventArgs e)
        {
            // When the basket already has items, the account code may change only if
            // EvrakGirisiSepetteUrunVarkenKapamaHesapKoduDegisebilir is true.
            if (_evrakgirisi._evrak.GetKalemSayisi() != 0)      // sepette ürün varken cariden ait bilgiler alýnmadýktan sonra kapama þekli deðiþtirmesi programý kilitliyordu bu nedenle þart þöyle dedi
                if (AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiSepetteUrunVarkenKapamaHesapKoduDegisebilir")._GetBoolean == false)
                {   // false sa buraya giriyor 
                    _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.evrakgirisi_sepette_urun_varken_degistiremezsiniz);
                    return;
                }




            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeKasaKodu")._GetBoolean == false)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
                return;
            }

            // The current closing method decides the picker. An open account has no account code,
            // so it only shows an error. A closing method with no case here returns without any
            // message.
            switch (_evrakgirisi._evrak.kapamasekli)
            {
                case Mikro.Evraklar.enum_KapamaSekli.sip_kapatma_Acik:
                    _evrakgirisi.HataGoster(AppResource.genel_hata, AppResource.evrakgirisi_acik_hesap);
                    return;
                case Mikro.Evraklar.enum_KapamaSekli.sip_kapatma_Banka:
                    Bankalar.BankaSecimiSettings settings_banka = new Bankalar.BankaSecimiSettings();
                    settings_banka.bakiye_goster = false;
                    // Banks are listed for the document's firm with dovizcinsi 0. Only the codes
                    // listed in TahsilatSecilebilirBankalar are shown, and balances are hidden.
                    settings_banka.dovizcinsi = 0;
                    settings_banka.firmano = _evrakgirisi._evrak.Firma.fir_sirano;
                    settings_banka.listelenecek_banka_kodlari = AppBase.KullaniciParametreleri._GetParametre("TahsilatSecilebilirBankalar")._GetString;
                    settings_banka.secili_banka_kodlari = "";
                    settings_banka.MultiSelect = false;
                    settings_banka.GenislikYuzdesi = 95;
                    settings_banka.YukseklikYuzdesi = 95;

                    Gorunumler.Secim.BankaSecimi _popup_banka = new Gorunumler.Secim.BankaSecimi(_evrakgirisi, _anayapi, settings_banka);
                    _evrakgirisi.Popup = _popup_banka;
                    _popup_banka.OnItemSelected += Bankasecimi_OnItemSelected;
                    _popup_banka.OnCancel += _evrakgirisi.Popup_OnCancel;
                    _popup_banka.Show();
                    return;
                case Mikro.Evraklar.enum_KapamaSekli.sip_kapatma_Kasa:
                    // The cash picker is limited to the cash type kt_Nakit and to the codes in
                    // TahsilatSecilebilirNakitKasalar, for the document's firm.
                    Kasalar.KasaSecimiSettings settings_kasa = new Kasalar.KasaSecimiSettings();
                    settings_kasa.bakiye_goster = false;
                    settings_kasa.firmano = _evrakgirisi._evrak.Firma.fir_sirano;
                    settings_kasa.kasatipi = Enumler.enum_kas_tip.kt_Nakit;
                    settings_kasa.listelenecek_kasa_kodlari = AppBase.KullaniciParametreleri._GetParametre("TahsilatSecilebilirNakitKasalar")._GetString;
                    settings_kasa.secili_kasa_kodlari = "";
                    settings_kasa.MultiSelect = false;
                    settings_kasa.GenislikYuzdesi = 95;
                    settings_kasa.YukseklikYuzdesi = 95;
                    Gorunumler.Secim.KasaSecimi _popup_kasa = new Gorunumler.Secim.KasaSecimi(_evrakgirisi, _anayapi, settings_kasa);
                    _evrakgirisi.Popup = _popup_kasa;
                    _popup_kasa.OnItemSelected += Kasasecimi_OnItemSelected;
                    _popup_kasa.OnCancel += _evrakgirisi.Popup_OnCancel;
                    _popup_kasa.Show();
                    return;
            }
        }

        /// <summary>
        /// Stores the first selected cash register's kas_kod as the closing account code, then
        /// tears down the popup the same way as the other result handlers.
        /// </summary>
        private void Kasasecimi_OnItemSelected(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.KasaSecimi sender, string Tag, List<Kasalar.Kasa> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            _evrakgirisi._evrak.SetKapamaHesapKodu(SelectedItem[0].kas_kod);
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Stores the first selected bank's ban_kod as the closing account code. The closing method
        /// itself stays as already set.
        /// </summary>
        private void Bankasecimi_OnItemSelected(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.BankaSecimi sender, string Tag, List<Bankalar.Banka> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            _evrakgirisi._evrak.SetKapamaHesapKodu(SelectedItem[0].ban_kod);
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Opens a text input for note 10. The edit right is resolved exactly as for the series:
        /// the general parameter, optionally replaced for received waybills and purchase request
        /// forms.
        /// </summary>
        private void Detayview_aciklama10_OnTapped(object sender, EventArgs e)
        {
            // The general right can be overridden, granting or denying, by the per-document
            // parameter when that document type's field settings parameter is on.
            bool HakDegistirebilmeAciklama10 = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAciklama10")._GetBoolean;

            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_cins_alinan_irsaliye && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                HakDegistirebilmeAciklama10 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama10Degistirme")._GetBoolean;

            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_cins_satin_alma_talep_formu && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                HakDegistirebilmeAciklama10 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama10Degistirme")._GetBoolean;

            if (HakDegistirebilmeAciklama10 == false)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            // The input allows up to 127 characters and opens with the note's current value.
            VeriGirisiSettings settings = new VeriGirisiSettings();
            settings.BaslikOzel = AppResource.genel_aciklama;
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 30;
            settings.TextSize = 16;
            settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.vGT_String;
            settings.MaxTextLengt = 127;
            settings.DefaultDeger = _evrakgirisi._evrak.aciklama10;
            Gorunumler.Secim.VeriGirisi _popup = new Gorunumler.Secim.VeriGirisi(_evrakgirisi, _anayapi, settings);
            _evrakgirisi.Popup = _popup;
            _popup.OnChanged += aciklama10_OnChanged;
            _popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            _popup.Show();
        }

        /// <summary>
        /// Writes the typed text to note 10 through SetAciklama10, after detaching and clearing the
        /// popup.
        /// </summary>
        private void aciklama10_OnChanged(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.VeriGirisi sender, string Tag, object Veri)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            _evrakgirisi._evrak.SetAciklama10((string)Veri);
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Same flow as note 10, but for note 9, with its own general and per-document edit
        /// parameters.
        /// </summary>
        private void Detayview_aciklama9_OnTapped(object sender, EventArgs e)
        {
            bool HakDegistirebilmeAciklama9 = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAciklama9")._GetBoolean;

            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_cins_alinan_irsaliye && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                HakDegistirebilmeAciklama9 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama9Degistirme")._GetBoolean;

            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_cins_satin_alma_talep_formu && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                HakDegistirebilmeAciklama9 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama9Degistirme")._GetBoolean;

            if (HakDegistirebilmeAciklama9 == false)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            VeriGirisiSettings settings = new VeriGirisiSettings();
            settings.BaslikOzel = AppResource.genel_aciklama;
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 30;
            settings.TextSize = 16;
            settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.vGT_String;
            settings.MaxTextLengt = 127;
            settings.DefaultDeger = _evrakgirisi._evrak.aciklama9;
            Gorunumler.Secim.VeriGirisi _popup = new Gorunumler.Secim.VeriGirisi(_evrakgirisi, _anayapi, settings);
            _evrakgirisi.Popup = _popup;
            _popup.OnChanged += aciklama9_OnChanged;
            _popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            _popup.Show();
        }

        /// <summary>
        /// Stores the typed text as note 9 through SetAciklama9.
        /// </summary>
        private void aciklama9_OnChanged(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.VeriGirisi sender, string Tag, object Veri)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            _evrakgirisi._evrak.SetAciklama9((string)Veri);
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Same flow as note 10, but for note 8, with its own general and per-document edit
        /// parameters.
        /// </summary>
        private void Detayview_aciklama8_OnTapped(object sender, EventArgs e)
        {
            bool HakDegistirebilmeAciklama8 = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAciklama8")._GetBoolean;

            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_cins_alinan_irsaliye && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                HakDegistirebilmeAciklama8 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama8Degistirme")._GetBoolean;

            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_cins_satin_alma_talep_formu && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                HakDegistirebilmeAciklama8 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama8Degistirme")._GetBoolean;
            if (HakDegistirebilmeAciklama8 == false)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }
            VeriGirisiSettings settings = new VeriGirisiSettings();
            settings.BaslikOzel = AppResource.genel_aciklama;
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 30;
            settings.TextSize = 16;
            settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.vGT_String;
            settings.MaxTextLengt = 127;
            settings.DefaultDeger = _evrakgirisi._evrak.aciklama8;
            Gorunumler.Secim.VeriGirisi _popup = new Gorunumler.Secim.VeriGirisi(_evrakgirisi, _anayapi, settings);
            _evrakgirisi.Popup = _popup;
            _popup.OnChanged += aciklama8_OnChanged;
            _popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            _popup.Show();
        }

        /// <summary>
        /// Stores the typed text as note 8 through SetAciklama8.
        /// </summary>
        private void aciklama8_OnChanged(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.VeriGirisi sender, string Tag, object Veri)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            _evrakgirisi._evrak.SetAciklama8((string)Veri);
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Same flow as note 10, but for note 7, with its own general and per-document edit
        /// parameters.
        /// </summary>
        private void Detayview_aciklama7_OnTapped(object sender, EventArgs e)
        {
            bool HakDegistirebilmeAciklama7 = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAciklama7")._GetBoolean;

            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_cins_alinan_irsaliye && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                HakDegistirebilmeAciklama7 = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama7Degistirme")._GetBoolean;

            if (_evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.sip_cins_satin_alma_talep_formu && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
                HakDegistirebilmeAciklama7 = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama7Degistirme")._GetBoolean;

            if (HakDegistirebilmeAciklama7 == false)
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
                return;
            }

            VeriGirisiSettings settings = new VeriGirisiSettings();
            settings.BaslikOzel = AppResource.genel_aciklama;
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 30;
            settings.TextSize = 16;
            settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.vGT_String;
            settings.MaxTextLengt = 127;
            settings.DefaultDeger = _evrakgirisi._evrak.aciklama7;
            Gorunumler.Secim.VeriGirisi _popup = new Gorunumler.Secim.VeriGirisi(_evrakgirisi, _anayapi, settings);
            _evrakgirisi.Popup = _popup;
            _popup.OnChanged += aciklama7_OnChanged;
            _popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            _popup.Show();
        }

        /// <summary>
        /// Stores the typed text as note 7 through SetAciklama7, after removing the popup from
        /// _anayapi and clearing _evrakgirisi.Popup.
        /// </summary>
        private void aciklama7_OnChanged(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.VeriGirisi sender, string Tag, object Veri)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            _evrakgirisi._evrak.SetAciklama7((string)Veri);
            sender.Dispose();
            sender = null;
            System.GC.Collect();
        }
    }
}
