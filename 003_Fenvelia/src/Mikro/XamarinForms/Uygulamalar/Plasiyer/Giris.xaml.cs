/*
 * Runs the login screen of the field-sales app. The constructor makes sure the settings and
 * company SQLite databases exist, and EkranGuncelle fills the company picker and restores any
 * remembered credentials. Pressing login checks runtime permissions, then starts KullaniciGirisi
 * on a background thread. That method refreshes the company's YurticiIP and DisaridanIP from a
 * central lookup, probes them in that order, syncs the Mikro database name and checks the licence,
 * and then either asks the user to pick one of several databases or goes straight to
 * KullaniciGirisiMain. KullaniciGirisiMain checks the credentials online, or locally when no
 * service is reachable, loads user parameters and tax definitions into AppBase, and opens AnaSayfa
 * on the UI thread. The fields kullaniciadi, sifre, KullanilacakServisIP, response and
 * loResponseStream carry state between these steps, so KullaniciGirisi must run before
 * KullaniciGirisiMain.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class Giris : ContentPage
    {
        /// <summary>
        /// A single helper is shared by every database this page touches. Each access opens a path,
        /// does its work, and closes or disposes the helper before the same instance is opened
        /// again for the next path.
        /// </summary>
        private Database.Sqlite.SqliteHelper sqlite_helper;
        /// <summary>
        /// Company ids read by EkranGuncelle. The picker is filled from this list in the same
        /// order, so picker_firma_id.SelectedIndex is used directly as an index into it.
        /// </summary>
        private List<string> firmalar;
        /// <summary>
        /// True only until the first EkranGuncelle call ends. This lets the add-company page open
        /// automatically once, at construction, and not after later refreshes.
        /// </summary>
        private bool ilk_giris;
        /// <summary>
        /// Every HTTP request in this page overwrites this field and the reader below, so each call
        /// must finish with them before the next request starts.
        /// </summary>
        private System.Net.HttpWebResponse response;
        private System.IO.StreamReader loResponseStream;
        /// <summary>
        /// Encoding used to read every service response body.
        /// </summary>
        private System.Text.Encoding enc = System.Text.Encoding.UTF8;
        /// <summary>
        /// The service address that answered IsAlive during KullaniciGirisi. An empty value makes
        /// KullaniciGirisiMain skip every online call and check the credentials locally. It is
        /// assigned only when a probe succeeds.
        /// </summary>
        private String KullanilacakServisIP = "";
        /// <summary>
        /// Copied from the entry fields by the click handler before the background work starts.
        /// Both login methods read it from here rather than from the UI.
        /// </summary>
        private String kullaniciadi = "";
        private String sifre = "";

        /// <summary>
        /// The database-choice popup currently on screen, if any. It is kept so Popup_OnCancel can
        /// dispose it.
        /// </summary>
        private Gorunumler.Parcalar.PopupGorunumBase Popup = null;




        /// <summary>
        /// Builds the page, sets localised texts, creates any missing local databases, shows the
        /// device id and version, wires the buttons, and loads the company list.
        /// </summary>
        public Giris()
        {
            InitializeComponent();

            sqlite_helper = new Database.Sqlite.SqliteHelper();

            // The Turkish culture is stored on AppBase before any other work, so later formatting
            // elsewhere can use it.
            AppBase.AppCulture = System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR");

            picker_firma_id.Title = AppResource.giris_firma;
            l_demo_aciklama.Text = AppResource.giris_demo_uyarisi;
            l_firma_id.Text = AppResource.giris_firma + " :";
            l_kullanici_adi.Text = AppResource.giris_kullanici_adi + " :";
            l_sifre.Text = AppResource.giris_sifre + " :";
            l_kullanici_adi_hatirla.Text = AppResource.giris_hatirla;
            l_sifre_hatirla.Text = AppResource.giris_hatirla;
            b_kullanici_girisi.Text = AppResource.giris_kullanici_girisi;
            b_firma_silme.Text = AppResource.giris_firma_silme;
            b_firma_ekle.Text = AppResource.giris_firma_ekleme;



            // The settings database is created only when its file is missing. If creating it
            // throws, the file is deleted and creation is retried once. If the retry also throws,
            // the partial file is deleted so the next launch starts clean, and the constructor
            // carries on without surfacing any error.
            if (!AppBase.FenveliaPlatformTools.Exists(AppBase.GetAyarlarDbPath()))
            {
                try
                {
                    AppBase.FenveliaPlatformTools.CreateDb(AppBase.GetAyarlarDbPath());
                    sqlite_helper.Open(AppBase.GetAyarlarDbPath());
                    FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.AyarlarDbOlustur(sqlite_helper.GetConnection());
                    sqlite_helper.Dispose();
                }
                catch
                {
                    try
                    {
                        AppBase.FenveliaPlatformTools.Delete(AppBase.GetAyarlarDbPath());
                        AppBase.FenveliaPlatformTools.CreateDb(AppBase.GetAyarlarDbPath());
                        sqlite_helper.Open(AppBase.GetAyarlarDbPath());
                        FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.AyarlarDbOlustur(sqlite_helper.GetConnection());
                        sqlite_helper.Dispose();
                    }
                    catch
                    {
                        AppBase.FenveliaPlatformTools.Delete(AppBase.GetAyarlarDbPath());
                    }
                }
            }

            // The company database gets the same create, retry once, then delete treatment. It
            // must exist because EkranGuncelle reads the company list from it at the end of the
            // constructor.
            if (!AppBase.FenveliaPlatformTools.Exists(AppBase.GetFirmalarDbPath()))
            {
                try
                {
                    AppBase.FenveliaPlatformTools.CreateDb(AppBase.GetFirmalarDbPath());
                    sqlite_helper.Open(AppBase.GetFirmalarDbPath());
                    FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.FirmalarDbOlustur(sqlite_helper.GetConnection());
                    sqlite_helper.Dispose();
                }
                catch
                {
                    try
                    {
                        AppBase.FenveliaPlatformTools.Delete(AppBase.GetFirmalarDbPath());
                        AppBase.FenveliaPlatformTools.CreateDb(AppBase.GetFirmalarDbPath());
                        sqlite_helper.Open(AppBase.GetFirmalarDbPath());
                        FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.FirmalarDbOlustur(sqlite_helper.GetConnection());
                        sqlite_helper.Dispose();
                    }
                    catch
                    {
                        AppBase.FenveliaPlatformTools.Delete(AppBase.GetFirmalarDbPath());
                    }
                }
            }

            l_device_id.Text = AppBase.FenveliaPlatformTools.GetDeviceID();

            // The numeric version is split by digit position: the first digit, then the next two,
            // then the next two. For example, 10502 is shown as "v1.05.02". A value with fewer
            // than five digits makes Substring throw here.
            l_versiyon.Text = "Fenvelia Mikro v" + AppBase._Versiyon.ToString().Substring(0, 1) + "." + AppBase._Versiyon.ToString().Substring(1, 2) + "." + AppBase._Versiyon.ToString().Substring(3, 2);


            b_firma_ekle.Clicked += B_firma_ekle_Clicked;
            b_firma_silme.Clicked += B_firma_silme_Clicked;
            b_kullanici_girisi.Clicked += B_kullanici_girisi_Clicked;

            // Set just before the first refresh, so EkranGuncelle can open the add-company page
            // when no company is stored yet.
            ilk_giris = true;
            EkranGuncelle();
        }



        /// <summary>
        /// Checks storage write, storage read, camera and location in that order. For each one that
        /// is missing, it sets the result to false and starts the matching request without awaiting
        /// it. The method therefore returns false whenever any permission was missing at check
        /// time, even if the user then grants it, and login has to be pressed again.
        /// </summary>
        public async Task<bool> PermissionKontroluAsync()
        {
            bool Sonuc = true;

            if (!await CheckStorageWritePermission())
            {
                Sonuc = false;
                RequestStorageWritePermission();

            }

            if (!await CheckStorageReadPermission())
            {
                Sonuc = false;
                RequestStorageReadPermission();

            }

            if (!await CheckCameraPermission())
            {
                Sonuc = false;
                RequestCameraPermission();
            }

            if (!await CheckLocationWhenInUsePermission())
            {
                Sonuc = false;
                RequestLocationWhenInUsePermission();
            }
            return Sonuc;
        }


        /// <summary>
        /// Only Android below major version 13 needs StorageWrite to be Granted. Other platforms
        /// and Android 13 or later count as granted without any check.
        /// </summary>
        public async Task<bool> CheckStorageWritePermission()
        {
            if (DeviceInfo.Platform != DevicePlatform.Android)
            {
                return true;
            }
            if (DeviceInfo.Version.Major >= 13)
            {
                return true;
            }
            if (await Permissions.CheckStatusAsync<Permissions.StorageWrite>() == PermissionStatus.Granted)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns at once when the permission is already granted. Returns the Denied status
        /// unchanged on iOS, where asking again is not possible. Otherwise it asks the user through
        /// RequestAsync and returns the resulting status.
        /// </summary>
        public async Task<PermissionStatus> RequestStorageWritePermission()
        {
            PermissionStatus status = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.StorageWrite>();

            if (status == PermissionStatus.Granted)
                return status;

            // On iOS, once a permission has been denied it may not be requested again from the application
            // Permissions must be manually enabled in Settings
            if (status == Xamarin.Essentials.PermissionStatus.Denied &&
                Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS)
            {
                return status;
            }

            Xamarin.Essentials.Permissions.ShouldShowRationale<Xamarin.Essentials.Permissions.StorageWrite>();

            status = await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.StorageWrite>();
            return status;
        }

        /// <summary>
        /// Same rule as the write check, applied to StorageRead: true on non-Android and on Android
        /// 13 or later, otherwise only when the status is Granted.
        /// </summary>
        public async Task<bool> CheckStorageReadPermission()
        {
            if (DeviceInfo.Platform != DevicePlatform.Android)
            {
                return true;
            }
            if (DeviceInfo.Version.Major >= 13)
            {
                return true;
            }
            if (await Permissions.CheckStatusAsync<Permissions.StorageRead>() == PermissionStatus.Granted)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same flow as the storage-write request, for StorageRead.
        /// </summary>
        public async Task<PermissionStatus> RequestStorageReadPermission()
        {
            PermissionStatus status = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.StorageRead>();

            if (status == PermissionStatus.Granted)
                return status;

            // On iOS, once a permission has been denied it may not be requested again from the application
            // Permissions must be manually enabled in Settings
            if (status == Xamarin.Essentials.PermissionStatus.Denied &&
                Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS)
            {
                return status;
            }

            Xamarin.Essentials.Permissions.ShouldShowRationale<Xamarin.Essentials.Permissions.StorageRead>();

            status = await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.StorageRead>();
            return status;
        }

        /// <summary>
        /// The camera permission is checked on every platform, unlike storage, so it must be
        /// Granted everywhere.
        /// </summary>
        public async Task<bool> CheckCameraPermission()
        {

            if (await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.Camera>() == Xamarin.Essentials.PermissionStatus.Granted)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same request flow as the storage permissions, for the camera.
        /// </summary>
        public async Task<PermissionStatus> RequestCameraPermission()
        {
            PermissionStatus status = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.Camera>();

            if (status == PermissionStatus.Granted)
                return status;

            // On iOS, once a permission has been denied it may not be requested again from the application
            // Permissions must be manually enabled in Settings
            if (status == Xamarin.Essentials.PermissionStatus.Denied &&
                Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS)
            {
                return status;
            }

            Xamarin.Essentials.Permissions.ShouldShowRationale<Xamarin.Essentials.Permissions.Camera>();

            status = await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.Camera>();
            return status;
        }


        /// <summary>
        /// Location-when-in-use must be Granted on every platform before login proceeds.
        /// </summary>
        public async Task<bool> CheckLocationWhenInUsePermission()
        {
            if (await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>() == Xamarin.Essentials.PermissionStatus.Granted)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same request flow, for location when in use.
        /// </summary>
        public async Task<PermissionStatus> RequestLocationWhenInUsePermission()
        {
            PermissionStatus status = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>();

            if (status == PermissionStatus.Granted)
                return status;

            // On iOS, once a permission has been denied it may not be requested again from the application
            // Permissions must be manually enabled in Settings
            if (status == Xamarin.Essentials.PermissionStatus.Denied &&
                Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS)
            {
                return status;
            }

            Xamarin.Essentials.Permissions.ShouldShowRationale<Xamarin.Essentials.Permissions.LocationWhenInUse>();

            status = await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>();
            return status;
        }


        /// <summary>
        /// Starts a login attempt. It stops early when permissions are missing or no company
        /// exists. Otherwise it records the selected company and the remember-me choices, shows a
        /// loading dialog, and hands the network and database work to a background task.
        /// </summary>
        private async void B_kullanici_girisi_Clicked(object sender, EventArgs e)
        {
            if (await PermissionKontroluAsync() == false)
                return;

            // With no companies the picker has no selection, so indexing firmalar below would
            // fail. Returning here prevents that.
            if (firmalar.Count == 0)
                return;

            String KullaniciAdi = e_kullanici_adi.Text;
            String Sifre = e_sifre.Text;
            String SifrePwd = AppBase.FenveliaPlatformTools.MakeMD5(e_sifre.Text);

            // EkranGuncelle always selects index 0 when the list is non-empty, so after the count
            // check this index points at a stored company.
            AppBase._FirmaID = firmalar[picker_firma_id.SelectedIndex];

            // The remember-me choices and values are saved before the login is tried, so they are
            // kept even if the login later fails.
            AppBase.FenveliaPlatformTools.SetKullaniciAdiSifre(s_kullanici_adi.IsToggled, KullaniciAdi, s_sifre.IsToggled, Sifre);

            // Every exit path of the background work later hides this dialog, either through
            // HataGoster, before the database popup, or in AnaSayfaAc.
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);

            // The task is not awaited, so the handler returns at once. Any exception thrown by
            // KullaniciGirisi is marshalled back to the main thread and shown as an alert.
            Task.Run(() =>
            {
                kullaniciadi = KullaniciAdi;
                sifre = Sifre;
                try
                {
                    KullaniciGirisi();
                }
                catch (Exception ex)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HataGoster(AppResource.genel_hata, ex.ToString());
                    });
                }
            });
        }


        /// <summary>
        /// Runs on a background thread. It resolves which service address to use, settles the Mikro
        /// database name or names for the selected company, and checks the licence. It then
        /// continues to KullaniciGirisiMain, or to a database picker when several names exist.
        /// Every HTTP failure in the lookup steps is swallowed and simply leaves that step's result
        /// empty or false.
        /// </summary>
        public void KullaniciGirisi()
        {
            String Response;

            AppBase.Counter = 0;

            // Only the user name is trimmed; the password is sent exactly as typed.
            kullaniciadi = kullaniciadi.Trim();

            String Adres;
            String YurticiIP_secili_olan = "";
            String DisaridanIP_secili_olan = "";

            //Firma Service Bilgileri
            sqlite_helper.Open(AppBase.GetFirmalarDbPath(), true);
            // The first two entries of the stored list are read as YurticiIP and DisaridanIP with
            // no count check, so the query must return at least two items.
            List<String> liste = FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.GetServiceIpBilgileri(sqlite_helper.GetConnection(), AppBase._FirmaID);
            sqlite_helper.Close();
            YurticiIP_secili_olan = liste[0];
            DisaridanIP_secili_olan = liste[1];

            String YurticiIP_OrtakGuncelleme_olan = "";
            String DisaridanIP_OrtakGuncelleme_olan = "";
            //OrtakGuncelleme Service Bilgileri
            if (AppBase.FenveliaPlatformTools.NetworkKontrol() == true)
            {
                // The central lookup is queried only when the network is up, with 5-second
                // timeouts. A body starting with "Hata" is treated as an error text and ignored.
                // Any other body is parsed as a JSON string list, and an exception leaves both
                // values empty.
                Adres = "http://servis.example/GetServisBilgileri/" + AppBase._FirmaID;
                try
                {
                    response = Utility.HttpWebUtility.GetWebResponseGet(Adres, false, "gzip, deflate", 5000, 5000);
                    if (response != null)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            loResponseStream = new System.IO.StreamReader(response.GetResponseStream(), enc);
                            Response = loResponseStream.ReadToEnd();

                            if (Response.StartsWith("Hata") == false)
                            {
                                var myList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Response);
                                YurticiIP_OrtakGuncelleme_olan = myList[0];
                                DisaridanIP_OrtakGuncelleme_olan = myList[1];
                            }
                        }
                        // Closing is wrapped separately, so a failure while releasing the response
                        // cannot cancel the values already read.
                        try
                        {
                            response.Close();
                            response.Dispose();
                        }
                        catch
                        {
                        }

                    }
                }
                catch
                {
                }
            }

            // The stored addresses are replaced only when the lookup returned a YurticiIP and at
            // least one address differs. For example, stored ["a","b"] with looked-up ["a","c"]
            // are rewritten to ["a","c"] and used for the probes below.
            if (YurticiIP_OrtakGuncelleme_olan != "")
            {
                if ((YurticiIP_OrtakGuncelleme_olan != YurticiIP_secili_olan || DisaridanIP_OrtakGuncelleme_olan != DisaridanIP_secili_olan))
                {
                    sqlite_helper.Open(AppBase.GetFirmalarDbPath(), false);
                    FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.UpdateServiceIpBilgileri(sqlite_helper.GetConnection(), AppBase._FirmaID, YurticiIP_OrtakGuncelleme_olan, DisaridanIP_OrtakGuncelleme_olan);
                    sqlite_helper.Dispose();

                    YurticiIP_secili_olan = YurticiIP_OrtakGuncelleme_olan;
                    DisaridanIP_secili_olan = DisaridanIP_OrtakGuncelleme_olan;
                }
            }

            // The first address is probed with 10-second timeouts, and its body must be a JSON
            // boolean. Any exception or "Hata" body counts as unreachable.
            bool YurticiServiseBaglanilabildi = false;
            if (AppBase.FenveliaPlatformTools.NetworkKontrol() == true)
            {
                Adres = "http://" + YurticiIP_secili_olan + "/IsAlive";
                try
                {
                    response = Utility.HttpWebUtility.GetWebResponseGet(Adres, false, "gzip, deflate", 10000, 10000);
                    if (response != null)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            loResponseStream = new System.IO.StreamReader(response.GetResponseStream(), enc);
                            Response = loResponseStream.ReadToEnd();
                            if (Response.StartsWith("Hata") == false)
                            {
                                YurticiServiseBaglanilabildi = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(Response);
                            }
                        }
                        try
                        {
                            response.Close();
                            response.Dispose();
                        }
                        catch
                        {
                        }

                    }
                }
                catch
                {
                }
            }

            bool DisaridanServiseBaglanilabildi = false;
            // The second address is tried only when the first one did not answer true. It uses
            // shorter 5-second timeouts.
            if (YurticiServiseBaglanilabildi == false && AppBase.FenveliaPlatformTools.NetworkKontrol() == true)
            {
                Adres = "http://" + DisaridanIP_secili_olan + "/IsAlive";
                try
                {
                    response = Utility.HttpWebUtility.GetWebResponseGet(Adres, false, "gzip, deflate", 5000, 5000);
                    if (response != null)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            loResponseStream = new System.IO.StreamReader(response.GetResponseStream(), enc);
                            Response = loResponseStream.ReadToEnd();
                            if (Response.StartsWith("Hata") == false)
                            {
                                DisaridanServiseBaglanilabildi = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(Response);
                            }
                        }
                        try
                        {
                            response.Close();
                            response.Dispose();
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }

            // The first address wins when both could answer. When neither answered,
            // KullanilacakServisIP is left as it was.
            if (YurticiServiseBaglanilabildi == true)
            {
                KullanilacakServisIP = YurticiIP_secili_olan;
            }
            else if (DisaridanServiseBaglanilabildi == true)
            {
                KullanilacakServisIP = DisaridanIP_secili_olan;
            }

            // Cleared so a failure further down cannot leave a previous login's database name in
            // place.
            AppBase._MikroDBName = "";
            String MikroDBName_OrtakGuncelleme_olan = "";
            //OrtakGuncelleme Database Bilgileri
            if (KullanilacakServisIP != "" && AppBase.FenveliaPlatformTools.NetworkKontrol() == true)
            {
                // Asks the chosen service for the company's database name or names. A "Hata" body
                // is shown to the user, but the method goes on with the locally stored name.
                Adres = "http://" + KullanilacakServisIP + "/GetMikroDBName/" + AppBase._FirmaID;
                try
                {
                    response = Utility.HttpWebUtility.GetWebResponseGet(Adres, false, "gzip, deflate", 10000, 10000);
                    if (response != null)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            loResponseStream = new System.IO.StreamReader(response.GetResponseStream(), enc);
                            Response = loResponseStream.ReadToEnd();

                            if (Response.StartsWith("Hata") == false)
                            {
                                MikroDBName_OrtakGuncelleme_olan = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(Response);
                            }
                            else
                            {
                                HataGoster(AppResource.genel_hata, Newtonsoft.Json.JsonConvert.DeserializeObject<string>(Response));
                            }
                        }
                        try
                        {
                            response.Close();
                            response.Dispose();
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }

            //Ayarlardan okunacak database bilgisi
            String firmalar_DbName_Secili_Olan = "";
            sqlite_helper.Open(AppBase.GetFirmalarDbPath(), true);
            // The locally stored name is the fallback whenever the service gave nothing.
            firmalar_DbName_Secili_Olan = FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.GetMikroDbName(sqlite_helper.GetConnection(), AppBase._FirmaID);
            sqlite_helper.Dispose();

            // When the service returns a different name, it is stored, and the local files of old
            // names that no longer appear are deleted. For example, old "A,B" and new "A,C" delete
            // only B's file. The check is a substring match, so an old name contained inside a new
            // one is kept.
            if (MikroDBName_OrtakGuncelleme_olan != "")
            {
                if (MikroDBName_OrtakGuncelleme_olan != firmalar_DbName_Secili_Olan)
                {
                    sqlite_helper.Open(AppBase.GetFirmalarDbPath(), false);
                    FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.UpdateMikroDbName(sqlite_helper.GetConnection(), AppBase._FirmaID, MikroDBName_OrtakGuncelleme_olan);
                    sqlite_helper.Dispose();

                    String firmalar_DbName_Eski = firmalar_DbName_Secili_Olan;
                    firmalar_DbName_Secili_Olan = MikroDBName_OrtakGuncelleme_olan;

                    try
                    {
                        if (firmalar_DbName_Eski != "")
                        {
                            foreach (string deletefile in firmalar_DbName_Eski.Split(','))
                            {
                                if (MikroDBName_OrtakGuncelleme_olan.Contains(deletefile) == false)
                                {
                                    AppBase.FenveliaPlatformTools.Delete(AppBase.FenveliaPlatformTools.GetFileNameWithPath(deletefile));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // Both fields get the full, possibly comma-separated value. _MikroDBName is narrowed
            // to a single entry later if the user picks one.
            AppBase._MikroDBName = firmalar_DbName_Secili_Olan;
            AppBase._MikroDBNameHepsi = firmalar_DbName_Secili_Olan;

            // Without any database name there is nothing to log into, so the error is shown on the
            // UI thread and the attempt ends.
            if (AppBase._MikroDBName == "")
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    HataGoster(AppResource.genel_hata, AppResource.giris_giris_yapilamadi);
                });
                return;
            }


            AppBase._KullaniciAdi = kullaniciadi;

            // Licence data is fetched first, and then the Mobil_Plasiyer licence must be present
            // or login stops.
            Lisans.LisansSqlite.LisansBilgisiCek();
            if (Lisans.LisansSqlite.LisansKontrol(Lisans.enum_lisans.Mobil_Plasiyer) == false)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    HataGoster(AppResource.genel_hata, AppResource.guncelleme_lisans_hatasi);
                });
                return;
            }


            // A comma means several databases. A single-choice popup is built on the UI thread
            // after hiding the loading dialog. Each entry keeps the full name as its code but
            // displays it without the known prefix, so "MikroDB_V16_ABC" is shown as "ABC".
            if (AppBase._MikroDBName.Contains(",") == true)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();

                    Utility.GenelListSecimiSettings args = new Utility.GenelListSecimiSettings();
                    args.secili_kodlar = "";
                    args.MultiSelect = false;
                    args.BaslikOzel = " ";
                    foreach (String item in AppBase._MikroDBName.Split(','))
                    {
                        String text = item;
                        text = text.Replace("MikroDB_V12_", "");
                        text = text.Replace("MikroDB_V14_", "");
                        text = text.Replace("MikroDB_V15_", "");
                        text = text.Replace("MikroDB_V16_", "");
                        text = text.Replace("MikroDesktop_", "");
                        args.liste.Add(new Utility.GenelList(item, text));
                    }
                    args.GenislikYuzdesi = 95;
                    args.YukseklikYuzdesi = 50;
                    args.AramaGoster = false;
                    args.KodGoster = false;
                    args.TextSize = 18;



                    Gorunumler.Secim.GenelListSecimi Popup2 = new Gorunumler.Secim.GenelListSecimi(this, anayapi, args);
                    Popup = Popup2;
                    // A selection continues the login in VeritabaniSecimi_OnItemSelected.
                    // Cancelling only disposes the popup, which ends the attempt.
                    Popup2.OnItemSelected += VeritabaniSecimi_OnItemSelected;
                    Popup2.OnCancel += Popup_OnCancel;
                    Popup2.Show();
                });
            }
            else
            {
                // With a single database, login continues on the same background thread.
                KullaniciGirisiMain();
            }
        }

        /// <summary>
        /// Removes the popup from anayapi and narrows _MikroDBName to the chosen code. It then
        /// shows the loading dialog again and runs KullaniciGirisiMain off the UI thread, reporting
        /// any exception as an alert. MultiSelect is false, so only the first selected item is
        /// read.
        /// </summary>
        private void VeritabaniSecimi_OnItemSelected(Gorunumler.Secim.GenelListSecimi sender, String Tag, List<Utility.GenelList> SelectedItem)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                anayapi.Children.Remove(sender);
                Popup = null;

                UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
                AppBase._MikroDBName = SelectedItem[0].Kod;

                sender.Dispose();
                sender = null;
                GC.Collect();

                Task.Run(() =>
                {
                    try
                    {
                        KullaniciGirisiMain();
                    }
                    catch (Exception ex)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            HataGoster(AppResource.genel_hata, ex.ToString());
                        });
                    }
                });
            });
        }


        /// <summary>
        /// Requires _MikroDBName to hold exactly one name and KullanilacakServisIP to be set or
        /// empty. It derives the Mikro version, prepares the local database, and validates the user
        /// online or offline. It then loads parameters and tax definitions, and finally opens the
        /// main page on the UI thread.
        /// </summary>
        public void KullaniciGirisiMain()
        {
            String Response;

            // Each prefix is tested separately. A name that matches none leaves MikroVersiyonu
            // unchanged, and a "MikroDesktop" name maps to 17.
            if (AppBase._MikroDBName.StartsWith("MikroDB_V12"))
            {
                AppBase.MikroVersiyonu = 12;
            }
            if (AppBase._MikroDBName.StartsWith("MikroDB_V14"))
            {
                AppBase.MikroVersiyonu = 14;
            }
            if (AppBase._MikroDBName.StartsWith("MikroDB_V15"))
            {
                AppBase.MikroVersiyonu = 15;
            }
            if (AppBase._MikroDBName.StartsWith("MikroDB_V16"))
            {
                AppBase.MikroVersiyonu = 16;
            }
            if (AppBase._MikroDBName.StartsWith("MikroDesktop"))
            {
                AppBase.MikroVersiyonu = 17;
            }

            // The local file is named after the database and lives under DbPath. A missing file
            // gets its parameters table before InitDbConnectionSync opens the connection below.
            if (AppBase.FenveliaPlatformTools.Exists(System.IO.Path.Combine(AppBase.DbPath, AppBase._MikroDBName)) == false)
            {
                AppBase.FenveliaPlatformTools.CreateDb(System.IO.Path.Combine(AppBase.DbPath, AppBase._MikroDBName));
                sqlite_helper.Open(System.IO.Path.Combine(AppBase.DbPath, AppBase._MikroDBName));
                FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.CreateFenveliaParametrelerTable(sqlite_helper.GetConnection());
                sqlite_helper.Dispose();
            }

            AppBase.InitDbConnectionSync();


            // Stays 1 when there is no service, when the call fails, or when the body is not an
            // integer, because int.Parse throws inside the swallowed catch. That default selects
            // the V2 endpoint below.
            int _versiyon = 1;
            if (AppBase.FenveliaPlatformTools.NetworkKontrol() == true && KullanilacakServisIP != "")
            {
                String Adres = "http://" + KullanilacakServisIP + "/GetVersion";
                try
                {
                    response = Utility.HttpWebUtility.GetWebResponseGet(Adres, false, "gzip, deflate", 10000, 10000);
                    if (response != null)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            enc = System.Text.Encoding.UTF8;
                            loResponseStream = new System.IO.StreamReader(response.GetResponseStream(), enc);
                            Response = loResponseStream.ReadToEnd();
                            _versiyon = int.Parse(Response);
                        }
                        try
                        {
                            response.Close();
                            response.Dispose();
                        }
                        catch
                        {
                        }

                    }
                }
                catch
                {
                }
            }





            Boolean login_success = false;
            if (KullanilacakServisIP != "" && AppBase.FenveliaPlatformTools.NetworkKontrol() == true)
            {


                String Adres;
                // Service versions above 30005 use the V3 check, which also sends the database
                // name. For example, 30006 goes to V3 and 30005 to V2. The user name and password
                // are URL-encoded because they become path segments.
                if (_versiyon > 30005)
                {
                    Adres = "http://" + KullanilacakServisIP + "/KullaniciKontroluV3/" + AppBase._FirmaID + "/" + AppBase.FenveliaPlatformTools.UrlEncode(kullaniciadi) + "/" + AppBase.FenveliaPlatformTools.UrlEncode(sifre) + "/" + AppBase._MikroDBName;
                }
                else
                {
                    Adres = "http://" + KullanilacakServisIP + "/KullaniciKontroluV2/" + AppBase._FirmaID + "/" + AppBase.FenveliaPlatformTools.UrlEncode(kullaniciadi) + "/" + AppBase.FenveliaPlatformTools.UrlEncode(sifre);
                }

                try
                {
                    response = Utility.HttpWebUtility.GetWebResponseGet(Adres, false, "gzip, deflate", 10000, 10000);

                }
                catch (System.Net.WebException ex)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HataGoster(AppResource.genel_hata, ex.Message);
                    });
                    return;
                }
                catch (Exception ex)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HataGoster(AppResource.genel_hata, ex.ToString());
                    });
                    return;
                }


                // A null response means the service could not be reached, so login stops with that
                // message.
                if (response == null)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HataGoster(AppResource.genel_hata, AppResource.guncelleme_servise_erisilemedi);
                    });
                    return;
                }


                // Any non-OK status is shown by name. The response is released before returning.
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HataGoster(AppResource.genel_hata, response.StatusCode.ToString());
                    });

                    try
                    {
                        response.Close();
                        response.Dispose();

                    }
                    catch
                    {
                    }

                    return;
                }

                enc = System.Text.Encoding.UTF8;
                loResponseStream = new System.IO.StreamReader(response.GetResponseStream(), enc);
                Response = loResponseStream.ReadToEnd();


                // A body starting with "Hata" is shown to the user verbatim as the error text.
                if (Response.StartsWith("Hata") == true)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HataGoster(AppResource.genel_hata, Response);
                    });

                    try
                    {

                        response.Close();
                        response.Dispose();

                    }
                    catch
                    {
                    }
                    return;
                }

                try
                {
                    // The body must be a JSON boolean. Anything else is shown as raw text and the
                    // attempt ends.
                    login_success = Newtonsoft.Json.JsonConvert.DeserializeObject<Boolean>(Response);
                }
                catch
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HataGoster(AppResource.genel_hata, Response);
                    });
                    return;
                }

                try
                {
                    response.Close();
                    response.Dispose();
                }
                catch
                {
                }

            }
            else
            {
                // Without a reachable service or network, the credentials are checked against the
                // local database connection opened above. The password is passed through
                // EncryptText before comparison.
                try
                {
                    login_success = FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.KullaniciKontrolu(AppBase.GetDbConnectionSync(), kullaniciadi, AppBase.FenveliaPlatformTools.EncryptText("ENCRYPTION_KEY_PLACEHOLDER", sifre, true));
                }
                catch (Exception ex)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HataGoster(AppResource.genel_hata, AppResource.genel_hata + " : " + ex.ToString());
                    });
                    return;
                }


            }



            // A false result from either path means wrong credentials.
            if (login_success == false)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    HataGoster(AppResource.genel_hata, AppResource.giris_kullanici_adi_veya_sifre_hatali);
                });
                return;
            }







            // The default parameter set for this user is built first, and then stored values are
            // read over it.
            AppBase._KullaniciAdi = kullaniciadi;
            AppBase._Sifre = sifre;
            AppBase.KullaniciParametreleri = ParametreTanimlari.ParametrelerDefault.MobilKullanici(AppBase._KullaniciAdi);
            ParametreTanimlari.ParametreSqlite.ParametreOku(AppBase.KullaniciParametreleri, "akilli", AppBase._KullaniciAdi, "", "");


            // A user whose V3Kullanabilir parameter is false cannot log in with this version.
            if (AppBase.KullaniciParametreleri._GetParametre("V3Kullanabilir")._GetBoolean == false)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    HataGoster(AppResource.genel_hata, "Bu versiyon kullanılamaz!");
                });
                return;
            }




            // The list is rebuilt on every login with 21 definitions taken from parameters Vergi0
            // to Vergi20. Each definition lands at the index of its parameter number, so
            // _vergitanimlari[3] holds Vergi3KisaAdi, Vergi3UzunAdi and Vergi3Yuzde.
            AppBase._vergitanimlari = new List<Vergiler.VergiTanimi>();

            Vergiler.VergiTanimi tanimi1 = new Vergiler.VergiTanimi();
            tanimi1.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi0KisaAdi")._GetString;
            tanimi1.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi0UzunAdi")._GetString;
            tanimi1.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi0Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi2 = new Vergiler.VergiTanimi();
            tanimi2.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi1KisaAdi")._GetString;
            tanimi2.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi1UzunAdi")._GetString;
            tanimi2.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi1Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi3 = new Vergiler.VergiTanimi();
            tanimi3.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi2KisaAdi")._GetString;
            tanimi3.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi2UzunAdi")._GetString;
            tanimi3.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi2Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi4 = new Vergiler.VergiTanimi();
            tanimi4.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi3KisaAdi")._GetString;
            tanimi4.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi3UzunAdi")._GetString;
            tanimi4.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi3Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi5 = new Vergiler.VergiTanimi();
            tanimi5.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi4KisaAdi")._GetString;
            tanimi5.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi4UzunAdi")._GetString;
            tanimi5.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi4Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi6 = new Vergiler.VergiTanimi();
            tanimi6.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi5KisaAdi")._GetString;
            tanimi6.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi5UzunAdi")._GetString;
            tanimi6.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi5Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi7 = new Vergiler.VergiTanimi();
            tanimi7.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi6KisaAdi")._GetString;
            tanimi7.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi6UzunAdi")._GetString;
            tanimi7.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi6Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi8 = new Vergiler.VergiTanimi();
            tanimi8.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi7KisaAdi")._GetString;
            tanimi8.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi7UzunAdi")._GetString;
            tanimi8.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi7Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi9 = new Vergiler.VergiTanimi();
            tanimi9.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi8KisaAdi")._GetString;
            tanimi9.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi8UzunAdi")._GetString;
            tanimi9.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi8Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi10 = new Vergiler.VergiTanimi();
            tanimi10.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi9KisaAdi")._GetString;
            tanimi10.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi9UzunAdi")._GetString;
            tanimi10.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi9Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi11 = new Vergiler.VergiTanimi();
            tanimi11.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi10KisaAdi")._GetString;
            tanimi11.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi10UzunAdi")._GetString;
            tanimi11.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi10Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi12 = new Vergiler.VergiTanimi();
            tanimi12.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi11KisaAdi")._GetString;
            tanimi12.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi11UzunAdi")._GetString;
            tanimi12.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi11Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi13 = new Vergiler.VergiTanimi();
            tanimi13.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi12KisaAdi")._GetString;
            tanimi13.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi12UzunAdi")._GetString;
            tanimi13.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi12Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi14 = new Vergiler.VergiTanimi();
            tanimi14.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi13KisaAdi")._GetString;
            tanimi14.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi13UzunAdi")._GetString;
            tanimi14.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi13Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi15 = new Vergiler.VergiTanimi();
            tanimi15.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi14KisaAdi")._GetString;
            tanimi15.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi14UzunAdi")._GetString;
            tanimi15.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi14Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi16 = new Vergiler.VergiTanimi();
            tanimi16.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi15KisaAdi")._GetString;
            tanimi16.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi15UzunAdi")._GetString;
            tanimi16.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi15Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi17 = new Vergiler.VergiTanimi();
            tanimi17.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi16KisaAdi")._GetString;
            tanimi17.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi16UzunAdi")._GetString;
            tanimi17.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi16Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi18 = new Vergiler.VergiTanimi();
            tanimi18.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi17KisaAdi")._GetString;
            tanimi18.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi17UzunAdi")._GetString;
            tanimi18.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi17Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi19 = new Vergiler.VergiTanimi();
            tanimi19.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi18KisaAdi")._GetString;
            tanimi19.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi18UzunAdi")._GetString;
            tanimi19.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi18Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi20 = new Vergiler.VergiTanimi();
            tanimi20.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi19KisaAdi")._GetString;
            tanimi20.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi19UzunAdi")._GetString;
            tanimi20.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi19Yuzde")._GetDouble;

            Vergiler.VergiTanimi tanimi21 = new Vergiler.VergiTanimi();
            tanimi21.KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi20KisaAdi")._GetString;
            tanimi21.UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi20UzunAdi")._GetString;
            tanimi21.Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi20Yuzde")._GetDouble;

            AppBase._vergitanimlari.Add(tanimi1);
            AppBase._vergitanimlari.Add(tanimi2);
            AppBase._vergitanimlari.Add(tanimi3);
            AppBase._vergitanimlari.Add(tanimi4);
            AppBase._vergitanimlari.Add(tanimi5);
            AppBase._vergitanimlari.Add(tanimi6);
            AppBase._vergitanimlari.Add(tanimi7);
            AppBase._vergitanimlari.Add(tanimi8);
            AppBase._vergitanimlari.Add(tanimi9);
            AppBase._vergitanimlari.Add(tanimi10);
            AppBase._vergitanimlari.Add(tanimi11);
            AppBase._vergitanimlari.Add(tanimi12);
            AppBase._vergitanimlari.Add(tanimi13);
            AppBase._vergitanimlari.Add(tanimi14);
            AppBase._vergitanimlari.Add(tanimi15);
            AppBase._vergitanimlari.Add(tanimi16);
            AppBase._vergitanimlari.Add(tanimi17);
            AppBase._vergitanimlari.Add(tanimi18);
            AppBase._vergitanimlari.Add(tanimi19);
            AppBase._vergitanimlari.Add(tanimi20);
            AppBase._vergitanimlari.Add(tanimi21);

            // Currency definitions are loaded before the main page opens.
            AppBase._doviz_cinsi_tanimlari = Dovizler.DovizCinsiTanimlariSqlite.GetDovizCinsiTanimlari();

            // Navigation has to run on the UI thread, because this method runs on a background
            // thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                AnaSayfaAc();
            });
        }

        /// <summary>
        /// Must run on the UI thread. It hides the loading dialog and sets the start-up action and
        /// the route filters. It then makes sure the offline-records database and its table exist,
        /// and pushes the main page without animation.
        /// </summary>
        public void AnaSayfaAc()
        {
            UserDialogs.Instance.HideLoading();
            AppBase._Action = "servisbaslat";
            AppBase.CariListelemeRotayaGoreTemsilci = "";
            // Today's date at midnight, built from the year, month and day only.
            AppBase.CariListelemeRotayaGoreTarih = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            String databasename = "";

            databasename = AppBase.GetOfflineKayitlarDbPath();

            // The file is created if missing, and the table creation call below runs on every
            // login, so the schema is in place before AnaSayfa starts.
            if (AppBase.FenveliaPlatformTools.Exists(databasename) == false)
            {
                AppBase.FenveliaPlatformTools.CreateDb(databasename);
            }

            sqlite_helper.Open(AppBase.GetOfflineKayitlarDbPath());
            Fenvelia.Mikro.Evraklar.OfflineEvrakSqlite.OfflineTabloOlusturV2(sqlite_helper.GetConnection());
            sqlite_helper.Dispose();

            AnaSayfa page = new AnaSayfa();
            Navigation.PushAsync(page, false);
        }

        /// <summary>
        /// Opens the delete page for the currently picked company. It does nothing when no company
        /// exists, because the picker then has no valid index.
        /// </summary>
        private void B_firma_silme_Clicked(object sender, EventArgs e)
        {
            if (firmalar.Count > 0)
            {
                FirmaSilme firma_silme_page = new FirmaSilme(firmalar[picker_firma_id.SelectedIndex]);
                // After a deletion the picker is refreshed from the database, so firmalar and the
                // picker stay in the same order.
                firma_silme_page.OnFirmaSilme += Firma_silme_page_OnFirmaSilme;
                Navigation.PushAsync(firma_silme_page, false);
            }
        }

        private void Firma_silme_page_OnFirmaSilme(object sender)
        {
            EkranGuncelle();
        }

        private void B_firma_ekle_Clicked(object sender, EventArgs e)
        {
            FirmaEklemeAc();
        }

        /// <summary>
        /// Reloads companies from the company database, refills the picker and selects the first
        /// entry. It then restores remembered credentials and, on the very first call only, opens
        /// the add-company page when the list is empty.
        /// </summary>
        public void EkranGuncelle()
        {
            sqlite_helper.Open(AppBase.GetFirmalarDbPath());
            firmalar = FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.GetFirmalar(sqlite_helper.GetConnection());
            sqlite_helper.Dispose();

            picker_firma_id.Items.Clear();

            foreach (var item in firmalar)
            {
                picker_firma_id.Items.Add(item);
            }

            if (picker_firma_id.Items.Count > 0)
            {
                picker_firma_id.SelectedIndex = 0;
            }

            try
            {
                // A "-" in either stored value means that value was not remembered, so its switch
                // is turned off and its field cleared. When no remember file exists yet, demo
                // credentials are prefilled with both switches on. Any failure while reading is
                // ignored.
                if (AppBase.FenveliaPlatformTools.Exists(AppBase.GetKullaniciAdiSifreHatirlatma()))
                {
                    List<String> liste = AppBase.FenveliaPlatformTools.GetKullaniciAdiSifre();
                    String KullaniciAdi = liste[0];
                    String Sifre = liste[1];

                    if (KullaniciAdi != "-")
                    {
                        s_kullanici_adi.IsToggled = true;
                        e_kullanici_adi.Text = KullaniciAdi;
                    }
                    else
                    {
                        s_kullanici_adi.IsToggled = false;
                        e_kullanici_adi.Text = "";
                    }

                    if (Sifre != "-")
                    {
                        s_sifre.IsToggled = true;
                        e_sifre.Text = Sifre;
                    }
                    else
                    {
                        s_sifre.IsToggled = false;
                        e_sifre.Text = "";
                    }
                }
                else
                {
                    e_kullanici_adi.Text = "demo";
                    e_sifre.Text = "demo";
                    s_sifre.IsToggled = true;
                    s_kullanici_adi.IsToggled = true;
                }
            }
            catch
            {
            }

            // Uses ilk_giris so that returning from a cancelled add-company page does not reopen
            // it.
            if (firmalar.Count == 0 && ilk_giris == true)
            {
                FirmaEklemeAc();
            }

            ilk_giris = false;

        }

        /// <summary>
        /// Opens the add-company page and refreshes the picker when it reports a new company.
        /// </summary>
        private void FirmaEklemeAc()
        {
            FirmaEkleme firma_ekleme_page = new FirmaEkleme();
            firma_ekleme_page.FirmaEklemeEvent += Firma_ekleme_page_FirmaEklemeEvent;
            Navigation.PushAsync(firma_ekleme_page, false);
        }

        private void Firma_ekleme_page_FirmaEklemeEvent(object sender)
        {
            EkranGuncelle();
        }

        /// <summary>
        /// Hides any loading dialog before showing the alert, so every error path ends with the
        /// spinner closed. The alert is not awaited.
        /// </summary>
        private void HataGoster(String baslik, String text)
        {
            UserDialogs.Instance.HideLoading();
            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }


        /// <summary>
        /// Disposes the popup kept in Popup, if one is set, and clears the reference. No login
        /// continues after a cancel.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }

            Popup = null;
            GC.Collect();
        }
    }
}
