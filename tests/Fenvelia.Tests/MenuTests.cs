using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.FenveliaFirmaBilgileri;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.ParametreTanimlari;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Gorunumler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The main page and its menu (AnaSayfa, MenuSecimi, the favourites), behind the licence check: the setup
    /// writes the company row and the logged-in state as FirmaEkleme and Giris write them, then opens AnaSayfa
    /// through Giris.AnaSayfaAc.
    /// </summary>
    public class MenuTests
    {
        const string Firma = "4711";
        const string DbAdi = "MikroDB_V16_DEMO";
        const string Kullanici = "SRV";

        [Fact]
        public void The_menu_shows_the_entries_the_parameters_turn_on()
        {
            using (var host = AnaSayfaAc(("Goster_AnaMenu_Cari", "0"), ("Goster_AnaMenu_Hareket_Gormeyen_Cariler", "0"),
                ("Goster_AnaMenu_Satis_Faturasi", "0")))
            {
                // No customer entry is on, so the customer group is not shown at all.
                Assert.Equal(new[] { "Stok", AppResource.anamenu_temsilci, "Evrak Girişi", AppResource.genel_rapor, "Diğer İşlemler" },
                    Basliklar(AnaMenu(host)));

                Dokun(host, AnaMenu(host), "Evrak Girişi");

                var evraklar = Basliklar(AltMenu(host));
                Assert.Contains(AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.AlinanSiparis, false, false, false), evraklar);
                Assert.DoesNotContain(AppBase.GetEvrakIsmi(enum_GenelEvrakTipleri.SatisFaturasi, false, false, false), evraklar);
            }
        }

        [Fact]
        public void A_tap_on_a_menu_entry_opens_its_screen()
        {
            using (var host = AnaSayfaAc())
            {
                Dokun(host, AnaMenu(host), "Diğer İşlemler");
                Dokun(host, AltMenu(host), AppResource.anamenu_kayit_hikayesi);

                host.WaitForPage<KayitHikayesi>();
            }
        }

        [Fact]
        public void A_favourite_stays_on_the_main_menu_when_AnaSayfa_opens_again()
        {
            using (var host = AnaSayfaAc())
            {
                Dokun(host, AnaMenu(host), "Stok");
                Dokun(host, AltMenu(host), AppResource.anamenu_stok_detayi, "i_favori");
                host.WaitForDialog();
                host.Answer(AppResource.genel_evet);

                Assert.Equal(AppResource.anamenu_stok_detayi, Basliklar(AnaMenu(host)).First());

                // The person leaves the main page and opens it again from the login page.
                host.Back();
                host.WaitForDialog();
                host.Answer(AppResource.genel_evet);
                var giris = host.WaitForPage<Giris>();
                Device.BeginInvokeOnMainThread(giris.AnaSayfaAc);
                host.WaitForPage<AnaSayfa>();

                Assert.Equal(AppResource.anamenu_stok_detayi, Basliklar(AnaMenu(host)).First());
            }
        }

        [Fact]
        public void AnaSayfa_shows_todays_open_visit()
        {
            using (var host = CariPageTests.OturumAc())
            {
                // Today's visit file as ZiyareteBasla writes it when the visit starts.
                using (var dosya = new FileStream(KayitZiyaretTests.ZiyaretDosyasi(), FileMode.Create))
                    Ziyaret.WriteToStream(new Ziyaret { zyrt_Cari_Kodu = "120.01", zyrt_Cari_Adres_No = 1 }, dosya, Ziyaret.enum_YazmaTipi.lokal_kayit);

                AnaSayfaAc(host);

                Assert.Equal(AppResource.anamenu_aktif_ziyaret + " : Zeta Gida", host.Text("l_ziyaretbilgisi"));
            }
        }

        /// <summary>
        /// A new phone with one company (the row FirmaEkleme stores once the vendor's server has accepted it); on
        /// the login page the state Giris writes after a successful login (company, database, user, the user's
        /// parameters from the company database), then Giris opens AnaSayfa.
        /// </summary>
        internal static AppHost AnaSayfaAc(params (string Ad, string Deger)[] parametreler) =>
            AnaSayfaAc(Firma, DbAdi, "127.0.0.1:5081", Kullanici, "1", parametreler);

        /// <summary>The same for a company whose service stands at servis, and a user of it.</summary>
        internal static AppHost AnaSayfaAc(string firma, string dbAdi, string servis, string kullanici, string sifre, params (string Ad, string Deger)[] parametreler)
        {
            var host = OturumAc(firma, dbAdi, servis, kullanici, sifre, parametreler);
            AnaSayfaAc(host);
            return host;
        }

        /// <summary>A new phone with that company, started again on the login page.</summary>
        internal static AppHost GirisSayfasi(string firma, string dbAdi, string servis)
        {
            var host = AppHost.Start();
            host.WaitFor(() => host.Page is FirmaEkleme || host.Page is Giris, "the first page");
            using (var sqlite = new SqliteHelper())
            {
                sqlite.Open(AppBase.GetFirmalarDbPath(), false);
                FenveliaFirmaBilgileriSqlite.FirmaEkle(sqlite.GetConnection(), firma, servis, servis, dbAdi);
            }
            host.Restart();
            host.WaitForPage<Giris>();
            return host;
        }

        /// <summary>On the login page, the state Giris writes after a successful login; the login page stays open.</summary>
        internal static AppHost OturumAc(string firma, string dbAdi, string servis, string kullanici, string sifre, params (string Ad, string Deger)[] parametreler)
        {
            var host = GirisSayfasi(firma, dbAdi, servis);

            AppBase._FirmaID = firma;
            AppBase._MikroDBName = dbAdi;
            AppBase.MikroVersiyonu = 16;
            if (!AppBase.FenveliaPlatformTools.Exists(AppBase.GetMikroDBNameWithPath()))
                AppBase.FenveliaPlatformTools.CreateDb(AppBase.GetMikroDBNameWithPath());
            AppBase.InitDbConnectionSync();
            // The user's settings as the update stores them in the company database.
            FenveliaFirmaBilgileriSqlite.CreateFenveliaParametrelerTable(AppBase.GetDbConnectionSync());
            foreach (var (ad, deger) in parametreler)
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = "INSERT INTO _FENVELIA_PARAMETRELER (ID,ParametreProgram,ParametreUser,ParametreAnaGrubu,ParametreAltGrubu,ParametreAdi,ParametreDegeri) " +
                        "VALUES (@id,'akilli',@kullanici,'','',@ad,@deger)";
                    command.Parameters.AddWithValue("@id", System.Guid.NewGuid());
                    command.Parameters.AddWithValue("@kullanici", kullanici);
                    command.Parameters.AddWithValue("@ad", ad);
                    command.Parameters.AddWithValue("@deger", deger);
                    command.ExecuteNonQuery();
                }
            AppBase._KullaniciAdi = kullanici;
            AppBase._Sifre = sifre;
            AppBase.KullaniciParametreleri = ParametrelerDefault.MobilKullanici(AppBase._KullaniciAdi);
            ParametreSqlite.ParametreOku(AppBase.KullaniciParametreleri, "akilli", AppBase._KullaniciAdi, "", "");
            // The tax and currency definitions, as Giris reads them after the login.
            AppBase._vergitanimlari = Enumerable.Range(0, 21).Select(i => new Fenvelia.Mikro.Vergiler.VergiTanimi
            {
                KisaAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi" + i + "KisaAdi")._GetString,
                UzunAdi = AppBase.KullaniciParametreleri._GetParametre("Vergi" + i + "UzunAdi")._GetString,
                Yuzde = AppBase.KullaniciParametreleri._GetParametre("Vergi" + i + "Yuzde")._GetDouble
            }).ToList();
            AppBase._doviz_cinsi_tanimlari = Fenvelia.Mikro.Dovizler.DovizCinsiTanimlariSqlite.GetDovizCinsiTanimlari();
            return host;
        }

        /// <summary>Giris opens AnaSayfa, as after a successful login.</summary>
        internal static void AnaSayfaAc(AppHost host)
        {
            Device.BeginInvokeOnMainThread(((Giris)host.Page).AnaSayfaAc);
            host.WaitForPage<AnaSayfa>();
        }

        internal static List<AnaMenuGorunum> AnaMenu(AppHost host) => Karolar(host.Page.FindByName<Grid>("grid_anamenu"));

        /// <summary>The tiles of the menu pop-up open on the page (the innermost one).</summary>
        internal static List<AnaMenuGorunum> AltMenu(AppHost host)
        {
            var acik = new List<MenuSecimi>();
            void Ara(Element e)
            {
                if (e is MenuSecimi m) acik.Add(m);
                foreach (var c in ((IElementController)e).LogicalChildren) Ara(c);
            }
            Ara(host.Page);
            Assert.NotEmpty(acik);
            return Karolar(acik.Last());
        }

        static List<AnaMenuGorunum> Karolar(Element kok)
        {
            var karolar = new List<AnaMenuGorunum>();
            void Ara(Element e)
            {
                if (e is AnaMenuGorunum k) { karolar.Add(k); return; }
                foreach (var c in ((IElementController)e).LogicalChildren) Ara(c);
            }
            Ara(kok);
            return karolar;
        }

        static List<string> Basliklar(List<AnaMenuGorunum> karolar) => karolar.Select(k => k.BaslikText).ToList();

        /// <summary>The person taps a tile (or its favourite star).</summary>
        internal static void Dokun(AppHost host, List<AnaMenuGorunum> karolar, string baslik, string parca = "s_butun")
        {
            var karo = karolar.First(k => k.BaslikText == baslik);
            var view = karo.FindByName<View>(parca);
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                tap.SendTapped(view);
            host.Phone.RunUntilIdle();
        }
    }
}
