/*
 * Tests the stock screens on a logged-in phone. OturumAc builds it through MenuTests.OturumAc,
 * creates every company table by reflection over TabloHelperV16, and seeds three stocks in two
 * main groups. It also seeds price list 1, a barcode for S2 and two warehouse movements of S1.
 * Tests open StokSecimi, StokDetayi or StokFiyatGorKamera inside Device.BeginInvokeOnMainThread,
 * then poll with host.WaitFor, because that work runs after the call returns. The pop-up helpers
 * tap rows and marks of GenelListSecimi through its private fields. OturumAc and Calistir are
 * internal so other test classes reuse this company.
 */
using System;
using System.Linq;
using System.Reflection;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The stock screens, behind the licence check: the setup writes the company row and the
    /// logged-in state as FirmaEkleme and Giris write them, creates the company's tables with the code's own
    /// schemas (TabloHelperV16) and fills them as the update does. The test opens them the way
    /// AnaSayfa.FavoriDetay does.
    /// </summary>
    public class StokPageTests
    {
        /// <summary>
        /// These are the company code, database name and user that OturumAc hands to
        /// MenuTests.OturumAc for every test here.
        /// </summary>
        const string Firma = "4712";
        const string DbAdi = "MikroDB_V16_STOK";
        const string Kullanici = "SRV";

        [Fact]
        public void The_stock_list_shows_the_stocks_with_their_prices_and_an_unknown_search_shows_none()
        {
            using (var host = OturumAc())
            {
                StokSecimiAc(host);
                // Three rows match the three STOKLAR rows seeded in OturumAc. The list is polled
                // because it fills after StokSecimi.Show.
                host.WaitFor(() => host.Rows("lv_liste").Count == 3, "three stocks");
                var satirlar = host.Rows("lv_liste");
                var cay = satirlar.Single(s => s.Contains("Cay 1 kg"));
                // S1's row must carry 100, its sfiyat_fiyati in price list 1.
                Assert.True(cay.Contains("100"), cay);

                // "yokboyle" matches no stock, so the list must empty. "seker" must then find only
                // S2, whose name and short name start with "Seker".
                host.Type("e_arama", "yokboyle");
                host.WaitFor(() => host.Rows("lv_liste").Count == 0, "no stock for an unknown search");

                host.Type("e_arama", "seker");
                host.WaitFor(() => host.Rows("lv_liste").Count == 1, "one stock for its name");
            }
        }

        [Fact]
        public void A_group_filter_narrows_the_stock_list_to_that_group()
        {
            using (var host = OturumAc())
            {
                StokSecimiAc(host);
                host.WaitFor(() => host.Rows("lv_liste").Count == 3, "three stocks");

                // Filter, "by main and sub group", tick "Icecekler", confirm.
                host.Tap("i_filitrele");
                // The first pop-up lists filter kinds by code. The second lists the
                // STOK_ANA_GRUPLARI codes seeded in OturumAc.
                SecimListesindeDokun(host, "1");
                SecimListesindeDokun(host, "ICECEK");
                Onayla(host);

                // ICECEK holds S1 and S3, so two rows remain and S2 (GIDA) is gone.
                host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the two drinks");
                Assert.DoesNotContain(host.Rows("lv_liste"), s => s.Contains("Seker"));

                // Filter again, tick both "Icecekler" and "Gida" (the pop-up joins them as "ICECEK,GIDA"), confirm.
                host.Tap("i_filitrele");
                SecimListesindeDokun(host, "1");
                SecimListesindeDokun(host, "ICECEK");
                SecimListesindeDokun(host, "GIDA");
                Onayla(host);

                // With both groups ticked, all three stocks are back.
                host.WaitFor(() => host.Rows("lv_liste").Count == 3, "the stocks of both groups");
            }
        }

        /// <summary>By brand, then main group "Icecekler", whose sub-group pop-up is cancelled: the brand filter stays.</summary>
        [Fact]
        public void A_cancelled_sub_group_choice_keeps_the_filter_before_it()
        {
            using (var host = OturumAc())
            {
                // The test grants the brand and sub-group listing rights, gives S1 and S2 brand
                // M1, and gives ICECEK a sub-group SICAK. Picking ICECEK therefore opens a
                // sub-group pop-up.
                AppBase.KullaniciParametreleri._GetParametre("HakListelemeStokMarka").Deger = "1";
                AppBase.KullaniciParametreleri._GetParametre("HakListelemeStokAltGrup").Deger = "1";
                Calistir("UPDATE STOKLAR SET sto_marka_kodu='M1' WHERE sto_kod IN ('S1','S2')");
                Calistir("INSERT INTO STOK_MARKALARI (mrk_kod,mrk_ismi) VALUES ('M1','Marka 1')");
                Calistir("INSERT INTO STOK_ALT_GRUPLARI (sta_kod,sta_isim,sta_ana_grup_kod) VALUES ('SICAK','Sicak','ICECEK')");
                StokSecimiAc(host);
                host.WaitFor(() => host.Rows("lv_liste").Count == 3, "three stocks");

                host.Tap("i_filitrele");
                // Brand M1 leaves S1 and S2, the two rows awaited below.
                SecimListesindeDokun(host, "4");
                SecimListesindeDokun(host, "M1");
                Onayla(host);
                host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the brand's two stocks");

                host.Tap("i_filitrele");
                SecimListesindeDokun(host, "1");
                SecimListesindeDokun(host, "ICECEK");
                Onayla(host);
                // The second Onayla taps i_vazgec on the sub-group pop-up that ICECEK opened,
                // cancelling it.
                Onayla(host, "i_vazgec");

                // S2 lies outside ICECEK, so one row for "seker" shows the cancelled group choice
                // did not replace the brand filter.
                host.Type("e_arama", "seker");
                host.WaitFor(() => host.Rows("lv_liste").Count == 1, "the brand's stock of that name");
            }
        }

        /// <summary>"Icecekler" ticked, then the pop-up's search narrowed to "GIDA" and "Gida" ticked: both groups filter.</summary>
        [Fact]
        public void Groups_ticked_on_both_sides_of_a_search_in_the_filter_all_filter_the_stock_list()
        {
            using (var host = OturumAc())
            {
                StokSecimiAc(host);
                host.Tap("i_filitrele");
                SecimListesindeDokun(host, "1");
                SecimListesindeDokun(host, "ICECEK");
                // The search narrows the pop-up's own list between the two ticks. ICECEK, ticked
                // before the search, must still count when the choice is confirmed.
                host.Type("e_arama", "GIDA");
                SecimListesindeDokun(host, "GIDA");
                Onayla(host);

                host.WaitFor(() => host.Rows("lv_liste").Count == 3, "the stocks of both groups");
            }
        }

        /// <summary>A tap on the row with that code in the open selection pop-up (GenelListSecimi).</summary>
        static void SecimListesindeDokun(AppHost host, string kod)
        {
            // Waits until a GenelListSecimi is on screen, because the previous tap opens it
            // asynchronously.
            host.WaitFor(() => AcikSecim(host) != null, "the selection pop-up");
            Device.BeginInvokeOnMainThread(() =>
            {
                // lv_liste is private, so it is read by reflection. The index is that of the
                // GenelList item whose Kod equals kod; a code not in the list gives -1.
                // NotifyRowTapped raises the row tap a user would.
                var liste = (ListView)typeof(GenelListSecimi).GetField("lv_liste", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AcikSecim(host));
                var satirlar = liste.ItemsSource.Cast<Fenvelia.Mikro.Utility.GenelList>().ToList();
                liste.NotifyRowTapped(satirlar.FindIndex(g => g.Kod == kod), null);
            });
            // Lets the queued main-thread tap and whatever it starts run before the test goes on.
            host.Phone.RunUntilIdle();
        }

        /// <summary>A tap on the confirm mark (or another mark) of the open selection pop-up.</summary>
        static void Onayla(AppHost host, string isaret = "i_onayla")
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // The marks sit on the private v_navigasyon view. The mark is looked up by field
                // name, such as i_onayla or i_vazgec, and each TapGestureRecognizer on it is
                // fired.
                var nav = typeof(GenelListSecimi).GetField("v_navigasyon", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AcikSecim(host));
                var onay = (View)nav.GetType().GetField(isaret, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(nav);
                foreach (var g in onay.GestureRecognizers.OfType<TapGestureRecognizer>())
                    g.SendTapped(onay);
            });
            host.Phone.RunUntilIdle();
        }

        static GenelListSecimi AcikSecim(AppHost host)
        {
            // Returns the last GenelListSecimi in the phone's element list, the one the helpers
            // act on. It returns null when none is shown, which SecimListesindeDokun waits out.
            return host.Phone.Elements().Select(e => e.element).OfType<GenelListSecimi>().LastOrDefault();
        }

        [Fact]
        public void A_stock_detail_shows_its_warehouse_amounts_and_its_price()
        {
            using (var host = OturumAc())
            {
                StokDetayi sayfa = null;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // As AnaSayfa.FavoriDetay StokDetayiAc: no customer, the user's price list and warehouse.
                    sayfa = new StokDetayi("S1", "", 1, 1, 0, AppBase.StokDetayAktifTab, 0, 0);
                    await host.Page.Navigation.PushAsync(sayfa, false);
                });
                // The seeded movements put 20 of S1 in Merkez (warehouse 1) and 10 in Sube
                // (warehouse 2). There are three rows: a total first (30), then one per warehouse.
                host.WaitFor(() => sayfa != null && host.Rows("lv_depolar").Count == 3, "the total and two warehouses");
                var depolar = host.Rows("lv_depolar");
                Assert.True(depolar[0].Contains("30"), depolar[0]);
                Assert.True(depolar.Any(d => d.Contains("Merkez") && d.Contains("20")), string.Join(" | ", depolar));
                Assert.True(depolar.Any(d => d.Contains("Sube") && d.Contains("10")), string.Join(" | ", depolar));
                // The page must also show S1's name and its price-list-1 price.
                Assert.Contains("Cay 1 kg", host.Screen);
                Assert.Contains("100", host.Screen);
            }
        }

        [Fact]
        public void A_scanned_barcode_shows_that_stocks_price_and_an_unknown_one_is_not_found()
        {
            using (var host = OturumAc())
            {
                // As the menu's "stok_fiyat_gor_kamera" entry (AnaSayfa.MenuTiklama) opens it.
                Device.BeginInvokeOnMainThread(async () => await host.Page.Navigation.PushAsync(new StokFiyatGorKamera(), false));
                host.WaitForPage<StokFiyatGorKamera>();
                host.Phone.RunUntilIdle();

                // This is the BARKOD_TANIMLARI code of S2, so the screen should show "Seker 5 kg"
                // and its price of 250.
                host.Scan("8690000000011");
                host.WaitFor(() => host.Text("l_stok_ismi") == "Seker 5 kg", "the scanned stock");
                Assert.Contains("250", host.Text("l_fiyat"));

                // b_tara starts a new scan. "0000" has no barcode row, so the message names the
                // code and the price label is left empty.
                host.Tap("b_tara");
                host.Phone.RunUntilIdle();
                host.Scan("0000");
                host.WaitFor(() => host.Text("l_mesaj").Contains("0000"), "not found");
                Assert.Equal("", host.Text("l_fiyat"));
            }
        }

        /// <summary>
        /// The settings as AnaSayfa.FavoriDetay StokDetayiAc builds them from the user's parameters.
        /// </summary>
        static void StokSecimiAc(AppHost host)
        {
            // secim is set only at the end of the main-thread lambda, after Show, so the WaitFor
            // below returns once the pop-up is up.
            StokSecimi secim = null;
            Device.BeginInvokeOnMainThread(async () =>
            {
                // StokSecimi is shown over a page's AbsoluteLayout, so an empty ContentPage
                // holding one is pushed first.
                var anayapi = new AbsoluteLayout();
                var sayfa = new ContentPage { Content = anayapi };
                await host.Page.Navigation.PushAsync(sayfa, false);
                // These AppBase listing settings are static and shared by all tests. Resetting
                // them starts each list with no option or group filter.
                AppBase.StokListelemeSecenek = enum_StokListelemeSecenekleri.Tumu;
                AppBase.StokListelemeAktifGrup = "";
                AppBase.StokListelemeAktifAltGrup = "";
                var ayarlar = new StokSecimiSettings();
                ayarlar.GenislikYuzdesi = 95;
                ayarlar.YukseklikYuzdesi = 95;
                ayarlar.SatisFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
                ayarlar.ListelemeStokKoduGoster = true;
                ayarlar.ListelemeStokIsmiGoster = true;
                ayarlar.StokListelemeDepoMiktarGoster = true;
                ayarlar.depono = 1;
                // Price list 1 is the list the seeded prices use, so each row shows 100, 250 or
                // 80.
                ayarlar.fiyatlistesi = FiyatListesiSqlite.GetFiyatListesi(1);
                ayarlar.cari = new Cari();
                ayarlar.fiyattarih = DateTime.Now.AddYears(-10);
                ayarlar.evraksatisalis = enum_SatisAlis.Satis;
                ayarlar.toptan_perakende = enum_toptan_perakende.Perakende;
                var acilan = new StokSecimi(sayfa, anayapi, ayarlar);
                acilan.Show();
                secim = acilan;
            });
            host.WaitFor(() => secim != null, "the stock list");
        }

        /// <summary>
        /// A new phone with one company (the row FirmaEkleme stores once the vendor's server has accepted it);
        /// the state Giris writes after a successful login; the company's stocks, prices and warehouses.
        /// </summary>
        internal static AppHost OturumAc()
        {
            // The user's settings as the update stores them: sale prices come from price list 1, and the user may
            // list stocks by group.
            var host = MenuTests.OturumAc(Firma, DbAdi, "127.0.0.1:5081", Kullanici, "1",
                ("SatisFiyatKaynaklari", ((int)enum_Fiyat_Kaynagi.FiyatListesi).ToString()), ("DefaultFiyatListeNo", "1"), ("HakListelemeStokAnaGrup", "1"));
            // Each public static parameterless Get_MikroV16_Tablo_ method returns a TabloV16 whose
            // TabloOlustur creates its table on this connection.
            // Get_MikroV16_Tablo__FENVELIA_PARAMETRELER is excluded.
            var db = AppBase.GetDbConnectionSync();
            // Every company table, with the code's own schemas, as the update creates them.
            foreach (MethodInfo m in typeof(TabloHelperV16).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.Name.StartsWith("Get_MikroV16_Tablo_") && m.GetParameters().Length == 0 && m.Name != "Get_MikroV16_Tablo__FENVELIA_PARAMETRELER"))
                ((TabloV16)m.Invoke(null, null)).TabloOlustur(db);

            // S1 and S3 go in ICECEK and S2 in GIDA, the split the group filter tests count on.
            Calistir("INSERT INTO STOKLAR (sto_kod,sto_isim,sto_kisa_ismi,sto_birim1_ad,sto_birim1_katsayi,sto_anagrup_kod) VALUES " +
                "('S1','Cay 1 kg','Cay','Adet',1,'ICECEK'),('S2','Seker 5 kg','Seker','Adet',1,'GIDA'),('S3','Kahve 250 g','Kahve','Adet',1,'ICECEK')");
            Calistir("INSERT INTO STOK_ANA_GRUPLARI (san_kod,san_isim) VALUES ('ICECEK','Icecekler'),('GIDA','Gida')");
            Calistir("INSERT INTO STOK_SATIS_FIYAT_LISTE_TANIMLARI (sfl_sirano,sfl_aciklama,sfl_kdvdahil) VALUES (1,'Liste 1',0)");
            // The rows give list 1, warehouse 0, payment plan 0 and unit 1 prices of S1 100, S2
            // 250 and S3 80, in currency 0.
            Calistir("INSERT INTO STOK_SATIS_FIYAT_LISTELERI (sfiyat_stokkod,sfiyat_listesirano,sfiyat_deposirano,sfiyat_odemeplan,sfiyat_birim_pntr,sfiyat_fiyati,sfiyat_doviz) VALUES " +
                "('S1',1,0,0,1,100,0),('S2',1,0,0,1,250,0),('S3',1,0,0,1,80,0)");
            Calistir("INSERT INTO BARKOD_TANIMLARI (bar_kodu,bar_stokkodu,bar_birimpntr) VALUES ('8690000000011','S2',1)");
            // Currency 0 is the sfiyat_doviz of every seeded price row.
            Calistir("INSERT INTO KUR_ISIMLERI (Kur_No,Kur_sembol,Kur_adi) VALUES (0,'TL','Turk Lirasi')");
            Calistir("INSERT INTO DEPOLAR (dep_no,dep_adi,dep_firmano) VALUES (1,'Merkez',0),(2,'Sube',0)");
            // There are two entries of S1 (sth_tip 0), 20 into warehouse 1 and 10 into warehouse
            // 2. randomblob(16) gives each row its own 16-byte Guid for other rows to point at.
            Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid,sth_stok_kod,sth_tip,sth_giris_depo_no,sth_cikis_depo_no,sth_miktar,sth_normal_iade) VALUES " +
                "(randomblob(16),'S1',0,1,1,20,0),(randomblob(16),'S1',0,2,2,10,0)");

            // The currencies now that KUR_ISIMLERI holds them, as Giris reads them after the login.
            AppBase._doviz_cinsi_tanimlari = Fenvelia.Mikro.Dovizler.DovizCinsiTanimlariSqlite.GetDovizCinsiTanimlari();
            // The caller owns the host and disposes it; every test here wraps it in using.
            return host;
        }

        internal static void Calistir(string sql)
        {
            // Each call runs one statement on the company connection with no parameters, so
            // callers write literal values into the SQL.
            using (var command = AppBase.GetDbConnectionSync().CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }
    }
}
