using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.Senkronizasyon;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The login, the data, photo and form-file updates and the database check against the company service stand-in
    /// (stubs/CompanyService, started here on its own port). Each job is first seen to stop at the vendor's licence
    /// refusal; the tests then begin behind the licence check: the login at Giris.KullaniciGirisiMain, the updates at
    /// their steps after the check, on the company row as FirmaEkleme stores it and the logged-in state as Giris writes it.
    /// </summary>
    public class LoginUpdateTests : IDisposable
    {
        /// <summary>
        /// The company ID is also a folder name in the form and photo paths checked below.
        /// </summary>
        const string Firma = "1234567890";
        const string DbAdi = "MikroDB_V16_DENIZ";
        /// <summary>
        /// This port differs from KayitZiyaretTests' 5095, so both classes can run their services
        /// at the same time.
        /// </summary>
        const int Port = 5093;
        /// <summary>
        /// ServisCalistir replaces this field each time it is called, and each test calls it once.
        /// </summary>
        Process servis;
        /// <summary>
        /// Only VendorCalistir sets this, and only when nothing was listening on 443 yet.
        /// </summary>
        Process vendor;

        [Fact]
        public void Guncelleme_stops_at_the_licence_refusal_and_says_so()
        {
            using (var host = GirisSonrasi())
            {
                // The update draws its progress views into this layout on a pushed page. The
                // empty-children check at the end shows it removed them when it finished.
                var layout = new AbsoluteLayout();
                var sayfa = new ContentPage { Content = layout };
                // The value stays null until the end event fires, which lets the wait tell an
                // unfinished update apart from a finished one. The test expects true after the
                // licence error.
                bool? lisans_hatasi = null;
                // Navigation and the update's views are Xamarin.Forms UI work, so the push and the
                // start both run on the main thread.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Application.Current.MainPage.Navigation.PushAsync(sayfa, false);
                    var guncelleme = new Guncelleme(sayfa, layout, null);
                    guncelleme.OnGuncellemeBitti += hata => lisans_hatasi = hata;
                    guncelleme.StartGuncelleme(false, true, false);
                });

                var dialog = host.WaitForDialog(60);
                Assert.Equal(AppResource.guncelleme_lisans_hatasi, dialog.Message);
                host.WaitFor(() => lisans_hatasi != null, "the end of the update", 30);
                Assert.True(lisans_hatasi);
                Assert.Empty(layout.Children);
            }
        }

        [Fact]
        public void The_update_brings_the_company_tables_and_the_users_settings_onto_a_new_phone()
        {
            using (var host = GirisSonrasi())
            {
                // A full table sync plus the user's settings. The three asserts each check one
                // customer, one stock and one setting that came from the service.
                Guncelle(true, true);

                Assert.Equal("Güneş Market", CariSqlite.GetCariByCariKod("120.01.001", true, "").cari_unvan1);
                Assert.Equal("Çay 1 kg", StokSqlite.GetStok("ST003").sto_isim);
                Assert.Equal("P01", AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
            }
        }

        /// <summary>
        /// The update's steps after its licence check (which the vendor's server refuses here), on the phone logged in
        /// now: the company service as the update finds it (ServisKontrolu(1)), then the tables the user's settings
        /// let through and, when asked, the user's settings.
        /// </summary>
        internal static void Guncelle(bool senkronizeEt, bool parametreGuncelle)
        {
            var guncelleme = new GuncellemeServisi();
            var hatalar = new System.Collections.Generic.List<string>();
            // Error messages are collected here instead of being shown, so the Assert.Empty below
            // fails the test on any error the steps report.
            guncelleme.OnHataMesajiGoster += (s, mesaj) => hatalar.Add(mesaj);
            var alan = BindingFlags.NonPublic | BindingFlags.Instance;
            // These are the two fields the update's start normally sets before its steps run.
            // Adimlar reads them, so it would fail without them.
            typeof(GuncellemeServisi).GetField("_Platformtools", alan).SetValue(guncelleme, AppBase.FenveliaPlatformTools);
            typeof(GuncellemeServisi).GetField("servis_kontrolu", alan).SetValue(guncelleme, new ServisKontrolu(1));
            // Adimlar gets false, the two flags and null. Any exception it throws comes back
            // wrapped in a TargetInvocationException and fails the test.
            typeof(GuncellemeServisi).GetMethod("Adimlar", alan).Invoke(guncelleme, new object[] { false, senkronizeEt, parametreGuncelle, null });
            Assert.Empty(hatalar);
        }

        [Fact]
        public void VeritabaniKontrolu_shows_the_service_and_device_counts_of_each_table()
        {
            using (var host = GirisSonrasi())
            {
                var sayfa = new VeritabaniKontrolu();
                Device.BeginInvokeOnMainThread(() => Application.Current.MainPage.Navigation.PushAsync(sayfa, false));
                // The page's content is this ListView. Its ItemsSource stays null until both the
                // service counts and the device counts are in.
                var liste = (ListView)sayfa.Content;
                host.WaitFor(() => liste.ItemsSource != null, "the table counts", 60);

                Assert.Empty(host.Dialogs);
                var tablolar = liste.ItemsSource.Cast<TabloV16>().ToList();
                var cariler = tablolar.Single(t => t.TabloAdi == "CARI_HESAPLAR");
                Assert.True(cariler.OnlineKayitSayisi > 0);
                // Nothing was synced onto this phone, so the device count is 0 while the service
                // count is above 0.
                Assert.Equal(0, cariler.OfflineKayitSayisi);
            }
        }

        [Fact]
        public void FormDosyasiGuncelleme_brings_the_company_form_files_into_the_form_folder()
        {
            using (var host = GirisSonrasi())
            {
                var layout = new AbsoluteLayout();
                var sayfa = new ContentPage { Content = layout };
                // The end event sets this flag on the main thread, and the test thread polls it
                // through WaitFor.
                bool bitti = false;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Application.Current.MainPage.Navigation.PushAsync(sayfa, false);
                    var guncelleme = new FormDosyasiGuncelleme(sayfa, layout);
                    guncelleme.OnGuncellemeBitti += () => bitti = true;
                    guncelleme.StartGuncelleme(true, true, true);
                });

                host.WaitFor(() => bitti, "the end of the form-file update", 60);
                Assert.Empty(host.Dialogs);
                // The folder is GetPath()/Fenvelia/1234567890/formlar. The form files land under
                // the company's own folder.
                string klasor = Path.Combine(AppBase.FenveliaPlatformTools.GetPath(), "Fenvelia", Firma, "formlar");
                Assert.True(File.Exists(Path.Combine(klasor, "SatisFaturasi.frm")));
                Assert.Empty(layout.Children);
            }
        }

        [Fact]
        public void StokFotografGuncelleme_stops_at_the_licence_refusal_and_brings_no_photo()
        {
            using (var host = GirisSonrasi())
            {
                var layout = new AbsoluteLayout();
                var sayfa = new ContentPage { Content = layout };
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Application.Current.MainPage.Navigation.PushAsync(sayfa, false);
                    new StokFotografGuncelleme(sayfa, layout).StartGuncelleme(true, true, true);
                });

                var dialog = host.WaitForDialog(60);
                Assert.Equal(AppResource.guncelleme_lisans_hatasi, dialog.Message);
                string klasor = AppBase.FenveliaPlatformTools.GetPicturePath();
                // This passes when the photo folder is missing or holds no file at any depth.
                Assert.False(Directory.Exists(klasor) && Directory.EnumerateFiles(klasor, "*", SearchOption.AllDirectories).Any());
            }
        }

        [Fact]
        public void The_photo_update_brings_the_service_photos_into_the_phone_photo_folder_and_not_again_unchanged()
        {
            using (var host = GirisSonrasi())
            {
                // The first run sets out to download 3 photos, named by stock code plus ".png". A
                // second run right after, with nothing changed on the service, sets out to
                // download 0.
                Assert.Equal(3, FotograflariGuncelle());
                string klasor = AppBase.FenveliaPlatformTools.GetPicturePath() + "/Fenvelia/" + Firma + "/stoklar/";
                // Ordinal ordering keeps the file-name comparison independent of the current
                // culture.
                Assert.Equal(new[] { "ST001.png", "ST002.png", "ST003.png" }, Directory.GetFiles(klasor).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
                Assert.Equal(0, FotograflariGuncelle());
            }
        }

        /// <summary>
        /// The photo update's step after its licence check (which the vendor's server refuses here), on the phone logged
        /// in now, with the fields Baslat and Main set before it that the step reads; gives how many photos it set out to download.
        /// </summary>
        static int FotograflariGuncelle()
        {
            var guncelleme = new StokFotografGuncellemeServisi();
            var hatalar = new System.Collections.Generic.List<string>();
            // The value stays -1 when the download-count event never fires, and that would fail
            // both count asserts.
            int indirilecek = -1;
            guncelleme.OnHataMesajiGoster += (s, mesaj) => hatalar.Add(mesaj);
            // Each progress event gets a handler, even an empty one. Only the second bar's maximum
            // is kept, and it is the number of photos to download.
            guncelleme.OnProgress1BaslikChanged += (s, baslik) => { };
            guncelleme.OnProgress1MaxChanged += (s, maksimum) => { };
            guncelleme.OnProgress1ProgressChanged += (s, progress) => { };
            guncelleme.OnProgress2BaslikChanged += (s, baslik) => { };
            guncelleme.OnProgress2AltBaslikChanged += (s, baslik) => { };
            guncelleme.OnProgress2MaxChanged += (s, maksimum) => indirilecek = maksimum;
            guncelleme.OnProgress2ProgressChanged += (s, progress) => { };
            var alan = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(StokFotografGuncellemeServisi).GetField("_Platformtools", alan).SetValue(guncelleme, AppBase.FenveliaPlatformTools);
            // The step reads the photo root from this field; the files go under
            // Fenvelia/<company>/stoklar inside it.
            typeof(StokFotografGuncellemeServisi).GetField("_PicturePath", alan).SetValue(guncelleme, AppBase.FenveliaPlatformTools.GetPicturePath());
            typeof(StokFotografGuncellemeServisi).GetField("servis_kontrolu", alan).SetValue(guncelleme, new ServisKontrolu(1));
            // The step takes no parameters, hence the null argument array.
            typeof(StokFotografGuncellemeServisi).GetMethod("StokFotograflariniGuncelle_Yeni", alan).Invoke(guncelleme, null);
            Assert.Empty(hatalar);
            return indirilecek;
        }

        [Fact]
        public void Giris_goes_up_to_the_licence_check_which_refuses()
        {
            ServisCalistir();
            VendorCalistir();
            using (var host = MenuTests.GirisSayfasi(Firma, DbAdi, "127.0.0.1:" + Port))
            {
                host.Type("e_kullanici_adi", "plasiyer");
                host.Type("e_sifre", "1234");
                host.Tap("b_kullanici_girisi");

                // The 90-second limit is the longest wait here, because the login runs its earlier
                // steps against the service before it reaches the licence check.
                var dialog = host.WaitForDialog(90);
                Assert.Equal(AppResource.guncelleme_lisans_hatasi, dialog.Message);
                // The steps before the licence ran: the service's database names were read.
                Assert.Contains(DbAdi, AppBase._MikroDBName);
                Assert.IsType<Giris>(host.Page);
            }
        }

        [Fact]
        public void On_a_new_phone_a_wrong_password_is_refused_and_the_right_one_opens_AnaSayfa_with_the_users_name()
        {
            ServisCalistir();
            using (var host = MenuTests.GirisSayfasi(Firma, DbAdi, "127.0.0.1:" + Port))
            {
                GirisDene(host, "plasiyer", "yanlis");
                Assert.Equal(AppResource.giris_kullanici_adi_veya_sifre_hatali, host.WaitForDialog(60).Message);
                // The dialog is answered first so the page is free for the second attempt.
                host.Answer(AppResource.genel_tamam);

                // No settings are on the phone yet: the defaults let the user in.
                GirisDene(host, "plasiyer", "1234");
                host.WaitForPage<AnaSayfa>(60);
                Assert.Equal("plasiyer", host.Text("l_kullanicibilgisi"));
            }
        }

        [Fact]
        public void A_user_whose_stored_settings_turn_V3Kullanabilir_off_is_refused()
        {
            ServisCalistir();
            // The stored settings switch V3Kullanabilir off. With them in place, the right
            // password still ends on the refusal message and the login page.
            using (var host = MenuTests.OturumAc(Firma, DbAdi, "127.0.0.1:" + Port, "plasiyer", "1234", ("V3Kullanabilir", "0")))
            {
                GirisDene(host, "plasiyer", "1234");
                Assert.Equal("Bu versiyon kullanılamaz!", host.WaitForDialog(60).Message);
                Assert.IsType<Giris>(host.Page);
            }
        }

        /// <summary>
        /// Giris's login behind the licence check (KullaniciGirisiMain), with the page's fields as KullaniciGirisi sets
        /// them for this company's service, on a thread of its own as KullaniciGirisi runs.
        /// </summary>
        static void GirisDene(AppHost host, string kullanici, string sifre)
        {
            // Sets the page's private fields and the AppBase values the way KullaniciGirisi does
            // before it calls KullaniciGirisiMain.
            var giris = (Giris)host.Page;
            var alan = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(Giris).GetField("kullaniciadi", alan).SetValue(giris, kullanici);
            typeof(Giris).GetField("sifre", alan).SetValue(giris, sifre);
            typeof(Giris).GetField("KullanilacakServisIP", alan).SetValue(giris, "127.0.0.1:" + Port);
            AppBase._FirmaID = Firma;
            AppBase._MikroDBName = DbAdi;
            AppBase._KullaniciAdi = kullanici;
            // The login runs on a pool thread, so this method returns at once. Callers then wait
            // with WaitForDialog or WaitForPage while the login works.
            System.Threading.Tasks.Task.Run(giris.KullaniciGirisiMain);
        }

        /// <summary>The vendor's licence server stand-in (stubs/VendorServer) on 127.0.0.1:443, as FirstScreensTests starts it.</summary>
        void VendorCalistir()
        {
            // When something already listens on 443, it is used as it is and vendor stays null, so
            // Dispose does not kill a process this test did not start.
            if (Dinliyor(443)) return;
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Fenvelia.sln"))) root = Path.GetDirectoryName(root);
            string project = Path.Combine(root, "stubs", "VendorServer");
            // This runs the already built VendorServer.dll through dotnet. It has to be built
            // before the test runs.
            var psi = new ProcessStartInfo("dotnet", "\"" + Path.Combine(project, "bin", "Debug", "net10.0", "VendorServer.dll") + "\"")
            { WorkingDirectory = project, UseShellExecute = false, RedirectStandardOutput = true };
            vendor = Process.Start(psi);
            // Standard output is redirected, so it is read asynchronously with an empty handler.
            // That keeps the pipe drained, and the server never blocks on a full output buffer.
            vendor.OutputDataReceived += (s, e) => { };
            vendor.BeginOutputReadLine();
            var watch = Stopwatch.StartNew();
            while (!Dinliyor(443) && watch.Elapsed < TimeSpan.FromSeconds(60)) System.Threading.Thread.Sleep(250);
            Assert.True(Dinliyor(443), "the vendor server stand-in did not start");
        }

        /// <summary>The company row FirmaEkleme stores and the state Giris writes after a login that the licence let pass.</summary>
        AppHost GirisSonrasi()
        {
            ServisCalistir();
            // Setting SenkronizasyondaLokasyonKaydet to "0" turns that user setting off for the
            // sync these tests run.
            return MenuTests.OturumAc(Firma, DbAdi, "127.0.0.1:" + Port, "plasiyer", "1234", ("SenkronizasyondaLokasyonKaydet", "0"));
        }

        void ServisCalistir()
        {
            servis = ServisBaslat(Port);
        }

        /// <summary>The company service stand-in on 127.0.0.1:port with a new data folder built from its seed.</summary>
        internal static Process ServisBaslat(int Port)
        {
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Fenvelia.sln"))) root = Path.GetDirectoryName(root);
            string project = Path.Combine(root, "stubs", "CompanyService");
            string dll = Path.Combine(project, "bin", "Debug", "net10.0", "CompanyService.dll");
            // A new temp folder with a Guid name on every start means each process begins from its
            // seed. Anything an earlier test wrote never carries over.
            string veri = Path.Combine(Path.GetTempPath(), "fenvelia-servis-" + Guid.NewGuid().ToString("N"));
            var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls http://127.0.0.1:" + Port + " --DataFolder \"" + veri + "\"")
            { WorkingDirectory = project, UseShellExecute = false, RedirectStandardOutput = true };
            var servis = Process.Start(psi);
            servis.OutputDataReceived += (s, e) => { };
            servis.BeginOutputReadLine();
            var watch = Stopwatch.StartNew();
            while (!Dinliyor(Port) && watch.Elapsed < TimeSpan.FromSeconds(60)) System.Threading.Thread.Sleep(250);
            Assert.True(Dinliyor(Port), "the company service stand-in did not start");
            return servis;
        }

        static bool Dinliyor(int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    // A successful connect means something is listening. The using closes the
                    // probe connection right away.
                    client.Connect("127.0.0.1", port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            // Closes every Android dialog still listed as showing, so a dialog a test left open
            // does not carry into the next test.
            foreach (var dialog in Android.App.AlertDialog.Showing) dialog.Dismiss();
            foreach (var process in new[] { servis, vendor })
            {
                if (process == null) continue;
                // Kill(true) ends the whole process tree. A process that has already exited throws
                // InvalidOperationException, which is ignored, and the process is still disposed.
                try { process.Kill(true); process.WaitForExit(10000); } catch (InvalidOperationException) { }
                process.Dispose();
            }
        }
    }
}
