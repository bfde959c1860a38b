/*
 * Drives the customer detail through the app's own screens and checks the seed customer's tabs and
 * the statement's sharing, printing and mailing. DetayAc must run in order: AnaSayfaAc logs in and
 * sets up the database, then the tables are created and filled with one customer's addresses,
 * contact, movements and order, and only then does the person open the customer list and tap the
 * row. Sekme moves between tabs, and each test then reads rows or dialogs from the AppHost. Tests
 * that need the company service start it on Port and store the process in servis, and Dispose
 * kills it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CarouselView.FormsPlugin.Abstractions;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Xamarin.Forms;
using Xunit;
using static Fenvelia.Tests.MenuTests;
using static Fenvelia.Tests.StokPageTests;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The customer's detail (CariDetayi and its tabs) opened as a person opens it: the main menu's customer entry,
    /// the customer list, a tap on the customer. Behind the licence check (MenuTests.AnaSayfaAc writes the company
    /// row and the logged-in state); on the phone the seed customer Güneş Market (stubs/CompanyService/seed) as the
    /// update brings it, and the company service stand-in running for the statement's file and mail.
    /// </summary>
    public class CariDetayTests : IDisposable
    {
        const int Port = 5093;
        /// <summary>
        /// Only the tests that start the service set this. xUnit builds a new instance for each
        /// test, so it stays null in the others and Dispose skips it.
        /// </summary>
        Process servis;

        [Fact]
        public void Choosing_a_customer_opens_its_detail_whose_tabs_show_its_data()
        {
            // The using block disposes the host even when an assert fails, so dialogs are
            // dismissed and the temp phone folder is removed.
            using (var host = DetayAc())
            {
                // The summary tab: 5.000 + 1.250 owed, 2.000 paid.
                Assert.StartsWith("4.250,00", host.Text("l_bakiye"));

                // Index 0 is the addresses tab. Customer 120.01.001 has two seeded address rows
                // (numbers 1 and 2), so the list holds 2 rows.
                Sekme(host, 0);
                Assert.Equal(2, host.Rows("lv_liste").Count);
                // The contacts tab shows the single seeded contact, Mehmet.
                Sekme(host, 1);
                Assert.Contains("Mehmet", Assert.Single(host.Rows("list_view")));
                // The previous-orders tab shows the single SIPARISLER row, serial A, number 101.
                Sekme(host, 2);
                Assert.Contains("A-101", Assert.Single(host.Rows("lv_onceki_siparisler")));
                // The statement lists the three seeded movements; the invoice F-501 and the
                // payment T-77 are checked by their numbers.
                Sekme(host, 4);
                var ekstre = host.Rows("lv_ekstre");
                Assert.Contains(ekstre, r => r.Contains("F-501"));
                Assert.Contains(ekstre, r => r.Contains("T-77"));
                Sekme(host, 5);
                // What is still due after the 2.000 paid: the rest of F-501 and all of F-502.
                Assert.Equal(2, host.Rows("lv_yapilacak_tahsilatlar").Count);
            }
        }

        [Fact]
        public void The_statement_is_shared_as_a_pdf_file()
        {
            servis = LoginUpdateTests.ServisBaslat(Port);
            using (var host = DetayAc())
            {
                // This is the count before the share, so the wait below passes only when a new
                // activity is started.
                int once = Android.Content.Context.StartedActivities.Count;
                Sekme(host, 4);
                host.Tap("i_ayarlar");
                RaporPageTests.PopupSatiri(host, AppResource.genel_pdf_paylas);

                host.WaitFor(() => Android.Content.Context.StartedActivities.Count > once, "the file opened to share", 60);
                string dosya = Android.Content.Context.StartedActivities.Last().Data.ToString().Substring("file://".Length);
                Assert.EndsWith(".pdf", dosya);
                // Every PDF file begins with the four bytes %PDF.
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(dosya), 0, 4));
            }
        }

        [Fact]
        public void The_statement_is_printed_on_the_dot_matrix_printer()
        {
            using (var yazici = new Printer.DotMatrixPrinter(0))
            using (var host = DetayAc(("YazdirmaCariEkstreBluetoothAygitIsmi", "Yazici")))
            {
                Android.Bluetooth.BluetoothAdapter.Pair("Yazici", yazici.Address);
                Sekme(host, 4);
                host.Tap("i_ayarlar");
                RaporPageTests.PopupSatiri(host, "Yazdır (Nokta vuruşlu)");

                // Latin-1 maps each received byte to one character, so the document numbers can be
                // found as plain digits.
                string Cikti() => System.Text.Encoding.Latin1.GetString(yazici.Received);
                // The test waits for 502, the later invoice, and then checks 501 in what has
                // arrived by that point.
                host.WaitFor(() => Cikti().Contains("502"), "the printout");
                Assert.Contains("501", Cikti());
            }
        }

        [Fact]
        public void The_statement_is_mailed_through_the_company_service()
        {
            servis = LoginUpdateTests.ServisBaslat(Port);
            // The file format is set to pdf here, unlike the last test, which leaves it empty.
            using (var host = DetayAc(("CariEkstreDosyaFormati", "pdf")))
            {
                Sekme(host, 4);
                host.Tap("i_ayarlar");
                RaporPageTests.PopupSatiri(host, AppResource.genel_eposta_gonder);
                // The customer's address is filled in; the person sends.
                Assert.Equal("gunes@example.com", host.Find<Entry>("e_alicilar").Text);
                host.Tap("b_onayla");

                // The wait allows up to 60 s because the mail goes out through the service before
                // the result dialog shows.
                var dialog = host.WaitForDialog(60);
                Assert.Equal(AppResource.genel_sonuc, dialog.Title);
                Assert.Contains("gunes@example.com", dialog.Message);
                // The service's /Gelenler page lists what it received, and the statement mail must
                // be in that list.
                using (var http = new System.Net.Http.HttpClient())
                    Assert.Contains("ekstre_mail", http.GetStringAsync("http://127.0.0.1:" + Port + "/Gelenler").Result);
            }
        }

        /// <summary>The user's statement file format left empty, as it comes: no format is picked in the mail pop-up.</summary>
        [Fact]
        public void The_statement_is_mailed_with_no_file_format_set()
        {
            servis = LoginUpdateTests.ServisBaslat(Port);
            using (var host = DetayAc())
            {
                Sekme(host, 4);
                host.Tap("i_ayarlar");
                RaporPageTests.PopupSatiri(host, AppResource.genel_eposta_gonder);
                host.Tap("b_onayla");

                // Only the result dialog is checked: the send must succeed with no format chosen.
                Assert.Contains("gunes@example.com", host.WaitForDialog(60).Message);
            }
        }

        /// <summary>
        /// The seed company's user logged in (its customer tabs allowed), the seed customers on the phone, then the
        /// person opens the customer entry of the main menu and taps Güneş Market in the list.
        /// </summary>
        static AppHost DetayAc(params (string Ad, string Deger)[] parametreler)
        {
            // The arguments are the licence, database, server, user and password, then the user
            // parameters. The caller's pairs come first, followed by eight rights and list
            // settings, each set to "1", so every tab and list column used here is shown.
            var host = AnaSayfaAc("1234567890", "MikroDB_V16_DENIZ", "127.0.0.1:" + Port, "plasiyer", "1234", parametreler.Concat(
                new[] { "HakGormeCariBakiye", "HakGormeCariEkstre", "HakGormeCariYetkililer", "HakGormeCariOncekiSiparisler",
                    "HakGormeCariYapilacakTahsilatlar", "ListelemeCariKoduGoster", "ListelemeCariIsmiGoster", "ListelemeCariUnvan1Goster" }.Select(ad => (ad, "1"))).ToArray());

            // The tables are created on the app's own connection only after AnaSayfaAc has set it
            // up. Calistir, imported statically, then runs each insert on it.
            var db = AppBase.GetDbConnectionSync();
            foreach (TabloV16 tablo in new[] { TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_ADRESLERI(),
                TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_YETKILILERI(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI(),
                TabloHelperV16.Get_MikroV16_Tablo_SIPARISLER(), TabloHelperV16.Get_MikroV16_Tablo_STOKLAR() })
                tablo.TabloOlustur(db);
            Calistir("INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_unvan2,cari_EMail,cari_temsilci_kodu) VALUES " +
                "('120.01.001','Güneş Market','Ltd. Şti.','gunes@example.com','P01'),('120.01.002','Yıldız Bakkaliyesi','','yildiz@example.com','P01')");
            Calistir("INSERT INTO CARI_HESAP_ADRESLERI (adr_cari_kod,adr_adres_no,adr_cadde,adr_sokak,adr_ilce,adr_il,adr_temsilci_kodu) VALUES " +
                "('120.01.001',1,'Bağdat Cd.','Çınar Sk. No 5','Kadıköy','İstanbul','P01'),('120.01.001',2,'Moda Cd.','No 12','Kadıköy','İstanbul','P01')," +
                "('120.01.002',1,'Hakimiyeti Milliye Cd.','No 40','Üsküdar','İstanbul','P01')");
            Calistir("INSERT INTO CARI_HESAP_YETKILILERI (mye_Guid,mye_cari_kod,mye_adres_no,mye_isim,mye_soyisim,mye_unvan,mye_hitap,mye_cep_telno,mye_email_adres) " +
                "VALUES (randomblob(16),'120.01.001',1,'Mehmet','Güneş','Satın alma','Bey','05321110099','mehmet@example.com')");
            // This is the shared start of each movement insert. Each call appends the date, due
            // date, serial, number, evrak type, type and amount. The rows 5000 and 1250 (type 0)
            // and 2000 (type 1) give the 4.250,00 balance.
            string cha = "INSERT INTO CARI_HESAP_HAREKETLERI (cha_Guid,cha_cari_cins,cha_kod,cha_grupno,cha_firmano,cha_subeno,cha_srmrkkodu,cha_projekodu,cha_d_cins," +
                "cha_tarihi,cha_vade,cha_evrakno_seri,cha_evrakno_sira,cha_evrak_tip,cha_tip,cha_meblag) VALUES (randomblob(16),0,'120.01.001',0,0,0,'','',0,";
            Calistir(cha + "'2025-05-02 00:00:00','2025-06-02 00:00:00','F',501,63,0,5000)");
            Calistir(cha + "'2025-05-20 00:00:00','2025-05-20 00:00:00','T',77,1,1,2000)");
            Calistir(cha + "'2025-06-01 00:00:00','2025-07-01 00:00:00','F',502,63,0,1250)");
            Calistir("INSERT INTO STOKLAR (sto_kod,sto_isim,sto_birim1_ad) VALUES ('ST001','Ayçiçek Yağı 5 L','ADET')");
            // One order line: 10 units of ST001 at 245, so 10 × 245 = 2450.
            Calistir("INSERT INTO SIPARISLER (sip_Guid,sip_firmano,sip_subeno,sip_tarih,sip_teslim_tarih,sip_tip,sip_cins,sip_evrakno_seri,sip_evrakno_sira,sip_satirno," +
                "sip_musteri_kod,sip_stok_kod,sip_b_fiyat,sip_miktar,sip_birim_pntr,sip_teslim_miktar,sip_tutar,sip_stok_sormerk) VALUES " +
                "(randomblob(16),0,0,'2025-06-10 00:00:00','2025-06-12 00:00:00',0,0,'A',101,0,'120.01.001','ST001',245,10,1,0,2450,'')");

            // Menu entries are found by their resource texts, so the taps work in whatever
            // language the app is shown in.
            Dokun(host, AnaMenu(host), AppResource.anamenu_cari);
            Dokun(host, AltMenu(host), AppResource.anamenu_cari_detayi);
            // The wait lasts until the list has loaded the customer. The row index is then looked
            // up by its text, so FindIndex cannot give -1 here.
            host.WaitFor(() => host.Rows("lv_liste").Any(r => r.Contains("Güneş Market")), "the customer list");
            host.Row("lv_liste", host.Rows("lv_liste").ToList().FindIndex(r => r.Contains("Güneş Market")));
            host.WaitForPage<CariDetayi>();
            // The detail loads its data after it opens, so this waits up to 30 s until the balance
            // label is on screen with a value.
            host.WaitFor(() => host.Phone.Shows("l_bakiye") && host.Text("l_bakiye") != "", "the customer's summary", 30);
            return host;
        }

        /// <summary>The person swipes the detail's tabs to the one at index (0 addresses ... 3 summary, 4 statement, 5 due collections).</summary>
        static void Sekme(AppHost host, int index)
        {
            // The tabs are a carousel. Its Position is set on the main thread, and RunUntilIdle
            // drains the queue so the new tab has loaded before rows are read.
            var sekmeler = host.Find<CarouselViewControl>("_cv_controler");
            Device.BeginInvokeOnMainThread(() => sekmeler.Position = index);
            host.Phone.RunUntilIdle();
        }

        public void Dispose()
        {
            if (servis == null) return;
            // Kill(true) also ends the service's child processes, and the wait for exit is capped
            // at 10 s. An InvalidOperationException from either call is ignored, so the Process
            // object is still disposed.
            try { servis.Kill(true); servis.WaitForExit(10000); } catch (InvalidOperationException) { }
            servis.Dispose();
        }
    }
}
