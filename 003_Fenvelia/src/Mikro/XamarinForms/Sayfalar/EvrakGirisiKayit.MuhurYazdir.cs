/*
 * Handles the seal-closing and print buttons of the document entry view. For the special
 * goods-receipt document type, the print button builds a plain-text receipt listing the opening
 * and closing seal values and each scanned pallet. That receipt goes to a Bluetooth dot-matrix
 * printer or to a network printer, depending on user parameters. Every other document type goes
 * through EvrakYazdir, which may reload the document from the local store and calls
 * SetYazdirmaParametreleri to fill the shared fields aygitismi, sablonadi,
 * YaziciSatirlarArasiBeklemeSuresi and sadece_aktarilmislar_yazdirilabilir. It then applies
 * transfer and e-invoice rules and calls EvrakYazdirmaMain, either directly or from the template
 * popup handler, so those fields must be set before that call.
 */
namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    using Acr.UserDialogs;
    using Fenvelia.Mikro.Database.Sqlite;
    using Fenvelia.Mikro.Evraklar;
    using Fenvelia.Mikro.Interface;
    using Fenvelia.Mikro.StokHareket;
    using Fenvelia.Mikro.Utility;
    using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
    using System;
    using System.Collections.Generic;
    using Xamarin.Forms;

    public partial class EvrakGirisiKayit : ContentView
    {
        #region Main

        /// <summary>
        /// Closing the seal turns on closing mode, refreshes the screen and puts focus back on
        /// barcode entry, but only when the document already has an opening seal value and at least
        /// one scanned pallet.
        /// </summary>
        private void B_muhur_kapat_Clicked(object sender, EventArgs e)
        {
            // Both checks are needed: with an opening seal read but zero pallets, the empty-string
            // test alone would pass, while the count test sends the user to the error message
            // instead.
            if (_evrakgirisi._evrak.MuhurAcilis != "" && _evrakgirisi._evrak.GetMuhurPaletHareketleri().Count > 0)
            {
                _evrakgirisi._evrak.MuhurKapanisAktif = true;
                EkranGuncelle();
                _evrakgirisi.BarkodFocus();
            }
            else
            {
                _evrakgirisi.HataGoster(AppResource.genel_hata, "Önce açılış mühürü ve paletler okutulmalı!");
            }
        }

        /// <summary>
        /// For MAL_ALIM_OZEL_EVRAGI the seal receipt prints only after a closing seal value has
        /// been read; every other document type takes the general document print path.
        /// </summary>
        private void B_yazdir_Clicked(object sender, EventArgs e)
        {
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.MAL_ALIM_OZEL_EVRAGI)
            {
                if (_evrakgirisi._evrak.MuhurKapanis != "")
                {
                    MuhurIleMalKabulYazdirma();
                }
                else
                {
                    _evrakgirisi.HataGoster("HATA", "Yazdırmadan önce kapanış mühürü okutulmalıdır.");
                }
            }
            else
            {
                EvrakYazdir();
            }
        }

        /// <summary>
        /// Builds the receipt as a list of text lines and sends the whole list in one print call;
        /// nothing is read back from the printer except its error message on failure.
        /// </summary>
        private void MuhurIleMalKabulYazdirma()
        {
            List<string> liste = new List<string>();

            // The eight header lines hold the store official taken from a user parameter and both
            // seal values. With two pallets the finished list holds 8 + 2 + 3 = 13 lines.
            liste.Add("---- MAL KABULÜ ----");
            liste.Add("");
            liste.Add("MAĞAZA YETKİLİSİ : " + AppBase.KullaniciParametreleri._GetParametre("MuhurvePaletIleMalKabuluMagazaYetkili")._GetString);
            liste.Add("AÇILIŞ MÜHÜRÜ : " + _evrakgirisi._evrak.MuhurAcilis);
            liste.Add("KAPANIŞ MÜHÜRÜ : " + _evrakgirisi._evrak.MuhurKapanis);
            liste.Add("");
            liste.Add("OKUTULAN PALETLER");
            liste.Add("-----------------");

            // One line is added per pallet, in the order GetMuhurPaletHareketleri returns them.
            foreach (MUHUR_PALETLERI item in _evrakgirisi._evrak.GetMuhurPaletHareketleri())
            {
                liste.Add("PALET NO : " + item.palet_no);
            }

            // Three blank lines end the body; any further trailing lines come from the
            // YazdirmaSonunaEklenecekSatirSayisi parameter that is passed to the printer call.
            liste.Add("");
            liste.Add("");
            liste.Add("");

            // The transport is chosen here: when the network-printer parameter is false a
            // Bluetooth device is used, otherwise an IP address and port. Both branches read the
            // same five formatting parameters: start and end hex commands, text encoder, per-page
            // sending and extra line count.
            if (AppBase.KullaniciParametreleri._GetParametre("YazdirmaNetworkPrinterKullan")._GetBoolean == false)
            {
                string StartHexCommands = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBaslangicHexKomutlari")._GetString;
                string EndHexCommands = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBitisHexKomutlari")._GetString;
                int TextEncoder = AppBase.KullaniciParametreleri._GetParametre("YazdirmaTextEncoder")._GetInt;
                bool SayfaBasinaGonder = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSayfaBasinaGonder")._GetBoolean;
                int EklenecekSatirSayisi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSonunaEklenecekSatirSayisi")._GetInt;

                // The printer implementation is resolved from the Xamarin.Forms dependency service
                // at each print, so each platform supplies its own.
                IPrintToDotMatrix printer = DependencyService.Get<IPrintToDotMatrix>();

                // The Bluetooth device name comes from the seal-receipt parameter, not from the
                // per-document-type aygitismi field, and 10 is passed as the second argument.
                // Print is attempted only after InitPrinter returns true; a failure at either step
                // shows the printer's error message as a toast.
                if (printer.InitPrinter(AppBase.KullaniciParametreleri._GetParametre("MuhurvePaletIleMalKabuluBluetoothAygitIsmi")._GetString, 10))
                {
                    if (!printer.Print(liste, StartHexCommands, EndHexCommands, TextEncoder, SayfaBasinaGonder, EklenecekSatirSayisi))
                    {
                        // The toast stays visible for 4000 milliseconds.
                        UserDialogs.Instance.Toast(printer.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
                    }
                }
                else
                {
                    // Same four-second toast as for a failed print, here reporting why the printer
                    // could not be initialised.
                    UserDialogs.Instance.Toast(printer.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
                }
                // Dispose runs after success and after both failure paths, so the resolved printer
                // instance is released at the end of every Bluetooth print attempt.
                printer.Dispose();
                printer = null;
            }
            else
            {
                string ip = AppBase.KullaniciParametreleri._GetParametre("YazdirmaNetworkPrinterIp")._GetString;
                int port = AppBase.KullaniciParametreleri._GetParametre("YazdirmaNetworkPrinterPort")._GetInt;

                string StartHexCommands = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBaslangicHexKomutlari")._GetString;
                string EndHexCommands = AppBase.KullaniciParametreleri._GetParametre("YazdirmaBitisHexKomutlari")._GetString;
                int TextEncoder = AppBase.KullaniciParametreleri._GetParametre("YazdirmaTextEncoder")._GetInt;
                bool SayfaBasinaGonder = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSayfaBasinaGonder")._GetBoolean;
                int EklenecekSatirSayisi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSonunaEklenecekSatirSayisi")._GetInt;

                IPrintToDotMatrix printer = DependencyService.Get<IPrintToDotMatrix>();
                // The network path has no separate init step: PrintNetwork receives the IP and
                // port directly, and a false return is reported through the same error toast.
                if (!printer.PrintNetwork(liste, StartHexCommands, EndHexCommands, TextEncoder, SayfaBasinaGonder, EklenecekSatirSayisi, ip, port))
                {
                    UserDialogs.Instance.Toast(printer.GetErrorMessage(), TimeSpan.FromMilliseconds(4000));
                }
                // The network printer instance is disposed whether or not PrintNetwork succeeded.
                printer.Dispose();
                printer = null;
            }
        }

        #endregion Main

        #region Fore Print Base

        /// <summary>
        /// General print entry for all document types other than the seal receipt. A loading
        /// indicator is shown, and every early exit below hides it again before showing its toast
        /// or popup.
        /// </summary>
        private void EvrakYazdir()
        {
            UserDialogs.Instance.ShowLoading("Yazdırılıyor...");

            // These fields are reset before SetYazdirmaParametreleri runs, so a document type
            // without a case there prints with an empty device and template, a wait of 10 and no
            // transfer restriction, instead of values from an earlier print.
            aygitismi = "";
            sablonadi = "";
            YaziciSatirlarArasiBeklemeSuresi = 10;
            sadece_aktarilmislar_yazdirilabilir = false;

            // Starts from the document being edited; the block below may replace it with a freshly
            // loaded copy.
            yazdirilacak_evrak = _evrakgirisi._evrak;

            // When this parameter is on, the document is reloaded from the local SQLite store by
            // series, sequence number and type, using the alternative currency parameter. The
            // sales kind becomes an export-registered sale when EximKodu is non-empty.
            if (AppBase.KullaniciParametreleri._GetParametre("YazdirmaOfflineKaydiTekrarOlustur")._GetBoolean)
            {
                Evrak evrek = new Evrak();

                int Dovizcinsi = AppBase.KullaniciParametreleri._GetParametre("AlternatifDovizCinsi")._GetInt;
                enum_sth_cins sth_cins = enum_sth_cins.normal_satis;
                if (yazdirilacak_evrak.EximKodu != "")
                    sth_cins = enum_sth_cins.ihrac_kayitli_satis;
                evrek = EvrakSqlite.GetEvrak(yazdirilacak_evrak.EvrakNoSeri,
                  yazdirilacak_evrak.EvrakNoSira,
                  yazdirilacak_evrak.evraktipi,
                  Dovizcinsi,
                  Siparis.enum_sip_cins.alinan,
                  sth_cins);

                // The reloaded copy is used only if it has at least one line item; otherwise the
                // in-memory document is kept, so an empty lookup result never replaces a document
                // with items.
                if (evrek.GetKalemSayisi() != 0)
                {
                    yazdirilacak_evrak = evrek;
                }

                // Whichever object is kept, it gets the offline record number of the document
                // being edited, so a reloaded copy keeps its link to the offline record.
                yazdirilacak_evrak.SetOfflineRecNo(_evrakgirisi._evrak.offlinerecno);
            }

            SetYazdirmaParametreleri();

            // When the document type requires it, the offline record is read from the offline
            // records database by offline record number. Its transfer state is stored in
            // AktarimDurumu, and the database is closed before the decision is made. Anything
            // other than AKTARILDI stops printing with a toast.
            if (sadece_aktarilmislar_yazdirilabilir)
            {
                SqliteHelper db = new SqliteHelper();
                db.Open(AppBase.GetOfflineKayitlarDbPath(), true);
                var dt = Fenvelia.Mikro.Evraklar.OfflineEvrakSqlite.GetOfflineEvrakV2(db.GetConnection(), _evrakgirisi._evrak.offlinerecno);
                AktarimDurumu = dt.AktarimDurumu;
                db.Close();
                db.Dispose();

                if (dt.AktarimDurumu != enum_EvrakAktarimDurumu.AKTARILDI)
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Toast(AppResource.kayithikayesi_sadece_aktarilmis_evraklar_yazdirilabilir, TimeSpan.FromMilliseconds(2000));
                    return;
                }
            }


            // Printing is refused only when all four conditions hold: a sales invoice, e-invoicing
            // active, the customer of yazdirilacak_evrak registered for e-invoicing, and the
            // parameter forbidding print for such invoices. In that case only a toast is shown.
            if (yazdirilacak_evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI &&
              AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean &&
              Fenvelia.Mikro.CariHesaplar.CariSqlite.GetEFaturaCarisiMi(yazdirilacak_evrak.cari.cari_kod) &&
              AppBase.KullaniciParametreleri._GetParametre("EFaturaFaturasiYazdirilamaz")._GetBoolean)
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Toast(AppResource.kayithikayesi_efatura_mukelleflerine_fatura_yazdirilamaz, TimeSpan.FromMilliseconds(2000));
            }
            else
            {
                UserDialogs.Instance.HideLoading();
                // A comma in sablonadi means several templates are configured, and the user picks
                // one. For example, "A,B" gives two entries whose code and text are both the
                // template name; choosing B sets sablonadi to "B" and prints. A single name prints
                // directly.
                if (sablonadi.Contains(","))
                {
                    GenelListSecimiSettings settings = new GenelListSecimiSettings();
                    settings.secili_kodlar = "";
                    settings.MultiSelect = false;
                    settings.BaslikOzel = AppResource.genel_format;

                    string[] formatlar = sablonadi.Split(',');
                    for (int i = 0; i < formatlar.Length; i++)
                    {
                        settings.liste.Add(new GenelList(formatlar[i], formatlar[i]));
                    }

                    settings.GenislikYuzdesi = 95;
                    settings.YukseklikYuzdesi = 95;

                    settings.AramaGoster = true;
                    settings.KodGoster = true;

                    // The popup is stored on the entry page and its cancel goes to the page's own
                    // handler, so cancelling closes the choice without calling EvrakYazdirmaMain.
                    GenelListSecimi popUp = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
                    _evrakgirisi.Popup = popUp;
                    popUp.OnItemSelected += Yazdirma_SablonSecimi_OnItemSelected;
                    popUp.OnCancel += _evrakgirisi.Popup_OnCancel;
                    popUp.Show();
                }
                else
                {
                    EvrakYazdirmaMain();
                }
            }
        }

        /// <summary>
        /// Maps the document type of the document being edited to its device name, template, line
        /// wait time and transfer-only flag, each read from user parameters named after that type.
        /// A type without a case keeps the defaults set by EvrakYazdir.
        /// </summary>
        private void SetYazdirmaParametreleri()
        {
            switch (_evrakgirisi._evrak.evraktipi)
            {
                case enum_GenelEvrakTipleri.SATIS_FATURASI:
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisFaturasiSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisFaturasiBluetoothAygitIsmi")._GetString;
                    // E-invoice registration of the customer is looked up once and used for both
                    // template overrides below.
                    bool EFaturaMukellefligiDurumu = Fenvelia.Mikro.CariHesaplar.CariSqlite.GetEFaturaCarisiMi(_evrakgirisi._evrak.cari.cari_kod);
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisFaturasiSablonAdi")._GetString;
                    // The template is chosen in order: the base sales invoice template first, then
                    // the e-invoice template when the customer is registered and e-invoicing is
                    // active. The e-archive check tests the opposite registration value, so at
                    // most one of the two overrides applies.
                    if (EFaturaMukellefligiDurumu && AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean)
                    {
                        sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisFaturasiEFaturaSablonAdi")._GetString;
                    }
                    if (!EFaturaMukellefligiDurumu && AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiEArsivAktif")._GetBoolean)
                    {
                        sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisFaturasiEArsivSablonAdi")._GetString;
                    }

                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisFaturasiSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                case enum_GenelEvrakTipleri.SATIS_IRSALIYESI:
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisIrsaliyesiSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisIrsaliyesiBluetoothAygitIsmi")._GetString;
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisIrsaliyesiSablonAdi")._GetString;
                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisIrsaliyesiSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                case enum_GenelEvrakTipleri.ALIS_FATURASI:
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisFaturasiSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisFaturasiBluetoothAygitIsmi")._GetString;
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisFaturasiSablonAdi")._GetString;
                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisFaturasiSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                case enum_GenelEvrakTipleri.ALIS_IRSALIYESI:
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisIrsaliyesiSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisIrsaliyesiBluetoothAygitIsmi")._GetString;
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisIrsaliyesiSablonAdi")._GetString;
                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisIrsaliyesiSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                case enum_GenelEvrakTipleri.DEPOLAR_ARASI_SEVK_FISI:
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiSevkSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiSevkBluetoothAygitIsmi")._GetString;
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiSevkSablonAdi")._GetString;
                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiSevkSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                case enum_GenelEvrakTipleri.DEPOLAR_ARASI_SIPARIS:
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiSiparisSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiSiparisBluetoothAygitIsmi")._GetString;
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiSiparisSablonAdi")._GetString;
                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiSiparisSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                case enum_GenelEvrakTipleri.DEPOLAR_ARASI_NAKLIYE:
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiNakliyeSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiNakliyeBluetoothAygitIsmi")._GetString;
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiNakliyeSablonAdi")._GetString;
                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaDepolarArasiNakliyeSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                case enum_GenelEvrakTipleri.SIPARIS:
                    // Orders are split by VerilenTeklifMi: false reads the received-order
                    // parameters, true reads the given-offer parameters.
                    if (!_evrakgirisi._evrak.VerilenTeklifMi)
                    {
                        sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlinanSiparisSadeceAktarilanlariYazdirabilir")._GetBoolean;
                        aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlinanSiparisBluetoothAygitIsmi")._GetString;
                        sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlinanSiparisSablonAdi")._GetString;
                        YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlinanSiparisSatirlarArasiBeklemeSuresi")._GetInt;
                    }
                    else
                    {
                        sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaVerilenTeklifSadeceAktarilanlariYazdirabilir")._GetBoolean;
                        aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaVerilenTeklifBluetoothAygitIsmi")._GetString;
                        sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaVerilenTeklifSablonAdi")._GetString;
                        YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaVerilenTeklifSatirlarArasiBeklemeSuresi")._GetInt;
                    }
                    break;

                // Both collection document types share one set of parameters.
                case enum_GenelEvrakTipleri.TAHSILAT_ODEME:
                case enum_GenelEvrakTipleri.TAHSILAT_MAKBUZU:
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaTahsilatSablonAdi")._GetString;
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaTahsilatSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaTahsilatBluetoothAygitIsmi")._GetString;
                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaTahsilatSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                case enum_GenelEvrakTipleri.PROFORMA_SIPARIS:
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaProformaSiparisSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaProformaSiparisBluetoothAygitIsmi")._GetString;
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaProformaSiparisSablonAdi")._GetString;
                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaProformaSiparisSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                case enum_GenelEvrakTipleri.ALIS_IADE_TALEBI:
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisIadeTalepSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisIadeTalepBluetoothAygitIsmi")._GetString;
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisIadeTalepSablonAdi")._GetString;
                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaAlisIadeTalepSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                case enum_GenelEvrakTipleri.SATIS_IADE_TALEBI:
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisIadeTalepSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisIadeTalepBluetoothAygitIsmi")._GetString;
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisIadeTalepSablonAdi")._GetString;
                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSatisIadeTalepSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                case enum_GenelEvrakTipleri.SARF_CIKISI_DEPO_FISI:
                    sadece_aktarilmislar_yazdirilabilir = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSarfCikisiDepoFisiSadeceAktarilanlariYazdirabilir")._GetBoolean;
                    aygitismi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSarfCikisiDepoFisiBluetoothAygitIsmi")._GetString;
                    sablonadi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSarfCikisiDepoFisiSablonAdi")._GetString;
                    YaziciSatirlarArasiBeklemeSuresi = AppBase.KullaniciParametreleri._GetParametre("YazdirmaSarfCikisiDepoFisiSatirlarArasiBeklemeSuresi")._GetInt;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The popup is single-select, so only the first selected item is read. Its code replaces
        /// the comma-separated sablonadi, while the device name, wait time and transfer flag set
        /// earlier stay as they are for EvrakYazdirmaMain.
        /// </summary>
        private void Yazdirma_SablonSecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            sablonadi = SelectedItem[0].Kod;
            EvrakYazdirmaMain();
        }

        #endregion Fore Print Base
    }
}
