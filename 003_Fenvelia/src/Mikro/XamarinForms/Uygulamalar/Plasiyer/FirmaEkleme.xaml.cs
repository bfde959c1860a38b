/*
 * Registers a company on the device. The button handler validates the entered company id and setup
 * password and rejects an id already in the local companies database. When the network is up, it
 * runs registration on a background task, where FirmaKurulumu posts the credentials and reads an
 * integer result. On success, FirmaServisBilgileriniCek fetches the company's service details and
 * stores them locally. Each outcome is sent back to the main thread, where HataGoster shows an
 * error or FirmaEklendi raises FirmaEklemeEvent and closes the page.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Net.Http;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

using Acr.UserDialogs;



using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using FFImageLoading.Config;

using Fenvelia.Mikro.Database;

using Newtonsoft.Json;
using System.IO;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.FenveliaFirmaBilgileri;
using Fenvelia.Mikro.Utility;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class FirmaEkleme : ContentPage
    {
        /// <summary>
        /// Filled by the button handler before the background task starts, then read by both
        /// network methods and by the insert.
        /// </summary>
        private string _firmaid;
        private string _kurulumsifresi;

        /// <summary>
        /// The same helper is opened on the companies database for the duplicate check and again
        /// for the insert.
        /// </summary>
        Fenvelia.Mikro.Database.Sqlite.SqliteHelper sqlite_helper;
        public delegate void FirmaEklemeHandler(object sender);
        /// <summary>
        /// Raised once a company has been stored, with this page as sender.
        /// </summary>
        public event FirmaEklemeHandler FirmaEklemeEvent;

        /// <summary>
        /// Read on the UI thread in the button handler and sent as the third setup parameter.
        /// </summary>
        private string _android_id;

        public FirmaEkleme()
        {
            InitializeComponent();

            sqlite_helper = new SqliteHelper();

            this.Title = AppResource.firmaekleme_firma_ekle;
            l_demo_uyari.Text = AppResource.firmaekleme_demo_uyarisi;
            l_firma.Text = AppResource.giris_firma + "(VKN)"+" :";
            l_kurulum_sifresi.Text = AppResource.firmaekleme_kurulum_sifresi + " :";
            b_firma_ekle.Text = AppResource.firmaekleme_firma_ekle;

            // Both fields start with a demo value, so pressing the button without typing tries to
            // register the demo company.
            e_firma.Text = "demo";
            e_kurulum_sifresi.Text = "demo";

            b_firma_ekle.Clicked += B_firma_ekle_Clicked;
        }

        private void B_firma_ekle_Clicked(object sender, EventArgs e)
        {
            // Inputs are trimmed, so an entry of only spaces counts as empty and is rejected by
            // the checks below.
            this._firmaid = this.e_firma.Text.Trim();
            this._kurulumsifresi = this.e_kurulum_sifresi.Text.Trim();

            if (this._firmaid == "") 
            {
                this.HataGoster(AppResource.genel_hata, AppResource.firmaekleme_firma_girilmek_zorunda);
                return;
            }

            if (this._kurulumsifresi == "")
            {
                this.HataGoster(AppResource.genel_hata, AppResource.firmaekleme_sifre_girilmek_zorunda);
                return;
            }

            // The duplicate check runs locally before any network call, so an id already stored
            // never reaches the server.
            this.sqlite_helper.Open(AppBase.GetFirmalarDbPath(), false);

            bool ekli = FenveliaFirmaBilgileriSqlite.IsFirmaVar(this.sqlite_helper.GetConnection(), this._firmaid);

            if (ekli == true)
            {
                this.HataGoster(AppResource.genel_hata, AppResource.firmaekleme_firma_daha_once_eklenmis);
                return;
            }

            // Without a connection only an error is shown; with one, the loading dialog opened
            // here is later hidden by HataGoster or FirmaEklendi, whichever path ends the flow.
            if (AppBase.FenveliaPlatformTools.NetworkKontrol() == true)
            {
                UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);

                this._android_id = AppBase.FenveliaPlatformTools.GetDeviceID();

                // The HTTP calls block, so they run off the UI thread; the handler returns at once
                // and results come back through BeginInvokeOnMainThread.
                Task.Run(() =>
                {
                    FirmaKurulumu();
                });
            }
            else
            {
                this.HataGoster(AppResource.genel_hata, AppResource.genel_baglanti_yok);
            }
        }

        void FirmaKurulumu()
        {
            System.Net.HttpWebResponse _response;

            string url = "https://server.example/FirmaKurulum";

            // The body is a JSON array of four strings in fixed order: company id, setup password,
            // device id and an empty fourth entry.
            List<string> param = new List<string>();
            param.Add(this._firmaid);
            param.Add(this._kurulumsifresi);
            param.Add(this._android_id);
            param.Add("");

            string json = JsonConvert.SerializeObject(param);
            byte[] data = UTF8Encoding.UTF8.GetBytes(json);

            try
            {
                // Sends the UTF-8 JSON bytes as text/plain, accepting gzip and deflate, with 30000
                // passed for both timeouts; a thrown exception shows its message and ends the
                // flow.
                _response = HttpWebUtility.GetWebResponsePost(url, data, false, "gzip, deflate", 30000, 30000, "text/plain");
            }
            catch (Exception exc)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.HataGoster(AppResource.genel_hata, exc.Message);
                });

                return;
            }

            // A null response and a non-OK status both end the flow with an error; for a status
            // such as Forbidden, its name is the message shown.
            if (_response == null)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.HataGoster(AppResource.genel_hata, AppResource.firmaekleme_firma_eklenemedi);
                });

                return;
            }
            else if (_response.StatusCode != HttpStatusCode.OK)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.HataGoster(AppResource.genel_hata, _response.StatusCode.ToString());
                });

                try
                {
                    _response.Close();
                    _response.Dispose();
                }
                catch { }

                return;
            }

            Encoding encoding = Encoding.UTF8;
            StreamReader sr = new StreamReader(_response.GetResponseStream(), encoding);
            string Response = sr.ReadToEnd();
            sr.Dispose();

            try
            {
                _response.Close();
                _response.Dispose();
            }
            catch { }


            // Failures come back as plain text starting with "Hata" and are shown as they are; any
            // other reply is parsed as a JSON integer result code.
            if (Response.StartsWith("Hata"))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.HataGoster(AppResource.genel_hata, Response);
                });

                return;
            }

            int formResult = JsonConvert.DeserializeObject<int>(Response);

            // Code 1 continues to the service-details request, -1 shows the wrong-credentials
            // message, -2 the device-limit message, and 0 or any other value the generic failure
            // message.
            switch (formResult)
            {
                case 0:
                default:
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.HataGoster(AppResource.genel_hata, AppResource.firmaekleme_firma_eklenemedi);
                    });
                    break;

                case 1:
                    // Called directly on the background thread, so the second request runs in the
                    // same task before any success is reported.
                    this.FirmaServisBilgileriniCek();
                    break;

                case -1:
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.HataGoster(AppResource.genel_hata, AppResource.giris_kullanici_adi_veya_sifre_hatali);
                    });
                    break;

                case -2:
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.HataGoster(AppResource.genel_hata, AppResource.firmaekleme_cihaz_limiti_dolu);
                    });
                    break;
            }


        }

        /// <summary>
        /// Fetches service details with a GET whose URL ends in the company id, then stores them
        /// together with the id in the companies database.
        /// </summary>
        void FirmaServisBilgileriniCek()
        {

            System.Net.HttpWebResponse _response;

            string magazanBilgileri = "";
            string cariGrup_ID = "";
            string okumaYetkisi = "";

            string url = "https://server.example/GetServisBilgileri/" + this._firmaid;

            try
            {
                _response = HttpWebUtility.GetWebResponseGet(url, false, "gzip, deflate", 30000, 30000);
            }
            catch (Exception exc)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.HataGoster(AppResource.genel_hata, exc.ToString());
                });

                return;
            }

            if (_response == null)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    HataGoster(AppResource.genel_hata, AppResource.firmaekleme_firma_eklenemedi);
                });

                return;
            }
            else if (_response.StatusCode != HttpStatusCode.OK)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    HataGoster(AppResource.genel_hata, _response.StatusCode.ToString());
                });

                return;
            }

            Encoding encoding = Encoding.UTF8;
            StreamReader sr = new StreamReader(_response.GetResponseStream(), encoding);
            string Response = sr.ReadToEnd();
            sr.Dispose();

            try
            {
                _response.Close();
                _response.Dispose();
            }
            catch { }

            if (Response.StartsWith("Hata"))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    HataGoster(AppResource.genel_hata, Response);
                });

                return;
            }

            // The reply is read as a JSON list of strings, and its first three entries are taken
            // by position as the three values passed to FirmaEkle.
            List<string> bilgiler = JsonConvert.DeserializeObject<List<string>>(Response);

            magazanBilgileri = bilgiler[0];
            cariGrup_ID = bilgiler[1];
            okumaYetkisi = bilgiler[2];


            try
            {
                // The helper is opened on this thread for the insert and disposed after it; an
                // insert failure shows the exception message and skips FirmaEklendi.
                sqlite_helper.Open(AppBase.GetFirmalarDbPath(), false);

                FenveliaFirmaBilgileriSqlite.FirmaEkle(this.sqlite_helper.GetConnection(), this._firmaid, magazanBilgileri, cariGrup_ID, okumaYetkisi);

                sqlite_helper.Dispose();
            }
            catch (Exception exc)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.HataGoster(AppResource.genel_hata, AppResource.firmaekleme_firma_eklenemedi + ". "+ AppResource.genel_hata+" : "+exc.Message);
                });

                return;
            }

            // Only a successfully stored company reaches FirmaEklendi, which runs on the main
            // thread because it touches dialogs and navigation.
            Device.BeginInvokeOnMainThread(() =>
            {
                this.FirmaEklendi();
            });


        }

        /// <summary>
        /// Hides the loading dialog, notifies FirmaEklemeEvent subscribers, then pops this page off
        /// the navigation stack.
        /// </summary>
        private void FirmaEklendi()
        {
            UserDialogs.Instance.HideLoading();

            this.FirmaEklemeEvent.Invoke(this);

            this.Navigation.PopAsync();
        }

        /// <summary>
        /// Shared by every failure path: it hides the loading dialog and shows the alert without
        /// awaiting it, so the page stays open for another attempt.
        /// </summary>
        private void HataGoster(string baslik, string text)
        {
            UserDialogs.Instance.HideLoading();

            this.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            GC.Collect();
        }
    }
}
