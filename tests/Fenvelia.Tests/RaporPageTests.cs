/*
 * Logs a phone in behind the licence check, seeds report tables in the company database, builds
 * each report and pushes its page, then reads the list rows and totals the person would see.
 * Oturum logs in with the fixed company and writes the currencies itself; Guncellenmis logs into a
 * service the test starts on RaporServisPortu and lets LoginUpdateTests.Guncelle bring the tables.
 * Both open AnaSayfa, and the test then seeds inside its using block, so every insert lands in
 * that session's database. Reports are built either by their Olustur task and pushed with Ac, or
 * through the menu with MenudenOlustur. RaporTarihCinsiTests checks the date presets without any
 * page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.Rapor.StokSatis;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Xamarin.Forms;
using Xunit;
using static Fenvelia.Tests.StokPageTests;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The report pages behind the licence check: the setup writes the company row and the logged-in state as
    /// FirmaEkleme and Giris write them and the company's movements into the company database (tables by the
    /// code's own schemas); then a report is built and its page opened as AnaSayfa's report flows do.
    /// </summary>
    public class RaporPageTests
    {
        /// <summary>
        /// Internal so other test classes that import this one statically share the same company,
        /// database name and user.
        /// </summary>
        internal const string Firma = "4711";
        internal const string DbAdi = "MikroDB_V16_DEMO";
        internal const string Kullanici = "SRV";

        /// <summary>
        /// The caller owns the returned host and disposes it, as each test does with using.
        /// </summary>
        internal static AppHost Oturum(params (string Ad, string Deger)[] parametreler)
        {
            var host = MenuTests.OturumAc(Firma, DbAdi, "127.0.0.1:5081", Kullanici, "1", parametreler);
            // A static field, so it is set on every login; a value left by an earlier test in the
            // same process would otherwise carry over.
            AppBase._ana_doviz_cinsi = 0;
            // The currencies, as Giris reads them from the company data before it opens AnaSayfa.
            Tablolar(TabloHelperV16.Get_MikroV16_Tablo_KUR_ISIMLERI());
            // Currency 0 is TL and 1 is USD, which is why a cash box or bank with currency number
            // 1 shows its balance in USD.
            Calistir("INSERT INTO KUR_ISIMLERI (Kur_No,Kur_sembol,Kur_adi) VALUES (0,'TL','Türk Lirası'),(1,'USD','Amerikan Doları')");
            // Read from the local database, so it has to follow the insert above to hold both
            // currencies.
            AppBase._doviz_cinsi_tanimlari = Fenvelia.Mikro.Dovizler.DovizCinsiTanimlariSqlite.GetDovizCinsiTanimlari();
            // AnaSayfa opens last, once the currency definitions it may use are loaded.
            MenuTests.AnaSayfaAc(host);
            return host;
        }

        /// <summary>
        /// A new phone logged in behind the licence check to the company service stand-in on port (LoginUpdateTests'
        /// company and seed user; the caller starts and stops the service), the user's settings given on the phone, its
        /// tables and settings brought by the update's steps, the currencies read as Giris reads them, AnaSayfa open.
        /// </summary>
        internal static AppHost Guncellenmis(int port, params (string Ad, string Deger)[] parametreler)
        {
            // A different company, database and user from Oturum's constants, matching what the
            // started service knows.
            var host = MenuTests.OturumAc("1234567890", "MikroDB_V16_DENIZ", "127.0.0.1:" + port, "plasiyer", "1234", parametreler);
            // Here KUR_ISIMLERI comes from the update rather than an insert, so the currency
            // definitions are read only after it.
            LoginUpdateTests.Guncelle(true, true);
            AppBase._doviz_cinsi_tanimlari = Fenvelia.Mikro.Dovizler.DovizCinsiTanimlariSqlite.GetDovizCinsiTanimlari();
            MenuTests.AnaSayfaAc(host);
            return host;
        }

        /// <summary>
        /// Creates the tables in the order given on the session's connection; with no arguments
        /// nothing happens.
        /// </summary>
        internal static void Tablolar(params TabloV16[] tablolar)
        {
            foreach (var tablo in tablolar) tablo.TabloOlustur(AppBase.GetDbConnectionSync());
        }

        /// <summary>Pushes a report page on the main page's navigation, as AnaSayfa does when the report is built.</summary>
        internal static T Ac<T>(AppHost host, Func<T> sayfa) where T : Page
        {
            // The page is taken now, so the push goes onto the page that is on top when Ac is
            // called, not whatever is on top when the main thread runs.
            var ana = host.Page;
            // The factory runs inside the main-thread callback, so the report page is also
            // constructed on the UI thread; the push is not animated and its task is not awaited
            // here.
            Device.BeginInvokeOnMainThread(() => ana.Navigation.PushAsync(sayfa(), false));
            // Blocks until a page of type T is on top and returns it, which lets callers compare
            // it with a later drill-down page.
            return host.WaitForPage<T>();
        }

        /// <summary>The person taps a row of the list pop-up open on the page (the innermost one).</summary>
        internal static void PopupSatiri(AppHost host, string metin)
        {
            // Refilled on every poll, so a pop-up that closed between polls is not counted.
            var acik = new List<GenelListSecimi>();
            // Depth-first walk of the logical tree: a pop-up nested in another is visited after
            // its parent, so it comes later in the list.
            void Ara(Element e)
            {
                if (e is GenelListSecimi g) acik.Add(g);
                foreach (var c in ((IElementController)e).LogicalChildren) Ara(c);
            }
            // Waits until at least one list pop-up is in the tree, since pop-ups open
            // asynchronously after a tap.
            host.WaitFor(() => { acik.Clear(); Ara(host.Page); return acik.Count > 0; }, "a list pop-up");
            // The last one found is the innermost, the one the person would be looking at.
            var liste = acik.Last().FindByName<ListView>("lv_liste");
            // Matches the shown text exactly; with duplicates IndexOf takes the first, and an
            // absent text gives -1.
            int sira = ((IEnumerable<object>)liste.ItemsSource).Select(o => ((Fenvelia.Mikro.Utility.GenelList)o).Text).ToList().IndexOf(metin);
            // Fails with the missing text in the message instead of tapping row -1.
            Assert.True(sira >= 0, metin + " is not in the pop-up");
            // Raises the row tap as a finger would, so the pop-up's own selection handler runs.
            liste.NotifyRowTapped(sira, null);
            // Lets the work queued by the tap finish before the caller looks at the next page or
            // pop-up.
            host.Phone.RunUntilIdle();
        }

        // ---- stock sales ----

        static void SatisHareketleri()
        {
            // The summary table is only created here, left empty, so the stock sales report reads
            // the movements themselves.
            Tablolar(TabloHelperV16.Get_MikroV16_Tablo_STOK_HAREKETLERI(), TabloHelperV16.Get_MikroV16_Tablo_STOK_HAREKETLERI_OZET(),
                TabloHelperV16.Get_MikroV16_Tablo_STOKLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR());
            // Code A sorts before B, so with sorting by code Elma is always row 0 and Armut row 1.
            Calistir("INSERT INTO STOKLAR (sto_kod,sto_isim) VALUES ('A','Elma'),('B','Armut')");
            Calistir("INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1) VALUES ('C1','Bir'),('C2','İki')");
            // Every row is a sale (tip 1, not a return) out of warehouse 1 in TL at rate 1, all in
            // March 2024.
            string ekle = "INSERT INTO STOK_HAREKETLERI (sth_tarih,sth_tip,sth_normal_iade,sth_stok_kod,sth_cari_kodu,sth_cikis_depo_no,sth_giris_depo_no,sth_miktar,sth_tutar,sth_iskonto1,sth_vergi,sth_har_doviz_cinsi,sth_har_doviz_kuru) VALUES ";
            // Elma to C1: 10 for 1000 with a 100 discount, so net 900.
            Calistir(ekle + "('2024-03-05 00:00:00',1,0,'A','C1',1,0,10,1000,100,0,0,1)");
            // Elma to C2: 4 for 400, making Elma's net 900 + 400 = 1300.
            Calistir(ekle + "('2024-03-08 00:00:00',1,0,'A','C2',1,0,4,400,0,0,0,1)");
            // Armut to C2: 5 for 250, so C2's net is 400 + 250 = 650 and the whole month 1300 +
            // 250 = 1550.
            Calistir(ekle + "('2024-03-09 00:00:00',1,0,'B','C2',1,0,5,250,0,0,0,1)");
        }

        /// <summary>
        /// A custom period, one row per stock ordered by code, showing net amount and net sold
        /// quantity.
        /// </summary>
        static RaporStokSatisSecenekleri SatisSecenekleri(DateTime baslangic, DateTime bitis)
        {
            return new RaporStokSatisSecenekleri
            {
                tarih_cinsi = enum_tarih_cinsi.OzelTarih,
                baslangic_tarihi = baslangic,
                bitis_tarihi = bitis,
                gruplandirma_secenegi = enum_gruplandirma_secenekleri.Stok,
                siralama_secenegi = enum_siralama_secenekleri.Kod,
                tutar1_secenek = enum_tutar_secenekleri.NetTutar,
                miktar1_secenek = enum_miktar_secenekleri.NetSatisMiktari,
            };
        }

        /// <summary>
        /// Builds the report outside the page and pushes the page with its result, as AnaSayfa
        /// does.
        /// </summary>
        static RaporStokSatis StokSatisAc(AppHost host, RaporStokSatisSecenekleri secenekler)
        {
            RaporStokSatisSonuc sonuc = null; RaporStokSatisSonucHam ham = null; string cevap = null;
            var rapor = new RaporStokSatisOlusturTask();
            // The handler keeps the result, the raw result and the answer text for the page.
            rapor.OnRaporStokSatisOlusturTaskBitti += (o, s, h, sec, c) => { sonuc = s; ham = h; cevap = c; };
            rapor.Baslat(secenekler);
            // The answer is read right after Baslat, so this relies on the finished event having
            // fired by then; a null answer would throw at StartsWith.
            Assert.False(cevap.StartsWith("Hata"), cevap);
            return Ac(host, () => new RaporStokSatis(sonuc, ham, secenekler, ""));
        }

        /// <summary>
        /// One port shared by the three service tests; each starts its own service and kills it in
        /// finally, so they must not run at once.
        /// </summary>
        const int RaporServisPortu = 5103;

        /// <summary>
        /// The person opens a report from a group of AnaSayfa's menu, sets its options in the options pop-up, taps its
        /// build button and gets the report page (no error dialog).
        /// </summary>
        static void MenudenOlustur<T>(AppHost host, string grup, string rapor, Action secenekler = null) where T : Page
        {
            // Taps the group in the main menu, then the report in the submenu that opens.
            MenuTests.Dokun(host, MenuTests.AnaMenu(host), grup);
            MenuTests.Dokun(host, MenuTests.AltMenu(host), rapor);
            // Optional, for changing the options pop-up before the build.
            secenekler?.Invoke();
            host.Tap("b_rapor_olustur");
            // Stops waiting on either the page or a dialog, so an error dialog ends the wait early
            // instead of running out the longer limit of 30.
            host.WaitFor(() => host.Page is T || host.Dialogs.Count > 0, "the report page", 30);
            // A dialog here means the build failed, and the test fails on it.
            Assert.Empty(host.Dialogs);
            // Waits for the list to get its items, which happens even when the report is empty.
            host.WaitFor(() => host.Find<ListView>("lv_liste").ItemsSource != null, "the report");
        }

        /// <summary>The person goes back to AnaSayfa; the user's setting turns the table on and an update brings it.</summary>
        static void AcikGuncelle(AppHost host, string tablo)
        {
            // Leaves the report page so the update starts from AnaSayfa.
            host.Back();
            host.WaitForPage<Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.AnaSayfa>();
            // Changes the setting in memory only, just before the update that reads it.
            AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_" + tablo).Deger = "1";
            // The second argument differs from Guncellenmis's first update; this run brings the
            // newly switched-on table.
            LoginUpdateTests.Guncelle(true, false);
        }

        [Fact]
        public void Stock_sales_from_the_menu_show_the_companys_sales_with_the_stock_summary_off_and_on()
        {
            // The process is killed with its whole tree in finally, and the test waits up to 10
            // seconds for it to end, even when an assertion fails.
            var servis = LoginUpdateTests.ServisBaslat(RaporServisPortu);
            try
            {
                using (var host = Guncellenmis(RaporServisPortu, ("RaporIsimSatisAnalizi", "Satış Analizi"), ("RaporStokSatisSatirMiktar1Goster", "1"),
                    ("RaporStokSatisSatirTutar1Goster", "1"), ("RaporStokSatisToplamTutar1Goster", "1")))
                {
                    // The seed's sale: 5 of ST001 for 1250 TL on 1 June 2025, the period "all times" holds it.
                    void SatisAnalizi()
                    {
                        // Repeated after the summary is switched on, so the same figures must come
                        // out both ways.
                        MenudenOlustur<RaporStokSatis>(host, AppResource.genel_rapor, "Satış Analizi", () =>
                        {
                            // Opens the date type pop-up from its label and picks the second
                            // preset.
                            host.Tap("l_tarih_cinsi");
                            PopupSatiri(host, RaporHelper.GetTarihCinsleriList()[1]);
                        });
                        host.WaitFor(() => host.Rows("lv_liste").Count == 1, "the report rows");
                        // Quantities show three decimals and amounts two, with Turkish separators.
                        Assert.Contains("(ST001) | 5,000 ADET | 1.250,00", host.Rows("lv_liste")[0]);   // in the stock's own unit
                        // The footer total must equal the single row.
                        Assert.StartsWith("1.250,00", host.Text("l_tutar1"));
                    }

                    // The user's settings as the update brings them keep the stock summary off (made, empty); the sales
                    // come from the stock movements, which the update brings.
                    SatisAnalizi();

                    // With the summary on, each sale's cost is read from the company's summary rows.
                    AcikGuncelle(host, "STOK_HAREKETLERI_OZET");
                    // Same menu path and same 1250 total, now with cost read from the summary
                    // rows.
                    SatisAnalizi();
                }
            }
            finally { servis.Kill(true); servis.WaitForExit(10000); }
        }

        [Fact]
        public void A_stock_row_opens_its_sales_grouped_by_customer()
        {
            // The grouping setting allows a tapped row to open a drill-down; the other setting
            // shows the total line.
            using (var host = Oturum(("RaporStokSatisGruplandirabilir", "1"), ("RaporStokSatisToplamTutar1Goster", "1")))
            {
                SatisHareketleri();
                // The end at 23:59:59 keeps every sale on the last day of March inside the range.
                var ilk = StokSatisAc(host, SatisSecenekleri(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 23, 59, 59)));
                // Two stocks: Elma and Armut.
                host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the report rows");

                // Tapping the row opens the grouping pop-up for that stock.
                host.Row("lv_liste", 0);   // Elma
                PopupSatiri(host, Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(enum_gruplandirma_secenekleri.Cari));

                // Waits for a new report page, not the first one still on top.
                host.WaitFor(() => host.Page != ilk && host.Page is RaporStokSatis, "the drill-down page");
                host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the customers of Elma");
                // The path label holds the drilled stock's name after a separator.
                Assert.Equal(" / Elma", host.Text("l_path"));
                var satirlar = host.Rows("lv_liste");
                Assert.Contains("Bir", satirlar[0]);
                Assert.Contains("İki", satirlar[1]);
                // Only Elma's sales: 900 to Bir + 400 to İki = 1300.
                Assert.StartsWith("1.300,00", host.Text("l_tutar1"));   // Armut's 250 stays out
            }
        }

        [Fact]
        public void The_report_options_regroup_the_stock_sales_by_customer()
        {
            using (var host = Oturum(("RaporStokSatisToplamTutar1Goster", "1"), ("RaporStokSatisSatirTutar1Goster", "1")))
            {
                SatisHareketleri();
                var secenekler = SatisSecenekleri(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 23, 59, 59));
                // Without this the options pop-up would not offer a grouping change.
                secenekler.degistirebilir_gruplandirma_secenegi = true;
                StokSatisAc(host, secenekler);
                host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the report rows");

                // The settings icon opens a menu; Ayarlar opens the options pop-up on this page.
                host.Tap("i_ayarlar");
                PopupSatiri(host, AppResource.genel_ayarlar);
                host.Tap("l_gruplama");
                PopupSatiri(host, AppResource.enum_gruplandirma_secenekleri_Cari);
                // The label shows the choice before the rebuild.
                Assert.Equal(AppResource.enum_gruplandirma_secenekleri_Cari, host.Text("l_gruplama"));
                host.Tap("b_rapor_olustur");

                // The row count is already 2 before regrouping, so the wait also needs the first
                // row to be a customer.
                host.WaitFor(() => host.Rows("lv_liste").Count == 2 && host.Rows("lv_liste")[0].Contains("Bir"), "the rows per customer");
                Assert.Contains("İki", host.Rows("lv_liste")[1]);
                Assert.Contains("900,00", host.Rows("lv_liste")[0]);   // Bir: 1000 less 100 discount
                Assert.Contains("650,00", host.Rows("lv_liste")[1]);   // İki: 400 + 250
                // 900 + 650 = 1550, the same total as by stock.
                Assert.StartsWith("1.550,00", host.Text("l_tutar1"));
            }
        }

        [Fact]
        public void A_report_is_shared_as_a_file()
        {
            // No settings given, so the defaults of a fresh login apply.
            using (var host = Oturum())
            {
                SatisHareketleri();
                StokSatisAc(host, SatisSecenekleri(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 23, 59, 59)));
                host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the report rows");

                host.Tap("i_ayarlar");
                PopupSatiri(host, AppResource.genel_csv_paylas);

                // The report writes its CSV to the platform's download folder under this fixed
                // name.
                string dosya = Path.Combine(AppBase.FenveliaPlatformTools.GetDownloadPath(), "rapor_stok_satis.csv");
                // Writing happens after the tap returns, so the test waits for the file.
                host.WaitFor(() => File.Exists(dosya), "the shared file");
                string icerik = File.ReadAllText(dosya);
                Assert.Contains("Elma", icerik);
                Assert.Contains("Armut", icerik);
            }
        }

        // ---- stock inventory, orders, collections ----

        [Fact]
        public void Stock_inventory_from_the_menu_is_empty_until_the_stock_summary_comes_then_shows_the_companys_stock()
        {
            var servis = LoginUpdateTests.ServisBaslat(RaporServisPortu);
            try
            {
                using (var host = Guncellenmis(RaporServisPortu))
                {
                    // With the user's settings as the update brings them the stock summary stays off (made, empty).
                    MenudenOlustur<RaporStokEnvanter>(host, "Stok", "Stok Envanter Analizi");
                    // The summary table exists but is empty, so no rows and a total count of 0.
                    Assert.Empty(host.Rows("lv_liste"));
                    Assert.Equal(string.Format(AppResource.rapor_toplamlar_satir, "0"), host.Text("l_toplamlar"));

                    // Switch the summary on and update, then rebuild the same report.
                    AcikGuncelle(host, "STOK_HAREKETLERI_OZET");
                    MenudenOlustur<RaporStokEnvanter>(host, "Stok", "Stok Envanter Analizi");

                    // The seed's summary: entries less exits of each stock over both warehouses.
                    host.WaitFor(() => host.Rows("lv_liste").Count == 3, "the report rows");
                    var satirlar = host.Rows("lv_liste");
                    Assert.Contains("(ST001) | 101,000 ADET", satirlar[0]);   // 120 - 35 + 20 - 4
                    Assert.Contains("(ST002) | 220,000 ADET", satirlar[1]);
                    Assert.Contains("(ST003) | 58,000 ADET", satirlar[2]);    // 60 - 12 + 10
                    // The footer sums the three stocks: 101 + 220 + 58 = 379.
                    Assert.StartsWith("379,000", host.Text("l_miktar1"));
                }
            }
            finally { servis.Kill(true); servis.WaitForExit(10000); }
        }

        [Fact]
        public void Stock_orders_list_what_still_waits_for_delivery()
        {
            // The stock orders report is built directly, with no menu.
            using (var host = Oturum())
            {
                Tablolar(TabloHelperV16.Get_MikroV16_Tablo_SIPARISLER(), TabloHelperV16.Get_MikroV16_Tablo_STOKLAR());
                Calistir("INSERT INTO STOKLAR (sto_kod,sto_isim) VALUES ('A','Elma'),('B','Armut')");
                string ekle = "INSERT INTO SIPARISLER (sip_tarih,sip_tip,sip_stok_kod,sip_musteri_kod,sip_depono,sip_miktar,sip_teslim_miktar,sip_kapat_fl,sip_tutar,sip_iskonto_1,sip_vergi,sip_doviz_cinsi,sip_doviz_kuru) VALUES ";
                // Ordered 10, delivered 4: 10 - 4 = 6 still waiting.
                Calistir(ekle + "('2024-03-01 00:00:00',0,'A','C1',1,10,4,0,1000,100,0,0,1)");  // 6 waiting
                // Fully delivered, 3 of 3, so the waiting filter leaves it out.
                Calistir(ekle + "('2024-03-03 00:00:00',0,'B','C1',1,3,3,0,300,0,0,0,1)");      // delivered

                var secenekler = new Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSecenekleri
                {
                    tarih_cinsi = enum_tarih_cinsi.OzelTarih,
                    baslangic_tarihi = new DateTime(2024, 3, 1),
                    bitis_tarihi = new DateTime(2024, 3, 31),
                    teslim_durumu = enum_siparis_teslim_durumu_secenekleri.Bekleyen,
                    miktar1_secenek = enum_siparis_miktar_secenekleri.BekleyenMiktar,
                    tutar1_secenek = enum_siparis_tutar_secenekleri.Bekleyen_NetTutar,
                };
                Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSonuc sonuc = null; Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSonucHam ham = null;
                var rapor = new Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisOlusturTask();
                // The handler fails the test on any non-empty answer.
                rapor.OnRaporStokSiparisOlusturTaskBitti += (o, s, h, sec, c) => { Assert.Equal("", c); sonuc = s; ham = h; };
                rapor.Baslat(secenekler);
                // The result variables are captured and read when the page is built on the main
                // thread.
                Ac(host, () => new RaporStokSiparis(sonuc, ham, secenekler, ""));

                host.WaitFor(() => host.Rows("lv_liste").Count == 1, "the report rows");
                Assert.Contains("Elma", host.Rows("lv_liste")[0]);
                // One row counted in the totals line.
                Assert.Equal(string.Format(AppResource.rapor_toplamlar_satir, "1"), host.Text("l_toplamlar"));
            }
        }

        /// <summary>The stock orders of a stock whose name holds a slash, opened by customer and shared as a file.</summary>
        [Fact]
        public void A_stock_orders_drill_down_under_a_name_with_a_slash_is_shared_as_a_file()
        {
            using (var host = Oturum())
            {
                Tablolar(TabloHelperV16.Get_MikroV16_Tablo_SIPARISLER(), TabloHelperV16.Get_MikroV16_Tablo_STOKLAR());
                // The slash in the name matters only for the shared file's name below.
                Calistir("INSERT INTO STOKLAR (sto_kod,sto_isim) VALUES ('A','Elma 1/2 kg')");
                // Only the columns the report needs; the rest keep the table's defaults.
                Calistir("INSERT INTO SIPARISLER (sip_tarih,sip_tip,sip_stok_kod,sip_musteri_kod,sip_depono,sip_miktar,sip_teslim_miktar,sip_kapat_fl,sip_tutar,sip_vergi) VALUES ('2024-03-01 00:00:00',0,'A','C1',1,10,4,0,1000,0)");
                var secenekler = new Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisSecenekleri { tarih_cinsi = enum_tarih_cinsi.OzelTarih, baslangic_tarihi = new DateTime(2024, 3, 1), bitis_tarihi = new DateTime(2024, 3, 31) };
                var rapor = new Fenvelia.Mikro.Rapor.StokSiparis.RaporStokSiparisOlusturTask();
                // The page is pushed from inside the finished handler, so the test waits on rows
                // rather than on a returned page.
                rapor.OnRaporStokSiparisOlusturTaskBitti += (o, s, h, sec, c) => Ac(host, () => new RaporStokSiparis(s, h, secenekler, ""));
                rapor.Baslat(secenekler);
                host.WaitFor(() => host.Rows("lv_liste").Count == 1, "the report rows");

                host.Row("lv_liste", 0);
                PopupSatiri(host, Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(enum_gruplandirma_secenekleri.Cari));
                // On screen the path keeps the slash.
                host.WaitFor(() => host.Text("l_path") == " / Elma 1/2 kg", "the drill-down page");
                host.Tap("i_ayarlar");
                PopupSatiri(host, AppResource.genel_csv_paylas);

                // In the file name the slash becomes an underscore: "Elma 1/2 kg" gives "Elma 1_2
                // kg".
                string dosya = Path.Combine(AppBase.FenveliaPlatformTools.GetDownloadPath(), "rapor_stok_siparis_Elma 1_2 kg.csv");
                host.WaitFor(() => File.Exists(dosya), "the shared file");
            }
        }

        /// <summary>
        /// Seeds the collections data and opens the report grouped by customer, returning its page.
        /// </summary>
        static RaporYapilacakTahsilatlar TahsilatlarAc(AppHost host)
        {
            Tablolar(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR());
            Calistir("INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1) VALUES ('C1','Bir'),('C2','İki')");
            string ekle = "INSERT INTO CARI_HESAP_HAREKETLERI (cha_kod,cha_cari_cins,cha_tip,cha_meblag,cha_d_cins,cha_tarihi,cha_vade) VALUES ";
            // C1's balance: 100 + 200 - 150 = 150, above the minimum of 20; C2's is 80.
            Calistir(ekle + "('C1',0,0,100,0,'2024-01-01 00:00:00','2024-01-31 00:00:00')");
            Calistir(ekle + "('C1',0,0,200,0,'2024-02-01 00:00:00','2024-03-15 00:00:00')");
            Calistir(ekle + "('C1',0,1,150,0,'2024-02-10 00:00:00',NULL)");   // a payment of 150
            Calistir(ekle + "('C2',0,0,80,0,'2024-02-01 00:00:00',NULL)");    // no due date

            // The minimum balance keeps small balances out; the grouping may be changed later from
            // the options.
            var secenekler = new Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSecenekleri { MinimumBakiye = 20, degistirebilir_gruplandirma_secenegi = true };
            Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSonuc sonuc = null; Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarSonucHam ham = null;
            var rapor = new Fenvelia.Mikro.Rapor.YapilacakTahsilat.RaporYapilacakTahsilatlarOlusturTask();
            rapor.OnRaporYapilacakTahsilatlarOlusturTaskBitti += (o, s, h, sec, c) => { Assert.Equal("", c); sonuc = s; ham = h; };
            rapor.Baslat(secenekler);
            // The page gets the result and raw result left by the handler.
            var sayfa = Ac(host, () => new RaporYapilacakTahsilatlar(sonuc, ham, secenekler, ""));
            // One row per customer, C1 and C2.
            host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the report rows");
            return sayfa;
        }

        [Fact]
        public void The_collection_options_regroup_what_is_due_by_month()
        {
            using (var host = Oturum())
            {
                TahsilatlarAc(host);

                host.Tap("i_ayarlar");
                PopupSatiri(host, AppResource.genel_ayarlar);
                host.Tap("l_gruplama");
                // Picks the second grouping in the options list, grouping by month.
                PopupSatiri(host, RaporHelper.GetTahsilatGruplamaSecenekleriList()[1]);
                host.Tap("b_rapor_olustur");

                // C2's 80 falls due on 1 February, C1's 150 is left on the debit due on 15 March.
                host.WaitFor(() => host.Rows("lv_liste").Count == 2 && host.Rows("lv_liste")[0].Contains("2024"), "the rows per month");
                var satirlar = host.Rows("lv_liste");
                Assert.Contains("80,00", Assert.Single(satirlar, r => r.Contains("(2024.02)")));
                Assert.Contains("150,00", Assert.Single(satirlar, r => r.Contains("(2024.03)")));
                // 80 + 150 = 230, the same total as by customer.
                Assert.StartsWith("230,00", host.Text("l_tutar1"));
            }
        }

        [Fact]
        public void Collections_due_on_an_updated_phone_list_the_company_debits_once_their_movements_are_synchronised()
        {
            var servis = LoginUpdateTests.ServisBaslat(RaporServisPortu);
            try
            {
                using (var host = Guncellenmis(RaporServisPortu, ("RaporIsimYapilacakTahsilatlarAnalizi", "Yapılacak Tahsilatlar")))
                {
                    // By default the movements stay on the service: the update made their table empty. The options
                    // pop-up opens on all times.
                    MenudenOlustur<RaporYapilacakTahsilatlar>(host, AppResource.genel_rapor, "Yapılacak Tahsilatlar");
                    // The movements table is empty after the update, so nothing is due.
                    Assert.Empty(host.Rows("lv_liste"));

                    // Switching the movements on brings them with the next update.
                    AcikGuncelle(host, "CARI_HESAP_HAREKETLERI");
                    MenudenOlustur<RaporYapilacakTahsilatlar>(host, AppResource.genel_rapor, "Yapılacak Tahsilatlar");

                    // Güneş Market: 5000 due 2 June and 1250 due 1 July, less the 2000 paid; Yıldız Bakkaliyesi: 800 due 15 June.
                    host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the report rows");
                    var satirlar = host.Rows("lv_liste");
                    // 5000 + 1250 - 2000 = 4250 for that customer.
                    Assert.Contains("4.250,00", Assert.Single(satirlar, r => r.Contains("Güneş Market")));
                    Assert.Contains("15.06.2025", Assert.Single(satirlar, r => r.Contains("Yıldız Bakkaliyesi")));
                    // 4250 + 800 = 5050.
                    Assert.StartsWith("5.050,00", host.Text("l_tutar1"));
                }
            }
            finally { servis.Kill(true); servis.WaitForExit(10000); }
        }

        // ---- the representative's day ----

        [Fact]
        public void The_representatives_day_is_printed_on_the_dot_matrix_printer()
        {
            // Disposed after the host, since using blocks end in reverse order.
            using (var yazici = new Printer.DotMatrixPrinter(0))
            using (var host = Oturum(("CariPersonelKodu", "P1"), ("YazdirmaTemsilciGunlukRaporuBluetoothAygitIsmi", "Yazici")))
            {
                Tablolar(TabloHelperV16.Get_MikroV16_Tablo_CARI_PERSONEL_TANIMLARI(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(),
                    TabloHelperV16.Get_MikroV16_Tablo_SIPARISLER(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI());
                Calistir("INSERT INTO CARI_PERSONEL_TANIMLARI (cari_per_kod,cari_per_adi,cari_per_soyadi) VALUES ('P1','Ali','Kaya')");
                Calistir("INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_temsilci_kodu) VALUES ('C1','Bir','P1')");
                // Dated today at 10:00 so it falls on the representative's day; 500 with 90 tax.
                Calistir("INSERT INTO SIPARISLER (sip_tarih,sip_tip,sip_cins,sip_evrakno_seri,sip_evrakno_sira,sip_stok_kod,sip_musteri_kod,sip_miktar,sip_tutar,sip_iskonto_1,sip_iskonto_2,sip_iskonto_3,sip_iskonto_4,sip_iskonto_5,sip_iskonto_6,sip_vergi) " +
                    "VALUES ('" + DateTime.Today.ToString("yyyy-MM-dd") + " 10:00:00',0,0,'A',1,'S','C1',1,500,0,0,0,0,0,0,90)");
                // Pairs the name given in the printing setting with the printer's address, so
                // printing finds it by that name.
                Android.Bluetooth.BluetoothAdapter.Pair("Yazici", yazici.Address);

                Ac(host, () => new RaporTemsilciGunluk());
                host.WaitFor(() => host.Rows("lv_liste").Count == 1, "the representative's row");
                Assert.Contains("Ali", host.Rows("lv_liste")[0]);

                host.Tap("i_ayarlar");
                PopupSatiri(host, AppResource.genel_yazdir_nokta_vuruslu);

                // The printer's received bytes read as Latin-1 text, read again on each poll.
                string Cikti() => System.Text.Encoding.Latin1.GetString(yazici.Received);
                // The printout arrives after the tap returns, so the test waits for it.
                host.WaitFor(() => Cikti().Contains("Siparis"), "the printout");
                Assert.Contains("(P1) Ali Kaya", Cikti());
                // 500 + 90 = 590 on the order line, its count in brackets.
                Assert.Matches(@"Siparis \(1\) +590,00", Cikti());   // 500 and its 90 tax
            }
        }
    }
}

namespace Fenvelia.Tests
{
    /// <summary>The date presets of the collections options (GenelUtility.GetTarihCinsi).</summary>
    public class RaporTarihCinsiTests
    {
        [Fact]
        public void Last_week_runs_from_Monday_to_Sunday_and_coming_days_count_today()
        {
            // Taken once so all checks use the same day, even across midnight.
            DateTime bugun = DateTime.Today;
            // True asks for the start of the period and false for its end.
            DateTime pazartesi = Fenvelia.Mikro.Utility.GenelUtility.GetTarihCinsi(enum_tarih_cinsi.GecenHafta, true);
            DateTime pazar = Fenvelia.Mikro.Utility.GenelUtility.GetTarihCinsi(enum_tarih_cinsi.GecenHafta, false);
            Assert.Equal(DayOfWeek.Monday, pazartesi.DayOfWeek);
            Assert.Equal(DayOfWeek.Sunday, pazar.DayOfWeek);
            // Compared by date, since the end may carry a time of day.
            Assert.Equal(pazartesi.AddDays(6), pazar.Date);
            // Last week ends before today, and at most seven days before it.
            Assert.True(pazar < bugun && bugun <= pazar.AddDays(7), "last week ends before this week's Monday");

            // The coming 30 days start today.
            Assert.Equal(bugun, Fenvelia.Mikro.Utility.GenelUtility.GetTarihCinsi(enum_tarih_cinsi.Gelecek30Gun, true));
            // Today plus 29 days, so the 30 days count today.
            Assert.Equal(bugun.AddDays(29), Fenvelia.Mikro.Utility.GenelUtility.GetTarihCinsi(enum_tarih_cinsi.Gelecek30Gun, false).Date);
        }
    }
}
