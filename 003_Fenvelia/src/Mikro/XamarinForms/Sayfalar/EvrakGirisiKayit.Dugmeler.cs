/*
 * Holds the button and popup handlers that share and save the document and that request a
 * PashaBank payment for it. Sharing runs in steps: a file type is picked, a form file name is
 * looked up in user parameters by document type, an optional form picker appears, and then a
 * background download opens the created file on the main thread. The PashaBank button sends a new
 * payment request when PashaBankOrderID is 0 and otherwise asks the service for that order's
 * status. Saving passes through password, scanned-quantity, promotion and price-difference gates
 * before EvrakKayitOncesi runs off the UI thread. The fields dosyaturu, FormDosyaAdi and
 * sifreOnaylandi carry state between these handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Promosyon;
using Fenvelia.Mikro.Senkronizasyon;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisiKayit : ContentView
    {
        /// <summary>
        /// Called when a file type is picked in the share popup. Only the first selected item is
        /// read, so the list must not be empty. Its Kod is kept in dosyaturu and used later as the
        /// file extension and as the format passed to the download task. The popup is removed
        /// before any check, so an unsupported type closes it as well.
        /// </summary>
        void Paylas_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            dosyaturu = SelectedItem[0].Kod;

            // Only these fifteen document types can be shared. Any other type shows a short toast
            // and stops before a form name is looked up.
            if (_evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_AlinanSiparis &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_VerilenSiparis &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_ProformaSiparis &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_SatisIrsaliyesi &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_SarfFisi &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_AmbarFisi &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_AlinanParakende &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_AlisFaturasi &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_AlisIrsaliye &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_SatisFaturasi &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_DepolarArasiTransfer &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_AlisIadeTalep &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_SatisIadeTalep &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_Tahsilat &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.EvrakTipi_Odeme
                )
            {
                UserDialogs.Instance.Toast(AppResource.kayithikayesi_secilen_evrak_tipi_desteklenmiyor, TimeSpan.FromMilliseconds(2000));
                return;
            }

            // Reset so a name from an earlier share never carries over. Each allowed type has a
            // case below, but a parameter may still come back as an empty string, and the download
            // task receives it unchanged.
            FormDosyaAdi = "";
            switch (_evrakgirisi._evrak.evraktipi)
            {
                case enum_GenelEvrakTipleri.EvrakTipi_AlinanSiparis:
                    // A received order marked as a given offer uses the offer form instead of the
                    // normal order form.
                    if (!_evrakgirisi._evrak.VerilenTeklifMi)
                    {
                        FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiAlinanSiparisNormal")._GetString;
                    }
                    else
                    {
                        FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiVerilenTeklifNormal")._GetString;
                    }
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_VerilenSiparis:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiVerilenSiparisNormal")._GetString;
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_ProformaSiparis:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiProformaSiparisNormal")._GetString;
                    // Proforma orders fall back to the received-order form when their own
                    // parameter is empty.
                    if (FormDosyaAdi == "")
                    {
                        FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiAlinanSiparisNormal")._GetString;
                    }
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_AlisFaturasi:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiAlisFaturasiNormal")._GetString;
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_AlisIrsaliye:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiAlisIrsaliyesiNormal")._GetString;
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_SatisFaturasi:
                    // Sales invoices start with the normal form. For an e-invoice customer the
                    // e-invoice form is used only while EFaturaAktif is on. For any other customer
                    // the e-archive form is used only while EvrakGirisiEArsivAktif is on. Example:
                    // a non-e-invoice customer with e-archive on gets
                    // FormDosyaadiSatisFaturasiEArsivNormal, and with it off keeps the normal
                    // form.
                    bool Sef = CariSqlite.GetEFaturaCarisiMi(_evrakgirisi._evrak.cari.cari_kod);

                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiSatisFaturasiNormal")._GetString;
                    if (Sef)
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean)
                        {
                            FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiSatisFaturasiEFaturaNormal")._GetString;
                        }
                    }
                    else
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiEArsivAktif")._GetBoolean)
                        {
                            FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiSatisFaturasiEArsivNormal")._GetString;
                        }
                    }
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_AlisIadeTalep:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiAlisIadeTalepNormal")._GetString;
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_SatisIadeTalep:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiSatisIadeTalepNormal")._GetString;
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_SatisIrsaliyesi:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiSatisIrsaliyesiNormal")._GetString;
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_SarfFisi:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiSarfCikisDepoFisiNormal")._GetString;
                    break;
                // Retail documents use the sales waybill form, and so do the warehouse slips
                // below.
                case enum_GenelEvrakTipleri.EvrakTipi_AlinanParakende:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiSatisIrsaliyesiNormal")._GetString;
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_DepolarArasiTransfer:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiDepolarArasiSevkNormal")._GetString;
                    // Transfers fall back to the sales waybill form when their own parameter is
                    // empty.
                    if (FormDosyaAdi == "")
                    {
                        FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiSatisIrsaliyesiNormal")._GetString;
                    }
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_AmbarFisi:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiSatisIrsaliyesiNormal")._GetString;
                    break;
                case enum_GenelEvrakTipleri.EvrakTipi_Tahsilat:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiTahsilatMakbuzuNormal")._GetString;
                    break;
                // Collections and payments both read the same receipt form parameter.
                case enum_GenelEvrakTipleri.EvrakTipi_Odeme:
                    FormDosyaAdi = AppBase.KullaniciParametreleri._GetParametre("FormDosyaadiTahsilatMakbuzuNormal")._GetString;
                    break;
            }

            // A comma in the parameter means several forms are configured, so the user chooses one
            // first. The flow then continues in Paylas_FormSecimi_OnItemSelected, which is why
            // this branch returns without calling PaylasIslem.
            if (FormDosyaAdi.Contains(","))
            {
                GenelListSecimiSettings s = new GenelListSecimiSettings();
                s.secili_kodlar = "";
                s.MultiSelect = false;
                s.BaslikOzel = "Form";

                // Entries are used exactly as split, with no trimming. Each entry becomes both
                // code and label, so "A,B" gives two options whose Kod is "A" and "B".
                string[] liste = FormDosyaAdi.Split(',');
                for (int x = 0; x < liste.Length; x++)
                {
                    s.liste.Add(new GenelList(liste[x], liste[x]));
                }

                s.GenislikYuzdesi = 95;
                s.YukseklikYuzdesi = 95;
                s.AramaGoster = true;
                s.KodGoster = false;

                GenelListSecimi popup = new GenelListSecimi(_evrakgirisi, _anayapi, s);
                _evrakgirisi.Popup = popup;
                // Picking an entry goes to the form handler. Cancelling goes to the shared popup
                // cancel handler, which means no download starts.
                popup.OnItemSelected += Paylas_FormSecimi_OnItemSelected;
                popup.OnCancel += _evrakgirisi.Popup_OnCancel;
                popup.Show();
                return;
            }

            // A single form name, or an empty one, goes straight to the download.
            PaylasIslem();
        }

        /// <summary>
        /// Called when a form is picked from a multi-form list. It replaces the comma-separated
        /// FormDosyaAdi with the chosen entry. dosyaturu still holds the file type picked in the
        /// earlier popup.
        /// </summary>
        void Paylas_FormSecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;
            FormDosyaAdi = SelectedItem[0].Kod;
            PaylasIslem();
        }

        /// <summary>
        /// Starts the download of the shared file. The loading dialog shown here is hidden only in
        /// Task_OnGenelEvrakIndirBitti, so the task must raise that event on every outcome.
        /// </summary>
        void PaylasIslem()
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);

            string downloadFolder = AppBase.FenveliaPlatformTools.GetDownloadPath();
            // The path is built on the calling thread and captured by the background lambda. Its
            // name is the enum name, then "_", the series, "-", the sequence number, "." and the
            // file type. Example: series A, number 15 and type pdf give
            // EvrakTipi_SatisFaturasi_A-15.pdf in the download folder.
            string FileNameWithPath = Path.Combine(downloadFolder, _evrakgirisi._evrak.evraktipi.ToString() + "_" +
                _evrakgirisi._evrak.EvrakNoSeri + "-" + _evrakgirisi._evrak.EvrakNoSira.ToString() + "." + dosyaturu);

            Task.Run(() =>
            {
                // A new task instance is stored in the field on every share and subscribed once,
                // so each completion event belongs to the latest request.
                task_genel_evrak_indir = new GenelEvrakIndirTask();
                task_genel_evrak_indir.OnGenelEvrakIndirBitti += Task_OnGenelEvrakIndirBitti;
                task_genel_evrak_indir.Baslat(FileNameWithPath, dosyaturu, FormDosyaAdi, _evrakgirisi._evrak.evraktipi,
                    _evrakgirisi._evrak.EvrakNoSeri, _evrakgirisi._evrak.EvrakNoSira.ToString(), _evrakgirisi._evrak.VerilenTeklifMi);
            });
        }

        /// <summary>
        /// Completion handler of the download task. It may be raised off the UI thread, so all UI
        /// work is posted to the main thread.
        /// </summary>
        void Task_OnGenelEvrakIndirBitti(object sender, string Cevap, string OlusturulanDosya, string Format)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    // Failures while hiding the loading dialog are ignored so the result is still
                    // handled.
                    UserDialogs.Instance.HideLoading();
                }
                catch
                { }

                // A reply starting with "Hata" is treated as an error text and shown as given. Any
                // other reply is taken as success, and the created file is opened with the
                // platform viewer.
                if (Cevap.StartsWith("Hata"))
                {
                    _evrakgirisi.HataGoster(AppResource.genel_hata, Cevap);
                }
                else
                {
                    // The open call is not awaited, so its outcome is not checked here.
                    Launcher.OpenAsync(new OpenFileRequest()
                    {
                        File = new ReadOnlyFile(OlusturulanDosya)
                    });
                }
            });
        }

        /// <summary>
        /// Handler of the PashaBank button. Order ID 0 means no request has been accepted yet, so a
        /// payment is requested. Any other ID means a request exists, so its status is checked.
        /// Both network paths run on the thread pool and hide the loading dialog from the main
        /// thread when they finish.
        /// </summary>
        async void B_pashabank_odeme_iste_Clicked(object sender, EventArgs e)
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_kayit_ediliyor);

            if (_evrakgirisi._evrak.PashaBankOrderID == 0)
            {
                Task.Run(() => { PashaBankOdemeIste(); });
            }
            else
            {
                Task.Run(() => { PashaBankOdemeKontrolEt(); });
            }
        }

        /// <summary>
        /// Requests a payment only for documents flagged PashaBank. On success the returned order
        /// ID is stored on the document and the screen is refreshed, so the next button press
        /// checks the status instead.
        /// </summary>
        public async void PashaBankOdemeIste()
        {
            if (_evrakgirisi._evrak.PashaBank)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.ShowLoading("Ödəniş PashaBank-dan tələb olunur.");
                });

                string KullanilacakServisAdresi = "";
                // The service address comes from ServisKontrolu. The URL ends with the firm ID and
                // the database name.
                ServisKontrolu servistipi = new ServisKontrolu(1);
                KullanilacakServisAdresi = servistipi.ServisAdresi;
                string url = "http://" + KullanilacakServisAdresi + "/PashaBankOdemeIste/" + AppBase._FirmaID + "/" + AppBase._MikroDBName;

                // The request body is the user name and the encrypted password as length-prefixed
                // strings, then the serialized document. BinaryWriter writes a byte array without
                // a length prefix, so the document bytes run to the end of the body.
                MemoryStream ms_gonderilen = new MemoryStream();
                BinaryWriter bw_gonderilen = new BinaryWriter(ms_gonderilen);

                bw_gonderilen.Write(AppBase._KullaniciAdi);
                bw_gonderilen.Write(AppBase.FenveliaPlatformTools.EncryptText("ENCRYPTION_KEY_PLACEHOLDER", AppBase._Sifre, true));
                bw_gonderilen.Write(Evrak.WriteToByteArray(_evrakgirisi._evrak, 999));

                System.Net.HttpWebResponse response;
                var PostData = ms_gonderilen.ToArray();
                try
                {
                    // Both timeouts are 120000 ms. Any exception is turned into a null response so
                    // it takes the same error path as no response.
                    response = HttpWebUtility.GetWebResponsePost(url, PostData, true, "gzip, deflate", 120000, 120000);
                }
                catch
                {
                    response = null;
                }
                if (response == null)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        UserDialogs.Instance.HideLoading();
                        _evrakgirisi.HataGoster(AppResource.genel_hata, "PashaBank ödəniş sorğusunu qəbul etmək mümkün olmadı. Yenidən\u00A0cəhd\u00A0edin.");
                    });
                    return;
                }

                var val = response.StatusCode;

                // The reply is copied into memory and rewound so BinaryReader reads from its first
                // byte.
                Stream receiveStream = new MemoryStream();

                response.GetResponseStream().CopyTo(receiveStream);

                receiveStream.Position = 0;
                BinaryReader b = new BinaryReader(receiveStream);

                try
                {
                    // The reply is expected to start with the order ID as an Int32. If the body is
                    // too short, the ID stays as it was, which is 0 when entered from the button,
                    // so the error branch below runs.
                    _evrakgirisi._evrak.PashaBankOrderID = b.ReadInt32();
                }
                catch
                { }

                try
                {
                    response.Close();
                    response.Dispose();
                }
                catch (Exception)
                { }

                // An ID of 0 after the call means the service did not accept the request. The ID
                // stays 0, so pressing again sends a new request.
                if (_evrakgirisi._evrak.PashaBankOrderID == 0)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        UserDialogs.Instance.HideLoading();
                        _evrakgirisi.HataGoster(AppResource.genel_hata, "PashaBank ödəniş sorğusunu qəbul etmək mümkün olmadı. Yenidən\u00A0cəhd\u00A0edin." + _evrakgirisi._evrak.PashaBankOrderID.ToString());
                    });
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        UserDialogs.Instance.HideLoading();
                        EkranGuncelle();
                    });
                }
            }
        }

        /// <summary>
        /// Asks the service for the status of the current order ID and acts on it. The reply is a
        /// single length-prefixed string read with BinaryReader.ReadString.
        /// </summary>
        public async void PashaBankOdemeKontrolEt()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.ShowLoading("PashaBankla əlaqə qurulur, ödəniş yoxlanılır. Ödəniş id = " + _evrakgirisi._evrak.PashaBankOrderID.ToString());
            });

            string KullanilacakServisAdresi = "";
            ServisKontrolu servistipi = new ServisKontrolu(1);
            KullanilacakServisAdresi = servistipi.ServisAdresi;
            string url = "http://" + KullanilacakServisAdresi + "/PashaBankOdemeSorgula/" + AppBase._FirmaID + "/" + AppBase._MikroDBName;

            MemoryStream ms_gonderilen = new MemoryStream();
            BinaryWriter bw_gonderilen = new BinaryWriter(ms_gonderilen);

            ms_gonderilen = new MemoryStream();
            bw_gonderilen = new BinaryWriter(ms_gonderilen);

            bw_gonderilen.Write(AppBase._KullaniciAdi);
            bw_gonderilen.Write(AppBase.FenveliaPlatformTools.EncryptText("ENCRYPTION_KEY_PLACEHOLDER", AppBase._Sifre, true));
            // The body is the user name and the encrypted password, then the order ID as an Int32.
            bw_gonderilen.Write(_evrakgirisi._evrak.PashaBankOrderID);

            System.Net.HttpWebResponse response;
            var PostData = ms_gonderilen.ToArray();
            try
            {
                response = HttpWebUtility.GetWebResponsePost(url, PostData, true, "gzip, deflate", 120000, 120000);
            }
            catch
            {
                response = null;
            }
            // With no response, or with a non-OK status code below, the order ID is kept, so the
            // next press checks the same order again.
            if (response == null)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                    _evrakgirisi.HataGoster("", "MÜŞTƏRİ ÖDƏNİŞİ TƏSDİQ ETMƏDİ. Yenidən\u00A0cəhd\u00A0edin.");
                    EkranGuncelle();
                });
                return;
            }

            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                    _evrakgirisi.HataGoster("", "MÜŞTƏRİ ÖDƏNİŞİ TƏSDİQ ETMƏDİ. Yenidən\u00A0cəhd\u00A0edin.");
                    EkranGuncelle();
                });
                return;
            }

            Stream receiveStream = new MemoryStream();

            response.GetResponseStream().CopyTo(receiveStream);

            receiveStream.Position = 0;
            BinaryReader b = new BinaryReader(receiveStream);

            try
            {
                // If the string cannot be read, PashaBankOrderStatus keeps its earlier value, and
                // that value decides the branch below.
                _evrakgirisi._evrak.PashaBankOrderStatus = b.ReadString();
            }
            catch
            { }

            try
            {
                response.Close();
                response.Dispose();
            }
            catch (Exception)
            { }

            Device.BeginInvokeOnMainThread(() =>
            {
                UserDialogs.Instance.HideLoading();
                // SUCCESS keeps the ID and the status. FAILED and CANCELLED clear both, so the
                // next press sends a fresh request. Any other value, such as a pending state,
                // keeps the ID so the user can check again.
                if (_evrakgirisi._evrak.PashaBankOrderStatus == "SUCCESS")
                {
                    _evrakgirisi.HataGoster("", "PashaBank ödənişi qəbul edildi. Ödəniş id = " + _evrakgirisi._evrak.PashaBankOrderID.ToString());
                    EkranGuncelle();

                }
                else if (_evrakgirisi._evrak.PashaBankOrderStatus == "FAILED")
                {
                    _evrakgirisi.HataGoster(AppResource.genel_hata, "PashaBank ödəniş sorğusu qəbul edilmədi. Yenidən\u00A0cəhd\u00A0edin.");
                    _evrakgirisi._evrak.PashaBankOrderID = 0;
                    _evrakgirisi._evrak.PashaBankOrderStatus = "";
                    EkranGuncelle();
                }
                else if (_evrakgirisi._evrak.PashaBankOrderStatus == "CANCELLED")
                {
                    _evrakgirisi.HataGoster(AppResource.genel_hata, "MÜŞTƏRİ ÖDƏNİŞİ TƏSDİQ ETMƏDİ. Yenidən\u00A0cəhd\u00A0edin.");
                    _evrakgirisi._evrak.PashaBankOrderID = 0;
                    _evrakgirisi._evrak.PashaBankOrderStatus = "";
                    EkranGuncelle();
                }
                else
                {
                    _evrakgirisi.HataGoster(AppResource.genel_hata, "Ödəniş gözlənilir. Yenidən cəhd edin.");
                    EkranGuncelle();
                }
            });
        }

        /// <summary>
        /// Handler of the save button, also re-entered after a correct password. Each gate may
        /// return before saving: customer password, then scanned quantities for transfers, then
        /// unapplied promotions, then the price difference. Only after all gates pass is the
        /// loading dialog shown and EvrakKayitOncesi run on the thread pool.
        /// </summary>
        async void B_evrak_kaydet_Clicked(object sender, EventArgs e)
        {
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_AlinanSiparis ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_VerilenSiparis ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_AlisFaturasi ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_AlisIrsaliye ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_AlisIrsaliyeFiyatli ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_AlinanParakendeFiyatli ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_ProformaSiparis ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_SatisFaturasi ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_AlisIadeTalep ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_SatisIadeTalep ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_SatisIrsaliyesi ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_Tahsilat ||
                _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_Odeme
                )
            {
                // Şifre sorulsun mu
                if (AppBase.KullaniciParametreleri._GetParametre("EvrakKayitCariSifresiSor")._GetBoolean && !sifreOnaylandi)
                {
                    // Saving waits for the password popup. Sifregirisiview_OnComplated sets
                    // sifreOnaylandi and calls this method again, so this gate is skipped on the
                    // second pass.
                    CariSifreGirisi popup = new CariSifreGirisi(_evrakgirisi, _anayapi, _evrakgirisi._evrak.cari);
                    _evrakgirisi.Popup = popup;
                    popup.OnComplated += Sifregirisiview_OnComplated;
                    popup.OnCancel += _evrakgirisi.Popup_OnCancel;
                    popup.Show();
                    return;
                }
            }

            // The approval is used once. Clearing it here makes the next save ask again, and it is
            // also cleared for types that never ask.
            sifreOnaylandi = false;

            // For both transfer types every line's sth_miktar must equal its OkutulanMiktar. The
            // first mismatch stops the scan and asks for confirmation with a message chosen by
            // type. Example: 10 ordered and 8 scanned asks the user, and declining stops the save.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_DepolarArasiSevk || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_DepolarArasiSevkiyat)
            {
                bool MiktarlariTam = true;
                foreach (var sh in _evrakgirisi._evrak.GetStokHareketleri())
                {
                    if (sh.sth_miktar != sh.OkutulanMiktar)
                    {
                        MiktarlariTam = false;
                        break;
                    }
                }
                if (!MiktarlariTam)
                {
                    string uyariMsg = "";
                    switch (_evrakgirisi._evrak.evraktipi)
                    {
                        case enum_GenelEvrakTipleri.EvrakTipi_DepolarArasiSevk:
                            uyariMsg = AppResource.evrakgirisi_urunler_karsilanmamis_depolar_arasi_sevk_onay;
                            break;
                        case enum_GenelEvrakTipleri.EvrakTipi_DepolarArasiSevkiyat:
                            uyariMsg = AppResource.evrakgirisi_urunler_okutulmamis_eksik_sevkiyat_onay;
                            break;
                    }
                    bool okuUyari = await _evrakgirisi.DisplayAlert(
                        AppResource.genel_onay, uyariMsg,
                            AppResource.genel_evet, AppResource.genel_vazgec);

                    if (!okuUyari)
                    {
                        return;
                    }
                }
            }

            // PromosyonUygunlukKontoluYap runs on the document before the promosyon_uygun flags
            // are read below.
            if (AppBase.KullaniciParametreleri._GetParametre("PromosyonUygulayabilir")._GetBoolean)
            {
                PromosyonTanimiParametreSqlite.PromosyonUygunlukKontoluYap(_evrakgirisi._evrak);
                bool promosyonUyari = false;

                foreach (var promosyon in AppBase._PromosyonTanimlari)
                {
                    bool promosyon_kontrol_tamam = false;
                    foreach (string kod in _evrakgirisi._evrak.UygulananPromosyonlar)
                    {
                        if (kod == promosyon.promosyon_kodu)
                        {
                            promosyon_kontrol_tamam = true;
                            break;
                        }
                    }

                    // This runs for every definition on every save, eligible or not, and writes
                    // the value from GetHalKomYuzdesi for the document's customer.
                    promosyon.HedefToplamMinimumMiktarCari = CariSqlite.GetHalKomYuzdesi(_evrakgirisi._evrak.cari.cari_kod);

                    // An eligible promotion that was not applied still passes if any definition in
                    // the same promosyon_grubu was applied. Example: P1 and P2 share a group, and
                    // P1 is eligible but only P2 was applied, so there is no warning. If neither
                    // was applied, the warning is raised and the outer loop stops.
                    if (promosyon.promosyon_uygun && !promosyon_kontrol_tamam)
                    {
                        bool PromosyonGrubuVar = false;
                        // Promosyon bu ekranda uygulanmamış
                        foreach (var pro in AppBase._PromosyonTanimlari)
                        {
                            if (pro.promosyon_grubu == promosyon.promosyon_grubu)
                            {
                                bool yukari_kontrol_tamam = false;
                                foreach (string kod in _evrakgirisi._evrak.UygulananPromosyonlar)
                                {
                                    if (kod == pro.promosyon_kodu)
                                    {
                                        yukari_kontrol_tamam = true;
                                        break;
                                    }
                                }
                                if (yukari_kontrol_tamam)
                                {
                                    PromosyonGrubuVar = true;
                                }
                            }
                            if (PromosyonGrubuVar)
                                break;
                        }
                        if (!PromosyonGrubuVar)
                        {
                            promosyonUyari = true;
                            break;
                        }
                    }
                }

                if (promosyonUyari)
                {
                    // UygulanmamisPromosyonOldugunda set to 1 asks whether to go on, 2 shows an
                    // error and blocks the save, and any other value saves without a message.
                    switch (AppBase.KullaniciParametreleri._GetParametre("UygulanmamisPromosyonOldugunda")._GetInt)
                    {
                        case 1:
                            bool promosyonvar = await _evrakgirisi.DisplayAlert(AppResource.genel_onay, "Uygulanmamış promosyon var. Devam edilsin mi?", AppResource.genel_evet, AppResource.genel_vazgec);

                            if (!promosyonvar)
                            {
                                return;
                            }
                            break;
                        case 2:
                            _evrakgirisi.HataGoster(AppResource.genel_hata, "Uygulanmamış promosyonlar var!"); return;
                    }
                }
            }

            // For price-difference invoices a nonzero GetFarkTutar asks for confirmation, and a
            // zero difference saves without asking.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.EvrakTipi_FiyatFarkiFaturasi)
            {
                if (_evrakgirisi._evrak.GetFarkTutar() != 0)
                {
                    bool FarkTutarVar = await _evrakgirisi.DisplayAlert(AppResource.genel_onay, "Tutarda fark var! Devam edilsin mi?", AppResource.genel_evet, AppResource.genel_vazgec);

                    if (!FarkTutarVar)
                    {
                        return;
                    }
                }
            }

            UserDialogs.Instance.ShowLoading(AppResource.genel_kayit_ediliyor);

            // Saving runs off the UI thread. The loading dialog shown above is not hidden here.
            Task.Run(() => { EvrakKayitOncesi(); });
        }

        /// <summary>
        /// Set only by a correct password in the popup and used up by the next pass through the
        /// save handler.
        /// </summary>
        private bool sifreOnaylandi;

        /// <summary>
        /// Result handler of the customer password popup. It removes the popup and, on a correct
        /// password, re-runs the save with the gate opened. On a wrong password it shows an error
        /// and does not save. In both cases the popup is then disposed and a collection is forced.
        /// </summary>
        private void Sifregirisiview_OnComplated(CariSifreGirisi sender, string Tag, bool sonuc)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            if (sonuc)
            {
                sifreOnaylandi = true;
                // The save handler reads neither argument, so null and EventArgs.Empty are enough.
                B_evrak_kaydet_Clicked(null, EventArgs.Empty);
            }
            else
            {
                _evrakgirisi.HataGoster(AppResource.genel_hata, AppResource.genel_sifre_hatali);
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
        }
    }
}
