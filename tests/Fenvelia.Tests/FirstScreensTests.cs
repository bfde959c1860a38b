/*
 * Drives the company add and delete pages on a simulated phone, and the companies SQLite store
 * directly. Baslat starts the phone with IlkEkranActivity, which sets the static AppBase paths and
 * builds the companies database. Because of that, FirmaKaydet, Firmalar and Ac only work after
 * Baslat. Tests then put pages over a placeholder root with Ac and check the database or the files
 * under AppBase.DbPath. VendorServer starts the licence server process for the tests that reach
 * it, and Dispose stops it, closes leftover dialogs and removes the per-test data folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Android.OS;
using AndroidHost;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.FenveliaFirmaBilgileri;
using Fenvelia.Mikro.Interface;
using Fenvelia.Mikro.Lisans;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.Platform;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// Adding and deleting a company, the screens Giris opens. The phone starts as MainActivity and
    /// PlasiyerUygulamasi start it (Forms, the platform services, DbPath under the phone's files) and
    /// creates the companies database as Giris does; the test then opens the page as Giris's buttons do.
    /// </summary>
    public class FirstScreensTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test-class instance, so each test's phone gets its own files; the "N"
        /// format gives 32 hex digits with no hyphens.
        /// </summary>
        readonly string dataFolder = Path.Combine(Path.GetTempPath(), "fenvelia-phone-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Null until Baslat runs; Dispose never touches it.
        /// </summary>
        Phone phone;

        /// <summary>The app's start up to the login page: what MainActivity, PlasiyerUygulamasi and Giris set up.</summary>
        public class IlkEkranActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
        {
            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                Xamarin.Essentials.Platform.Init(this, savedInstanceState);
                Acr.UserDialogs.UserDialogs.Init(this);
                global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
                DependencyService.Register<IFenveliaPlatformTools, FenveliaPlatformTools>();

                // AppBase.FenveliaPlatformTools is taken from the DependencyService right after it
                // is registered, so every later path and CreateDb call goes through the same
                // instance.
                AppBase.FenveliaPlatformTools = DependencyService.Get<IFenveliaPlatformTools>();
                // Every database lives in the "v3" folder under the platform path;
                // GetOfflineKayitlarDbPath builds on DbPath, as the path test below shows.
                AppBase.DbPath = Path.Combine(AppBase.FenveliaPlatformTools.GetPath(), "v3");
                Directory.CreateDirectory(AppBase.DbPath);
                // The file is created, opened, given the companies tables, then disposed, so pages
                // opened later open their own connection to a ready database.
                AppBase.FenveliaPlatformTools.CreateDb(AppBase.GetFirmalarDbPath());
                var sqlite_helper = new SqliteHelper();
                sqlite_helper.Open(AppBase.GetFirmalarDbPath());
                FenveliaFirmaBilgileriSqlite.FirmalarDbOlustur(sqlite_helper.GetConnection());
                sqlite_helper.Dispose();

                // A bare root page titled Giris, so pages pushed by Ac sit above it and can pop
                // back to it after a deletion.
                LoadApplication(new Application { MainPage = new NavigationPage(new ContentPage { Title = "Giris" }) });
            }
        }

        void Baslat()
        {
            // The activity's OnCreate sets AppBase.DbPath, so anything that reads database paths
            // has to run after this call.
            phone = Phone.Start(dataFolder, typeof(IlkEkranActivity));
        }

        /// <summary>Opens a page over the login page, as Giris's buttons push it.</summary>
        void Ac(Page page)
        {
            // The push is posted to the main thread, and RunUntilIdle drains that queue so the
            // page is on screen before the test types or taps; animation is off.
            Device.BeginInvokeOnMainThread(() => Application.Current.MainPage.Navigation.PushAsync(page, false));
            phone.RunUntilIdle();
        }

        /// <summary>Stores a company the way FirmaEkleme stores an accepted one.</summary>
        static void FirmaKaydet(string firma_id, string mikro_db_name)
        {
            var sqlite_helper = new SqliteHelper();
            sqlite_helper.Open(AppBase.GetFirmalarDbPath(), false);
            FenveliaFirmaBilgileriSqlite.FirmaEkle(sqlite_helper.GetConnection(), firma_id, "127.0.0.1:5080", "127.0.0.1:5080", mikro_db_name);
            sqlite_helper.Dispose();
        }

        static List<string> Firmalar()
        {
            var sqlite_helper = new SqliteHelper();
            sqlite_helper.Open(AppBase.GetFirmalarDbPath(), true);
            var firmalar = FenveliaFirmaBilgileriSqlite.GetFirmalar(sqlite_helper.GetConnection());
            sqlite_helper.Dispose();
            return firmalar;
        }

        Android.App.AlertDialog Dialog(int seconds = 40)
        {
            // Pumps the main looper until a dialog shows or the time runs out; on timeout the
            // failure message carries the screen dump. The newest dialog is returned.
            Assert.True(phone.MainLooper.RunUntil(() => phone.Dialogs.Count > 0, TimeSpan.FromSeconds(seconds)), "no dialog came; the screen:\n" + phone.Screen());
            return phone.Dialogs.Last();
        }

        [Fact]
        public void FirmaEkleme_the_vendor_refuses_the_company_and_the_page_says_so()
        {
            // Started only here and in the licence test; the empty-password test leaves it off,
            // because that check must fail before any request.
            VendorServer.Calistir();
            Baslat();
            bool eklendi = false;
            var page = new FirmaEkleme();
            // The event must not fire on refusal, which the test checks with this flag.
            page.FirmaEklemeEvent += sender => eklendi = true;
            Ac(page);

            phone.Type("e_firma", "1234567890");
            phone.Type("e_kurulum_sifresi", "kurulum");
            phone.Tap("b_firma_ekle");

            var dialog = Dialog();
            Assert.Equal(AppResource.giris_kullanici_adi_veya_sifre_hatali, dialog.Message);
            Assert.False(eklendi);
            Assert.Empty(Firmalar());
            // The add page is still the top page after the refusal.
            Assert.Same(page, phone.Page);
        }

        [Fact]
        public void FirmaEkleme_an_empty_setup_password_is_caught_before_asking_the_vendor()
        {
            Baslat();
            Ac(new FirmaEkleme());

            phone.Type("e_firma", "1234567890");
            // Spaces alone count as no password.
            phone.Type("e_kurulum_sifresi", "   ");
            phone.Tap("b_firma_ekle");

            // A 5-second wait suffices because no server round trip happens.
            Assert.Equal(AppResource.firmaekleme_sifre_girilmek_zorunda, Dialog(5).Message);
            Assert.Empty(Firmalar());
        }

        [Fact]
        public void FirmaSilme_deletes_the_chosen_company_and_keeps_the_others()
        {
            Baslat();
            FirmaKaydet("1111111111", "MikroDB_V16_A");
            FirmaKaydet("2222222222", "MikroDB_V16_B");
            bool silindi = false;
            var page = new FirmaSilme("1111111111");
            page.OnFirmaSilme += sender => silindi = true;
            Ac(page);

            // The page shows only the chosen company and its own database list, MikroDB_V16_A and
            // not the other company's.
            Assert.Equal("1111111111", phone.Find<Label>("l_firma").Text);
            Assert.Equal(new[] { "MikroDB_V16_A" }, phone.Find<Picker>("picker_veritabani").Items);
            // This switch picks deleting the company definition; b_firma_sil then carries out what
            // was chosen.
            phone.Tap("s_firma_tanimini_sil");
            phone.Tap("b_firma_sil");

            Assert.True(silindi);
            Assert.Equal(new[] { "2222222222" }, Firmalar());
            // After deletion the page has been popped.
            Assert.IsNotType<FirmaSilme>(phone.Page);
        }

        [Fact]
        public void FirmaSilme_offline_records_of_the_chosen_database_go_and_the_first_database_has_no_suffix()
        {
            Baslat();
            // Two databases: picker index 0 is A, index 1 is B.
            FirmaKaydet("1111111111", "A,B");
            AppBase._FirmaID = "1111111111";
            // The first database's file has no suffix; later ones get "_" plus the database name.
            string birinci = Path.Combine(AppBase.DbPath, "1111111111_offlineV2.db");
            string ikinci = Path.Combine(AppBase.DbPath, "1111111111_B_offlineV2.db");
            File.WriteAllText(birinci, "");
            File.WriteAllText(ikinci, "");
            var page = new FirmaSilme("1111111111");
            page.OnFirmaSilme += sender => { };
            Ac(page);

            // With B picked and only the offline-records switch on, B's file goes while A's file
            // and the company record stay.
            phone.Pick("picker_veritabani", 1);
            phone.Tap("s_offline_kayitlari_sil");
            phone.Tap("b_firma_sil");

            Assert.False(File.Exists(ikinci));
            Assert.True(File.Exists(birinci));
            Assert.Equal(new[] { "1111111111" }, Firmalar());
        }

        [Fact]
        public void FirmaSilme_after_a_login_to_another_company_deletes_the_chosen_companys_records()
        {
            // The full app host with its real Giris page, rather than the Phone and placeholder
            // root used above.
            using (var host = AppHost.Start())
            {
                host.WaitFor(() => host.Page is FirmaEkleme || host.Page is Giris, "the first page");
                FirmaKaydet("1111111111", "A,B");
                FirmaKaydet("2222222222", "B,C");
                // A restart makes Giris load both stored companies.
                host.Restart();
                host.WaitForPage<Giris>();
                // The person last logged in to the other company.
                AppBase._FirmaID = "2222222222";
                // _FirmaID now points at the other company, yet the deleted file must be the
                // chosen company's, named by its id.
                string birinci = Path.Combine(AppBase.DbPath, "1111111111_offlineV2.db");
                string ikinci = Path.Combine(AppBase.DbPath, "1111111111_B_offlineV2.db");
                File.WriteAllText(birinci, "");
                File.WriteAllText(ikinci, "");

                // On Giris: the first company, its second database's offline records.
                host.Pick("picker_firma_id", 0);
                host.Tap("b_firma_silme");
                host.WaitForPage<FirmaSilme>();
                host.Pick("picker_veritabani", 1);
                host.Tap("s_offline_kayitlari_sil");
                host.Tap("b_firma_sil");

                Assert.False(File.Exists(ikinci));
                Assert.True(File.Exists(birinci));
            }
        }

        [Fact]
        public void The_offline_records_path_follows_the_database_in_use()
        {
            // Pure path computation on the static AppBase fields, with no phone started.
            AppBase.DbPath = "/veri";
            AppBase._FirmaID = "123";
            AppBase._MikroDBNameHepsi = "A,B";
            AppBase._MikroDBName = "A";
            Assert.Equal("/veri/123_offlineV2.db", AppBase.GetOfflineKayitlarDbPath());
            AppBase._MikroDBName = "B";
            // With "A,B", A maps to 123_offlineV2.db and B to 123_B_offlineV2.db.
            Assert.Equal("/veri/123_B_offlineV2.db", AppBase.GetOfflineKayitlarDbPath());
        }

        [Fact]
        public void Companies_are_matched_by_the_whole_number_and_updates_touch_only_that_company()
        {
            string path = Path.Combine(Path.GetTempPath(), "firmalar-" + Guid.NewGuid().ToString("N") + ".db");
            var sqlite_helper = new SqliteHelper();
            sqlite_helper.Open(path);
            var db = sqlite_helper.GetConnection();
            FenveliaFirmaBilgileriSqlite.FirmalarDbOlustur(db);
            // "1234" and "12345" share a prefix, so a lookup by prefix would mix them up.
            FenveliaFirmaBilgileriSqlite.FirmaEkle(db, "1234", "10.0.0.1", "1.2.3.4", "");
            FenveliaFirmaBilgileriSqlite.FirmaEkle(db, "12345", "10.0.0.2", "5.6.7.8", "");

            FenveliaFirmaBilgileriSqlite.UpdateMikroDbName(db, "1234", "MikroDB_V16_X");
            FenveliaFirmaBilgileriSqlite.UpdateServiceIpBilgileri(db, "12345", "10.0.0.9", "9.9.9.9");

            // "123" is a prefix of both stored ids and still is not found.
            Assert.False(FenveliaFirmaBilgileriSqlite.IsFirmaVar(db, "123"));
            Assert.Equal("MikroDB_V16_X", FenveliaFirmaBilgileriSqlite.GetMikroDbName(db, "1234"));
            // The name update for "1234" left "12345" with the empty name it was added with.
            Assert.Equal("", FenveliaFirmaBilgileriSqlite.GetMikroDbName(db, "12345"));
            Assert.Equal(new[] { "10.0.0.1", "1.2.3.4" }, FenveliaFirmaBilgileriSqlite.GetServiceIpBilgileri(db, "1234"));
            Assert.Equal(new[] { "10.0.0.9", "9.9.9.9" }, FenveliaFirmaBilgileriSqlite.GetServiceIpBilgileri(db, "12345"));
            // An unknown id gives two empty strings.
            Assert.Equal(new[] { "", "" }, FenveliaFirmaBilgileriSqlite.GetServiceIpBilgileri(db, "999"));
            sqlite_helper.Dispose();
            File.Delete(path);
        }

        [Fact]
        public void The_licence_check_refuses_when_the_vendor_grants_nothing()
        {
            VendorServer.Calistir();
            Baslat();
            var sqlite_helper = new SqliteHelper();
            // The settings database is created and given its tables the same way the companies
            // database is at start-up.
            AppBase.FenveliaPlatformTools.CreateDb(AppBase.GetAyarlarDbPath());
            sqlite_helper.Open(AppBase.GetAyarlarDbPath());
            FenveliaFirmaBilgileriSqlite.AyarlarDbOlustur(sqlite_helper.GetConnection());
            sqlite_helper.Dispose();
            AppBase._FirmaID = "1234567890";
            AppBase._KullaniciAdi = "demo";

            // Fetches the licence data first; the LisansKontrol calls read what was fetched.
            LisansSqlite.LisansBilgisiCek();

            Assert.False(LisansSqlite.LisansKontrol(enum_lisans.Mobil_Plasiyer));
            Assert.False(LisansSqlite.LisansKontrol(enum_lisans.RAF_TAKIBI));
        }

        public void Dispose()
        {
            VendorServer.Durdur();
            // Showing is static, so dialogs left open would carry into the next test.
            foreach (var dialog in Android.App.AlertDialog.Showing) dialog.Dismiss();
            // A failed folder removal is ignored so cleanup never fails the test.
            try { Directory.Delete(dataFolder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }

        /// <summary>
        /// The vendor's licence server stand-in (stubs/VendorServer) on 127.0.0.1, started for a test when not yet
        /// listening and stopped after it; server.example reaches it by the hosts entry, its certificate by
        /// stubs/VendorServer/trust-cert.sh.
        /// </summary>
        static class VendorServer
        {
            /// <summary>
            /// Set only when this class started the server; it stays null when something was
            /// already listening.
            /// </summary>
            static Process process;

            public static void Calistir()
            {
                // Something already listening on 443 is reused, and Durdur then has nothing to
                // stop.
                if (Dinliyor()) return;
                // Walks up from the test build folder until it reaches the folder holding
                // Fenvelia.sln.
                string root = AppContext.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "Fenvelia.sln"))) root = Path.GetDirectoryName(root);
                string project = Path.Combine(root, "stubs", "VendorServer");
                string dll = Path.Combine(project, "bin", "Debug", "net10.0", "VendorServer.dll");
                // Runs the already-built Debug DLL; the path is quoted in case it holds spaces.
                var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\"") { WorkingDirectory = project, UseShellExecute = false, RedirectStandardOutput = true };
                process = Process.Start(psi);
                // Output is redirected and read with an empty handler so a full pipe cannot block
                // the server.
                process.OutputDataReceived += (s, e) => { };
                process.BeginOutputReadLine();
                // Polls every 250 ms for up to 120 seconds before the assertion below.
                var watch = Stopwatch.StartNew();
                while (!Dinliyor() && watch.Elapsed < TimeSpan.FromSeconds(120)) System.Threading.Thread.Sleep(250);
                Assert.True(Dinliyor(), "the vendor server stand-in did not start");
            }

            public static void Durdur()
            {
                if (process == null) return;
                // Kill(true) ends the whole process tree; the catch covers a process that can no
                // longer be killed.
                try { process.Kill(true); process.WaitForExit(10000); } catch (InvalidOperationException) { }
                process.Dispose();
                process = null;
            }

            static bool Dinliyor()
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect("127.0.0.1", 443);
                        return true;
                    }
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }
    }
}
