/*
 * Drives two flows of the main page: turning a purchase return request into a new purchase
 * invoice, and opening report screens. The return flow gets a current account either from today's
 * visit file or from a selection popup. It then loads that account's return requests on a
 * background task and lets the user pick one. Next it loads the request's lines and builds an
 * invoice from them, which opens in the document detail screen. In the shown selection handlers,
 * the popup is tracked in Popup, then removed from anayapi, disposed and forgotten. Background
 * results are marshalled back to the main thread before any UI work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.CariHesaplar;
// using Fenvelia.Mikro.CariHesaplar.GetAllByStokHizmetKod; (names no namespace of the tree)
using Fenvelia.Mikro.Depolar;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.ParametreTanimlari;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
// using Fenvelia.Mikro.XamarinForms.Grafikler; (names no namespace of the tree)
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Projeler;
using Fenvelia.Mikro.SorumlulukMerkezleri;
using Mono.Data.Sqlite;
using Newtonsoft.Json;
using Fenvelia.Mikro.Rapor.StokSatis;
using Fenvelia.Mikro.Rapor.StokSiparis;
using Fenvelia.Mikro.Rapor.YapilacakTahsilat;
using Fenvelia.Mikro.Rapor.StokEnvanter;
// using Fenvelia.Mikro.Recete; (names no namespace of the tree)
// using Fenvelia.Mikro.UretimEmirleri; (names no namespace of the tree)
using Xamarin.Forms;
// using Fenvelia.Mikro.CariHesaplar.GetAll; (names no namespace of the tree)
// using Fenvelia.Mikro.Temsilciler.TemsilciEkUzeriGetir; (names no namespace of the tree)
// using Fenvelia.Mikro.XamarinForms.TavsiyeEdilenUrunSetiGoster; (names no namespace of the tree)
// using Fenvelia.Mikro.XamarinForms.KapaliPerakendeNebimAktar; (names no namespace of the tree)
// using Fenvelia.Mikro.KapaliPerakende.KapaliPerakendeEvrakTipleriGetir; (names no namespace of the tree)
using Fenvelia.Mikro.IadeTalepleri;
using static Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.IadeTalepEvrakSecimi;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class AnaSayfa : ContentPage
    {
        /// <summary>
        /// Holds the popup currently shown over anayapi; each Show in this file stores the popup
        /// here first, and the selection handlers set it back to null after removing the popup from
        /// the layout.
        /// </summary>
        public PopupGorunumBase Popup = null;
        /// <summary>
        /// Builds the per-company, per-user, per-document-type file path for document sequence
        /// data; for example, if evraktipi converts to 5, the name ends in "_5.txt", so each
        /// document type of each user gets its own file.
        /// </summary>
        public string GetEvrakSiraNoFileNameWithPath(Evrak evrak)
        {
            string posfix = ((int)evrak.evraktipi).ToString();
            string filename = "evrakseri" + "_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + posfix + ".txt";
            return AppBase.FenveliaPlatformTools.GetFileNameWithPath(filename);
        }
        /// <summary>
        /// Background task objects for the two lookups of the return flow; each run creates a new
        /// instance and overwrites the previous one.
        /// </summary>
        GetIadeTalepleriListItemTask task_get_iade_talepleri_list_item;
        GetIadeTalepSatirlariTask task_get_iade_talep_satirlari;
        #region AlisIadeTalepFaturalastir

        /// <summary>
        /// Entry point of the return-request invoicing flow. If a visit file exists for today, its
        /// account is used directly; otherwise the user chooses an account from a popup built from
        /// user parameters.
        /// </summary>
        void AlisIadeTalepFaturalastir()
        {
            // The name carries the company, the user and today's date without zero padding, so
            // month 3 day 5 gives "..._3_5.zyr". A visit file written on another day is therefore
            // not found.
            string filename = "ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + DateTime.Now.Year + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + ".zyr";
            if (File.Exists(AppBase.FenveliaPlatformTools.GetFileNameWithPath(filename)))
            {
                // Any failure while reading the visit file or looking up its account is swallowed.
                // Control then falls through to the manual account selection below instead of
                // stopping the flow.
                try
                {
                    FileStream fileStream = new FileStream(AppBase.FenveliaPlatformTools.GetFileNameWithPath(filename), FileMode.Open);
                    Ziyaret ziyaret = Ziyaret.ReadFromStream(fileStream);
                    fileStream.Close();
                    fileStream.Dispose();
                    // Looks the visit's account up by its code in the local SQLite data, passing
                    // the CariPersonelKodu user parameter. The visit object is only needed for
                    // that code and is dropped right after.
                    Cari cari = CariSqlite.GetCariByCariKod(ziyaret.zyrt_Cari_Kodu, false, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
                    ziyaret = null;
                    AlisIadeTalepFaturalastirEvrakListele(cari);
                    return;
                }
                catch
                {
                }
            }
            // Enum.Parse needs the stored parameter text to be a member name or number of
            // enum_CariListelemeSecenekleri; other text makes it throw here, outside any try
            // block.
            AppBase.CariListelemeSecenek = (enum_CariListelemeSecenekleri)Enum.Parse(typeof(enum_CariListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultSecenek")._GetString);
            AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultAktifGrup")._GetString;
            CariSecimiSettings settings = new CariSecimiSettings();
            settings._KilitliCarileriKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKilitlileriKirmiziGoster")._GetBoolean;
            settings._ListelemeCariBakiyeGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariBakiyeGoster")._GetBoolean;
            settings._EFaturaAktif = AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean;
            settings._ListelemeCariKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKoduGoster")._GetBoolean;
            settings._ListelemeCariIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariIsmiGoster")._GetBoolean;
            settings.SiralamaSekli = (CariSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("ListelemeCariSiralamaSekli")._GetInt;
            // The popup is sized to 95 percent of the page width and height, the same as the other
            // popups in this file.
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            CariSecimi cariselect = new CariSecimi(this, anayapi, settings);
            Popup = cariselect;
            cariselect.OnCariSelected += AlisIadeTalepFaturalastir_OnCariSelected;
            cariselect.OnCancel += Popup_OnCancel;
            cariselect.Show();
        }
        /// <summary>
        /// Runs when an account is picked. The popup is taken off the layout and Popup cleared
        /// before listing starts, because the listing step opens the next popup and stores it in
        /// Popup.
        /// </summary>
        void AlisIadeTalepFaturalastir_OnCariSelected(CariSecimi sender, string Tag, Cari SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            AlisIadeTalepFaturalastirEvrakListele(SelectedItem);
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        /// <summary>
        /// The account chosen for the current return invoicing, kept between the asynchronous
        /// steps. The final step reads its payment plan, representative, price list, currency and
        /// shipping address from here.
        /// </summary>
        Cari cari_iadetalep = null;

        /// <summary>
        /// Stores the account, shows a wait dialog and starts the request lookup by account code
        /// off the UI thread. The dialog stays up until the completion handler hides it.
        /// </summary>
        void AlisIadeTalepFaturalastirEvrakListele(Cari cari)
        {
            cari_iadetalep = cari;
            UserDialogs.Instance.ShowLoading(AppResource.genel_lutfen_bekleyiniz);
            Task.Run(() =>
            {
                // A new task object is created and subscribed on each call, so a handler is never
                // attached twice to the same instance.
                task_get_iade_talepleri_list_item = new GetIadeTalepleriListItemTask();
                task_get_iade_talepleri_list_item.OnGetIadeTalepleriListItemBitti += Task_get_iade_talepleri_list_item_OnGetIadeTalepleriListItemBitti;
                task_get_iade_talepleri_list_item.Baslat(cari.cari_kod);
            });
        }

        /// <summary>
        /// Completion callback of the request lookup. It may run on a background thread, so all UI
        /// work is posted to the main thread.
        /// </summary>
        private void Task_get_iade_talepleri_list_item_OnGetIadeTalepleriListItemBitti(object sender, string Cevap, List<IadeTalepleriListItem> SonucListe)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try { UserDialogs.Instance.HideLoading(); } catch { }
                // On an error reply the message is shown, but the method does not return. The
                // selection popup below still opens with whatever SonucListe came back.
                if (Cevap.StartsWith("Hata")) HataGoster(AppResource.genel_hata, Cevap);
                IadeTalepEvrakSecimiSettings settings = new IadeTalepEvrakSecimiSettings();
                settings.Tag = "iadetalepkarsilama";
                settings.BaslikOzel = "İade talep evrak seçimi";
                settings.GenislikYuzdesi = 95;
                settings.YukseklikYuzdesi = 95;
                // Single selection is what lets the selection handler read only SelectedItem[0].
                settings.MultiSelect = false;
                IadeTalepEvrakSecimi evraksecimi = new IadeTalepEvrakSecimi(this, anayapi, settings, SonucListe);
                Popup = evraksecimi;
                evraksecimi.OnIadeTalepleriEvrakSelected += Evraksecimi_OnIadeTalepleriEvrakSelected;
                evraksecimi.OnCancel += Popup_OnCancel;
                evraksecimi.Show();
            });
        }

        /// <summary>
        /// Runs when a return request document is picked. It closes the popup, then loads that
        /// document's lines by series and sequence number on a background task.
        /// </summary>
        void Evraksecimi_OnIadeTalepleriEvrakSelected(IadeTalepEvrakSecimi sender, string Tag, List<IadeTalepleriListItem> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            // The chosen item is copied to a local before the popup is disposed. The background
            // lambda captures this local and not the popup's list.
            IadeTalepleriListItem Selected = SelectedItem[0];
            sender.Dispose();
            sender = null;
            GC.Collect();

            UserDialogs.Instance.ShowLoading(AppResource.genel_lutfen_bekleyiniz);
            Task.Run(() =>
            {
                task_get_iade_talep_satirlari = new GetIadeTalepSatirlariTask();
                task_get_iade_talep_satirlari.OnGetIadeTalepSatirlariBitti += Task_get_iade_talep_satirlari_OnGetIadeTalepSatirlariBitti;
                task_get_iade_talep_satirlari.Baslat(Selected.itlp_evrak_seri, Selected.itlp_evrak_sira);
            });
        }

        /// <summary>
        /// Completion callback of the line lookup. On the main thread it builds a purchase invoice
        /// from the request lines and opens it for editing. An error reply stops the flow after
        /// showing the message.
        /// </summary>
        private void Task_get_iade_talep_satirlari_OnGetIadeTalepSatirlariBitti(object sender, string Cevap, List<IADE_TALEPLERI> SonucListe)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try { UserDialogs.Instance.HideLoading(); } catch { }
                if (Cevap.StartsWith("Hata"))
                {
                    HataGoster(AppResource.genel_hata, Cevap);
                    return;
                }
                // With no lines, nothing is created; the wait dialog has already been hidden, so
                // the flow simply ends.
                if (SonucListe.Count > 0)
                {
                    // A new purchase invoice is created and given the series from the
                    // AlisIadeTalepFisiFaturalastirmaEvrakSeri parameter.
                    Evrak evrak = YeniGenelEvrakOlustur(enum_GenelEvrakTipleri.AlisFaturasi, 0, 0, 0, false, false, false);
                    evrak.SetEvrakNoSeri(AppBase.KullaniciParametreleri._GetParametre("AlisIadeTalepFisiFaturalastirmaEvrakSeri")._GetString);
                    int opno = cari_iadetalep.cari_odemeplan_no;
                    string temsilci_kodu = evrak.TemsilciKodu;
                    // The representative defaults to the document's own. It is taken from the
                    // account card only when the EvrakGirisindeTemsilciKodunuCariKarttanOku
                    // parameter is on.
                    if (AppBase.KullaniciParametreleri._GetParametre("EvrakGirisindeTemsilciKodunuCariKarttanOku")._GetBoolean) temsilci_kodu = cari_iadetalep.cari_temsilci_kodu;
                    FiyatListesi fiyatlistesi = FiyatListesiSqlite.GetFiyatListesi(cari_iadetalep.cari_satis_fk);
                    int doviz = cari_iadetalep.cari_doviz_cinsi;
                    Kur kur = new Kur();
                    // For TRL the default Kur object is passed unchanged. For any other currency,
                    // a rate is read using the DovizFiyatNo parameter.
                    if (doviz != enum_Doviz_Cinsi.TRL)
                    {
                        kur = KurSqlite.GetKur(doviz, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                    }
                    // SetCari fills the header from the account card first. The following setters
                    // then overwrite depot, currency, price list, payment plan, project,
                    // representative and responsibility center with values from the first request
                    // line. The order matters: calling SetCari after them would bring back the
                    // card values.
                    evrak.SetCari(cari_iadetalep, cari_iadetalep.cari_sevk_adres_no, opno, temsilci_kodu, fiyatlistesi, doviz, kur);
                    evrak.SetKaynakDepo(DepoSqlite.GetDepo(SonucListe[0].itlp_depo_no), false);
                    evrak.SetDovizCinsi(SonucListe[0].itlp_doviz_cinsi);
                    evrak.SetFiyatListesi(FiyatListesiSqlite.GetFiyatListesi(SonucListe[0].itlp_fiyat_listeno));
                    evrak.SetOdemePlani(SonucListe[0].itlp_opno);
                    evrak.SetProje(ProjeSqlite.GetProje(SonucListe[0].itlp_projekodu));
                    evrak.SetTemsilciKodu(SonucListe[0].itlp_satici_Kodu);
                    evrak.SetSorumlulukMerkezi(SorumlulukMerkeziSqlite.GetSorumlulukMerkezi(SonucListe[0].itlp_sor_merk_kodu));
                    // Each request line becomes one product line of the invoice. The stock record
                    // is fetched with the invoice's wholesale or retail setting, and its
                    // ekleme_bilgileri carries the line values into AddUrun.
                    foreach (IADE_TALEPLERI iadetalepsatir in SonucListe)
                    {
                        Stok selectedstok = StokSqlite.GetStok(iadetalepsatir.itlp_stok_kodu, evrak.GetToptanPerakende());

                        selectedstok.ekleme_bilgileri.vergi_pntr = selectedstok.sto_toptan_vergi_yeni;
                        selectedstok.ekleme_bilgileri.SatirBirlestir = true;
                        selectedstok.ekleme_bilgileri.Miktar = iadetalepsatir.itlp_miktari;
                        // The unit pointer is fixed to 1 for every line, whatever unit the request
                        // line used. SatirBirlestir is also set to true for every line.
                        selectedstok.ekleme_bilgileri.sth_birim_pntr = 1;
                        selectedstok.ekleme_bilgileri.Aciklama1 = iadetalepsatir.itlp_aciklama;
                        selectedstok.ekleme_bilgileri.lot_no = iadetalepsatir.itlp_lot_no;
                        selectedstok.ekleme_bilgileri.parti_kodu = iadetalepsatir.itlp_parti_kodu;
                        selectedstok.ekleme_bilgileri.proje_kodu = iadetalepsatir.itlp_projekodu;
                        selectedstok.ekleme_bilgileri.sorumluluk_merkezi_kodu = iadetalepsatir.itlp_sor_merk_kodu;
                        // All unit price fields, including the discount values computed below, are
                        // assigned between BeginInit and the EndInit after the last discount
                        // switch.
                        selectedstok.ekleme_bilgileri.BirimFiyat.BeginInit();
                        selectedstok.ekleme_bilgileri.BirimFiyat.FiyatBrut = iadetalepsatir.itlp_birim_fiyat;
                        selectedstok.ekleme_bilgileri.BirimFiyat.DovizCinsi = iadetalepsatir.itlp_doviz_cinsi;
                        selectedstok.ekleme_bilgileri.BirimFiyat.Kur.dov_fiyat = (double)iadetalepsatir.itlp_doviz_kuru;
                        selectedstok.ekleme_bilgileri.BirimFiyat.Kur.dov_no = iadetalepsatir.itlp_doviz_cinsi;
                        selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli = iadetalepsatir.itlp_iskonto1;
                        selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli = iadetalepsatir.itlp_iskonto2;
                        selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli = iadetalepsatir.itlp_iskonto3;
                        selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli = iadetalepsatir.itlp_iskonto4;
                        selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli = iadetalepsatir.itlp_iskonto5;
                        selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli = iadetalepsatir.itlp_iskonto6;

                        selectedstok.ekleme_bilgileri.BirimFiyat.Masraf_1_UygulamaSekli = iadetalepsatir.itlp_masraf1;
                        selectedstok.ekleme_bilgileri.BirimFiyat.Masraf_2_UygulamaSekli = iadetalepsatir.itlp_masraf2;
                        selectedstok.ekleme_bilgileri.BirimFiyat.Masraf_3_UygulamaSekli = iadetalepsatir.itlp_masraf3;
                        selectedstok.ekleme_bilgileri.BirimFiyat.Masraf_4_UygulamaSekli = iadetalepsatir.itlp_masraf4;
                        // Each discount is converted from the request's stored amount to the form
                        // its mode expects. Modes 0 and 1 give a percentage, mode 2 copies the
                        // stored value, and mode 3 gives an amount per unit. For mode 0 the
                        // quantity cancels out: discount 10 on total 200 with quantity 4 gives
                        // (10/4)/(200/4)*100 = 5.
                        switch (selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli)
                        {
                            case 0: //net
                                // For the first discount, modes 0 and 1 compute the same
                                // percentage, because no earlier discount exists to subtract.
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_1 / iadetalepsatir.itlp_miktari) / (iadetalepsatir.itlp_tutar / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 1:
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_1 / iadetalepsatir.itlp_miktari) / (iadetalepsatir.itlp_tutar / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 2: //yuzde;
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_1);
                                break;
                            case 3: //miktar;
                                // Mode 3 spreads the line's discount amount over the quantity; 20
                                // over 4 units gives 5 per unit.
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_1 / iadetalepsatir.itlp_miktari);
                                break;
                        }
                        switch (selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_2_UygulamaSekli)
                        {
                            case 0: //net
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_2 / iadetalepsatir.itlp_miktari) / (iadetalepsatir.itlp_tutar / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 1:
                                // In mode 1 the base is the total minus the earlier discounts, so
                                // percentages cascade. With total 200, first discount 20 and
                                // second discount 18 over 4 units, this gives (18/4)/(180/4)*100 =
                                // 10.
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_2 / iadetalepsatir.itlp_miktari) / ((iadetalepsatir.itlp_tutar - iadetalepsatir.itlp_iskonto_1) / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 2: //yuzde;
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_2);
                                break;
                            case 3: //miktar;
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_2 / iadetalepsatir.itlp_miktari);
                                break;
                        }
                        switch (selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_3_UygulamaSekli)
                        {
                            case 0: //net
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_3 / iadetalepsatir.itlp_miktari) / (iadetalepsatir.itlp_tutar / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 1:
                                // Same cascade as the second discount, with both earlier discounts
                                // subtracted from the total before dividing.
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_3 / iadetalepsatir.itlp_miktari) / ((iadetalepsatir.itlp_tutar - iadetalepsatir.itlp_iskonto_1 - iadetalepsatir.itlp_iskonto_2) / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 2: //yuzde;
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_3);
                                break;
                            case 3: //miktar;
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_3 / iadetalepsatir.itlp_miktari);
                                break;
                        }
                        switch (selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_4_UygulamaSekli)
                        {
                            case 0: //net
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_4 / iadetalepsatir.itlp_miktari) / (iadetalepsatir.itlp_tutar / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 1:
                                // Fourth discount in mode 1: its base is the total minus the first
                                // three discounts.
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_4 / iadetalepsatir.itlp_miktari) / ((iadetalepsatir.itlp_tutar - iadetalepsatir.itlp_iskonto_1 - iadetalepsatir.itlp_iskonto_2 - iadetalepsatir.itlp_iskonto_3) / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 2: //yuzde;
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_4);
                                break;
                            case 3: //miktar;
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_4 / iadetalepsatir.itlp_miktari);
                                break;
                        }
                        switch (selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_5_UygulamaSekli)
                        {
                            case 0: //net
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_5 / iadetalepsatir.itlp_miktari) / (iadetalepsatir.itlp_tutar / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 1:
                                // Fifth discount in mode 1: its base is the total minus the first
                                // four discounts.
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_5 / iadetalepsatir.itlp_miktari) / ((iadetalepsatir.itlp_tutar - iadetalepsatir.itlp_iskonto_1 - iadetalepsatir.itlp_iskonto_2 - iadetalepsatir.itlp_iskonto_3 - iadetalepsatir.itlp_iskonto_4) / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 2: //yuzde;
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_5);
                                break;
                            case 3: //miktar;
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_5 / iadetalepsatir.itlp_miktari);
                                break;
                        }
                        switch (selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_6_UygulamaSekli)
                        {
                            case 0: //net
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_6 / iadetalepsatir.itlp_miktari) / (iadetalepsatir.itlp_tutar / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 1:
                                // Sixth discount in mode 1: its base is the total minus the first
                                // five discounts. A mode value outside 0 to 3 leaves the
                                // percent-or-amount field as it was for any of the six discounts.
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = (((iadetalepsatir.itlp_iskonto_6 / iadetalepsatir.itlp_miktari) / ((iadetalepsatir.itlp_tutar - iadetalepsatir.itlp_iskonto_1 - iadetalepsatir.itlp_iskonto_2 - iadetalepsatir.itlp_iskonto_3 - iadetalepsatir.itlp_iskonto_4 - iadetalepsatir.itlp_iskonto_5) / iadetalepsatir.itlp_miktari)) * 100.0);
                                break;
                            case 2: //yuzde;
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_6);
                                break;
                            case 3: //miktar;
                                selectedstok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = (iadetalepsatir.itlp_iskonto_6 / iadetalepsatir.itlp_miktari);
                                break;
                        }
                        selectedstok.ekleme_bilgileri.BirimFiyat.EndInit();
                        // Color/size movements are copied into new objects rather than reused from
                        // the request.
                        foreach (Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI renkbeden in iadetalepsatir.renk_beden_hareketleri)
                        {
                            Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI yenirenkbeden = new BedenHareketleri.BEDEN_HAREKETLERI();
                            yenirenkbeden.BdnHar_BedenNo = renkbeden.BdnHar_BedenNo;
                            // The quantity carried over is BdnHar_HarGor minus BdnHar_TesMik; for
                            // example 10 minus 4 gives 6.
                            yenirenkbeden.BdnHar_HarGor = renkbeden.BdnHar_HarGor - renkbeden.BdnHar_TesMik;
                            selectedstok.ekleme_bilgileri.renk_beden_hareketleri.Add(yenirenkbeden);
                        }
                        // Every line is added against the source depot set from the first request
                        // line, so all lines share that depot.
                        evrak.AddUrun(selectedstok, evrak.KaynakDepo);
                    }
                    // Marks the invoice as coming from a return request and records the first
                    // line's series and sequence number. Together these tie the new invoice back
                    // to the chosen request document.
                    evrak.iadetalepfaturalastirmami = true;
                    evrak.iadetalepfaturalastirmaevrakseri = SonucListe[0].itlp_evrak_seri;
                    evrak.iadetalepfaturalastirmaevraksira = SonucListe[0].itlp_evrak_sira;
                    EvrakDetayAc(evrak);
                }
            });
        }
        #endregion
        #region Raporlar
        /// <summary>
        /// Maps a report key to its screen. Some keys push a page directly, and others first ask
        /// for options through a popup. An unknown key does nothing.
        /// </summary>
        void RaporAc(string HangiRapor)
        {
            switch (HangiRapor)
            {
                case "Satis_Analizi":
                    StokSatisAnaliziGiris();
                    break;
                case "Siparis_Analizi":
                    StokSiparisAnaliziGiris();
                    break;
                case "Yapilacak_Tahsilatlar_Analizi":
                    YapilacakTahsilatlarAnaliziGiris();
                    break;
                case "Stok_Envanter_Analizi":
                    StokEnvanterAnaliziGiris();
                    break;
                case "Hareket_Gormeyen_Cariler":
                    {
                        RaporHareketGormeyenCariler raporHareketGormeyenCariler = new RaporHareketGormeyenCariler();
                        // Pages are pushed without animation; the returned task is not awaited.
                        Navigation.PushAsync(raporHareketGormeyenCariler, false);
                    }
                    break;
                case "Kasa_Durum_Analizi":
                    {
                        RaporKasaDurum raporKasaDurum = new RaporKasaDurum();
                        Navigation.PushAsync(raporKasaDurum, false);
                    }
                    break;
                case "Banka_Durum_Analizi":
                    {
                        // The bank status report first asks which groups to include. It offers a
                        // multi-select list of eleven codes, "1" through "11", without search or
                        // code display.
                        var settings = new GenelListSecimiSettings();
                        settings.secili_kodlar = "";
                        settings.MultiSelect = true;
                        settings.BaslikOzel = AppResource.genel_grup;
                        settings.liste = new List<GenelList>();
                        settings.liste.Add(new GenelList("1", "Banka mevduat"));
                        settings.liste.Add(new GenelList("2", "Verilen çekler"));
                        settings.liste.Add(new GenelList("3", "Tahsildeki çekler"));
                        settings.liste.Add(new GenelList("4", "Tahsildeki senetler"));
                        settings.liste.Add(new GenelList("5", "Teminata verilen çekler"));
                        settings.liste.Add(new GenelList("6", "Teminata verilen senetler"));
                        settings.liste.Add(new GenelList("7", "Müşteri kredi kartları"));
                        settings.liste.Add(new GenelList("8", "Firma kredi kartları"));
                        settings.liste.Add(new GenelList("9", "Müşteri havale sözleri"));
                        settings.liste.Add(new GenelList("10", "Firma havale emirleri"));
                        settings.liste.Add(new GenelList("11", "Banka teminat"));
                        settings.GenislikYuzdesi = 95;
                        settings.YukseklikYuzdesi = 95;
                        settings.AramaGoster = false;
                        settings.KodGoster = false;
                        settings.TextSize = 18;
                        // This second assignment replaces the empty value set above, so code "1"
                        // starts preselected.
                        settings.secili_kodlar = "1";
                        GenelListSecimi dil = new GenelListSecimi(this, anayapi, settings);
                        Popup = dil;
                        dil.OnItemSelected += Bankadurumtipsecimi_OnItemSelected;
                        dil.OnCancel += Popup_OnCancel;
                        dil.Show();
                    }
                    break;
                case "Temsilci_Gunluk_Raporu":
                    {
                        RaporTemsilciGunluk raporTemsilciGunluk = new RaporTemsilciGunluk();
                        Navigation.PushAsync(raporTemsilciGunluk, false);
                    }
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Joins the chosen group codes with commas and opens the bank status report with that
        /// text. For example, picking 1, 3 and 7 gives "1,3,7", and no picks gives an empty string.
        /// </summary>
        private void Bankadurumtipsecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            string kodlar = "";
            string virgul = "";
            foreach (GenelList gl in SelectedItem)
            {
                kodlar += virgul + gl.Kod;
                virgul = ",";
            }
            sender.Dispose();
            sender = null;
            GC.Collect();
            RaporBankaDurum raporBankaDurum = new RaporBankaDurum(kodlar);
            Navigation.PushAsync(raporBankaDurum, false);
        }
        /// <summary>
        /// Reads which sales reports the user may open. If that list is empty, the options screen
        /// opens with a new RaporStokSatisSecenekleri; otherwise the user first picks one stored
        /// report.
        /// </summary>
        private void StokSatisAnaliziGiris()
        {
            string alabilecegi = AppBase.KullaniciParametreleri._GetParametre("RaporStokSatisAlabilecegiRaporlar")._GetString;
            // The inner check below repeats this condition, so inside this branch it is always
            // true.
            if (alabilecegi != "")
            {
                var settings = new GenelListSecimiSettings();
                settings.secili_kodlar = "";
                settings.MultiSelect = false;
                settings.BaslikOzel = AppResource.genel_rapor_secimi;
                settings.liste = new List<GenelList>();
                if (alabilecegi != "")
                {
                    try
                    {
                        // If the list cannot be loaded from SQLite, the popup still opens with the
                        // empty list created above.
                        settings.liste = RaporStokSatisSqlite.GetAlabilecegiRaporlarList(alabilecegi);
                    }
                    catch { }
                }
                settings.GenislikYuzdesi = 95;
                settings.YukseklikYuzdesi = 95;
                settings.AramaGoster = false;
                settings.KodGoster = false;
                settings.TextSize = 18;
                GenelListSecimi dil = new GenelListSecimi(this, anayapi, settings);
                Popup = dil;
                dil.OnItemSelected += StokSatisAnaliziAlabilecegiRaporlar_OnItemSelected;
                dil.OnCancel += Popup_OnCancel;
                dil.Show();
            }
            else
            {
                RaporStokSatisSecenekleri stokSatisSecenekleri = new RaporStokSatisSecenekleri();
                StokSatisAnaliziSecenekleriAc(stokSatisSecenekleri);
            }
        }

        /// <summary>
        /// Builds the chosen report's options in two steps. Defaults for the selected code are
        /// created first. Then stored values under "MobilRaporStokSatis" and that code are read
        /// over them. Finally the RaporJson parameter is deserialized into the options passed to
        /// the options screen.
        /// </summary>
        private void StokSatisAnaliziAlabilecegiRaporlar_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            anayapi.Children.Remove(sender);
            Popup = null;
            // Only the first selected item is used, since this popup was opened with MultiSelect
            // off.
            Parametreler parametreler = ParametrelerDefault.MobilRaporStokSatis(SelectedItem[0].Kod);
            ParametreSqlite.ParametreOku(parametreler, "MobilRaporStokSatis", SelectedItem[0].Kod, "", "");
            // The JSON must describe a RaporStokSatisSecenekleri. Its contents come from the
            // stored or default parameter, not from the popup.
            RaporStokSatisSecenekleri raporStokSatisSecenekleri = JsonConvert.DeserializeObject<RaporStokSatisSecenekleri>(parametreler._GetParametre("RaporJson")._GetString);
            sender.Dispose();
            sender = null;
            GC.Collect();
            StokSatisAnaliziSecenekleriAc(raporStokSatisSecenekleri);
        }
        #endregion
    }
}
