/*
 * Runs three phone screens from the main menu on a host that AnaSayfaAc opens already logged in:
 * ending a visit, the record history and order approval. The visit and history tests write the
 * customer tables and a visit file or offline records straight into the phone databases, then read
 * the offline queue back with EvrakKayitTests.Kuyruk to see what is waiting to be sent. The
 * approval test starts a company service process on Port and keeps it in servis. Dispose stops
 * that process. xUnit builds a new instance for each test, so servis stays null in the other two
 * tests and Dispose returns at once for them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xunit;
using static Fenvelia.Tests.MenuTests;
using static Fenvelia.Tests.RaporPageTests;
using static Fenvelia.Tests.StokPageTests;

namespace Fenvelia.Tests
{
    /// <summary>
    /// Ending a visit, the record history and order approval, behind the licence check
    /// (MenuTests.AnaSayfaAc writes the company row and the logged-in state); each screen is opened from the main
    /// menu. The records kept on the phone go to the company service through the update, which the licence check
    /// stops, so the visit is followed up to the record waiting to be sent.
    /// </summary>
    public class KayitZiyaretTests : IDisposable
    {
        /// <summary>
        /// This port differs from the 5093 LoginUpdateTests uses, so the service processes the two
        /// classes start never compete for one port when the classes run side by side.
        /// </summary>
        const int Port = 5095;
        /// <summary>
        /// Only the approval test sets this field; Dispose checks it for null before stopping
        /// anything.
        /// </summary>
        Process servis;

        [Fact]
        public void The_visit_is_ended_with_its_answers_and_kept_to_be_sent()
        {
            // Rep code "SRV" matches the rep code that Cariler gives the customer and its address.
            // The try sits inside the using, so the finally block clears the position before the
            // host is disposed.
            using (var host = AnaSayfaAc("4711", "MikroDB_V16_DEMO", "127.0.0.1:5081", "SRV", "1"))
            try
            {
                Cariler();
                // Today's visit file as ZiyareteBasla writes it when the visit starts.
                var basla = new Ziyaret { zyrt_Cari_Kodu = "120.01", zyrt_Cari_Adres_No = 1, zyrt_Temsilci_Kodu = "SRV" };
                // FileMode.Create replaces any visit file already left for today, so the page
                // always finds exactly this visit with its new Guid.
                using (var dosya = new FileStream(ZiyaretDosyasi(), FileMode.Create))
                    Ziyaret.WriteToStream(basla, dosya, Ziyaret.enum_YazmaTipi.lokal_kayit);

                Dokun(host, AnaMenu(host), AppResource.anamenu_temsilci);
                Dokun(host, AltMenu(host), AppResource.anamenu_ziyareti_bitir);
                host.WaitForPage<ZiyaretiBitirPage>();

                // The location button reads this static position. The finally block sets it back
                // to null so no later test inherits the coordinates.
                CrossGeolocator.Position = new Position(38.4240, 27.1430);
                host.Tap("b_lokasyon_bul");
                // The latitude label is empty or "0" until the lookup writes a position. Reading
                // the fields before the label changes would assert on a visit with no end
                // location.
                host.WaitFor(() => host.Text("l_enlem") != "0" && host.Text("l_enlem") != "", "the end location");
                host.Tap("sw_siparis_alindi");
                host.Pick("p_temsilci_ozel_derece_1", (int)enum_Derecelendirme.Iyi);
                host.Type("e_temsilci_ozel_metin_1", "raflar dolu");
                host.Tap("b_onay");
                host.WaitFor(() => !(host.Page is ZiyaretiBitirPage), "the page to close");

                // Ending the visit deletes today's file and queues the visit. The queued bytes
                // read back into a Ziyaret with the Guid written at the start, which shows the
                // same visit was completed and no new one was created.
                Assert.False(File.Exists(ZiyaretDosyasi()));
                var kayit = EvrakKayitTests.Kuyruk().Single(k => k.Tipi == enum_AndroidAktarimTipi.Ziyaret);
                Assert.Equal(enum_EvrakAktarimDurumu.Aktarilacak, kayit.AktarimDurumu);
                var biten = Ziyaret.ReadFromStream(new MemoryStream(kayit.Evrak));
                Assert.Equal(basla.zyrt_Guid, biten.zyrt_Guid);
                Assert.True(biten.zyrt_Tamamlandi);
                Assert.True(biten.zyrt_Siparis_Alindi);
                Assert.Equal(enum_Derecelendirme.Iyi, biten.zyrt_Temsilci_Ozel_01_Derece);
                Assert.Equal("raflar dolu", biten.zyrt_Temsilci_Ozel_01_Metin);
                // The last argument rounds both sides to 3 decimals before comparing: 38.4240 and
                // 38.4243 both become 38.424 and match.
                Assert.Equal(38.4240, biten.zyrt_Bitis_Enlem, 3);
            }
            finally { CrossGeolocator.Position = null; }
        }

        [Fact]
        public void The_record_history_lists_the_records_and_marks_a_failed_one_to_be_sent_again()
        {
            using (var host = AnaSayfaAc("4711", "MikroDB_V16_DEMO", "127.0.0.1:5081", "SRV", "1"))
            {
                Cariler();
                // A visit the service refused and a day opening it kept, as the update leaves them.
                using (var sqlite = new SqliteHelper())
                {
                    sqlite.Open(AppBase.GetOfflineKayitlarDbPath(), false);
                    // The failed visit carries the seeded customer's code, so its history row can
                    // show the customer's title next to the error text. The second record is
                    // already sent and has an empty body.
                    OfflineEvrakSqlite.EvrakOfflineKaydetV2(sqlite.GetConnection(), new OfflineEvrakV2
                    {
                        Tipi = enum_AndroidAktarimTipi.Ziyaret, AktarimDurumu = enum_EvrakAktarimDurumu.Hatali, HataString = "Hata : zaman aşımı",
                        Evrak = Ziyaret.WriteToByteArray(new Ziyaret { zyrt_Cari_Kodu = "120.01", zyrt_Cari_Adres_No = 1 }, Ziyaret.enum_YazmaTipi.servis_kayit),
                    });
                    OfflineEvrakSqlite.EvrakOfflineKaydetV2(sqlite.GetConnection(), new OfflineEvrakV2
                    {
                        Tipi = enum_AndroidAktarimTipi.GunAcilisi, AktarimDurumu = enum_EvrakAktarimDurumu.Aktarildi, AktarilmaTarihi = DateTime.Now, Evrak = new byte[0],
                    });
                }

                Dokun(host, AnaMenu(host), "Diğer İşlemler");
                Dokun(host, AltMenu(host), AppResource.anamenu_kayit_hikayesi);
                host.WaitForPage<KayitHikayesi>();

                var satirlar = host.Rows("lv_liste");
                Assert.Equal(2, satirlar.Count);
                // The failed row is found by the customer title instead of taken as row 0, because
                // nothing here fixes the order of the two rows.
                int hatali = satirlar.IndexOf(satirlar.Single(s => s.Contains("Zeta Gida")));
                Assert.Contains("Hata : zaman aşımı", satirlar[hatali]);

                host.Row("lv_liste", hatali);
                // This popup item changes the record's state from Hatali to Aktarilacak, which the
                // queue read below checks.
                PopupSatiri(host, AppResource.kayithikayesi_aktarilacak_olarak_isaretle);

                var kayit = EvrakKayitTests.Kuyruk().Single(k => k.Tipi == enum_AndroidAktarimTipi.Ziyaret);
                Assert.Equal(enum_EvrakAktarimDurumu.Aktarilacak, kayit.AktarimDurumu);
            }
        }

        [Fact]
        public void An_order_waiting_for_approval_is_approved_and_another_rejected_on_the_company_service()
        {
            // The process is stored before anything can fail, so Dispose stops it even when an
            // assert throws.
            servis = LoginUpdateTests.ServisBaslat(Port);
            using (var host = AnaSayfaAc("1234567890", "MikroDB_V16_DENIZ", "127.0.0.1:" + Port, "plasiyer", "1234"))
            {
                // The closing reasons and the currencies as the update brings them, the currencies as Giris reads them.
                Tablolar(TabloHelperV16.Get_MikroV16_Tablo_KAPAMA_NEDENLERI_TANIMLARI(), TabloHelperV16.Get_MikroV16_Tablo_KUR_ISIMLERI());
                Calistir("INSERT INTO KAPAMA_NEDENLERI_TANIMLARI (Kpm_Guid,Kpm_kod,Kpm_ismi) VALUES (randomblob(16),'K01','Stok yok'),(randomblob(16),'K02','Müşteri vazgeçti')");
                Calistir("INSERT INTO KUR_ISIMLERI (Kur_No,Kur_sembol,Kur_adi) VALUES (0,'TL','Türk Lirası')");
                // This must run after the KUR_ISIMLERI insert. Read any earlier, the stored list
                // would hold no currency.
                AppBase._doviz_cinsi_tanimlari = Fenvelia.Mikro.Dovizler.DovizCinsiTanimlariSqlite.GetDovizCinsiTanimlari();

                Dokun(host, AnaMenu(host), "Evrak Girişi");
                Dokun(host, AltMenu(host), AppResource.siparis_onaylama);
                host.WaitForPage<SiparisOnaylama>();
                // The list fills from the service after the page opens, so the test waits for both
                // orders before reading row 0.
                host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the orders waiting for approval");
                Assert.Contains("A-101", host.Rows("lv_liste")[0]);

                host.Row("lv_liste", 0);
                host.Tap("b_onayla");
                // Each approval or rejection removes its order from the list, so row 0 is the next
                // order each time. The counts going 2, then 1, then 0 show that both calls went
                // through.
                host.WaitFor(() => host.Rows("lv_liste").Count == 1, "the approved order to leave the list");

                host.Row("lv_liste", 0);
                host.Pick("p_kapama_neden", 1);
                host.Tap("b_onaylama");
                host.WaitFor(() => host.Rows("lv_liste").Count == 0, "the rejected order to leave the list");

                Assert.Empty(host.Dialogs);
                using (var http = new System.Net.Http.HttpClient())
                {
                    // The service's /Gelenler lists what it received. The rejection shows up as
                    // the order number followed by the chosen reason's code, e.g. "A-102 K01".
                    string gelenler = http.GetStringAsync("http://127.0.0.1:" + Port + "/Gelenler").Result;
                    Assert.Contains("\"siparis_onay\"", gelenler);
                    Assert.Contains("A-101", gelenler);
                    Assert.Contains("\"siparis_red\"", gelenler);
                    Assert.Contains("A-102 K01", gelenler);
                }
            }
        }

        /// <summary>The representative's customers as the update brings them.</summary>
        static void Cariler()
        {
            // The three tables are created with their V16 schemas before the rows go in: one
            // customer and its address no. 1, both under rep SRV, which is the address number the
            // visit file uses.
            Tablolar(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_ADRESLERI(),
                TabloHelperV16.Get_MikroV16_Tablo__ZIYARET_HAREKETLERI());
            Calistir("INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_unvan2,cari_temsilci_kodu) VALUES ('120.01','Zeta Gida','','SRV')");
            Calistir("INSERT INTO CARI_HESAP_ADRESLERI (adr_cari_kod,adr_adres_no,adr_il,adr_temsilci_kodu) VALUES ('120.01',1,'Izmir','SRV')");
        }

        /// <summary>Today's visit file, as ZiyareteBasla names it.</summary>
        internal static string ZiyaretDosyasi() => AppBase.FenveliaPlatformTools.GetFileNameWithPath("ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" +
            DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + ".zyr");

        public void Dispose()
        {
            if (servis == null) return;
            // Kill(true) also ends the process's children. An already exited process throws
            // InvalidOperationException, which is ignored so that Dispose below still runs.
            try { servis.Kill(true); servis.WaitForExit(10000); } catch (InvalidOperationException) { }
            servis.Dispose();
        }
    }
}
