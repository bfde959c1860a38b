using System.Linq;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.XamarinForms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// Warehouse documents as a person enters them from AnaSayfa's document menu, behind the licence
    /// check with StokPageTests' company (warehouses 1 Merkez and 2 Sube): opened as EvrakGirisiSayfaTests opens
    /// a document, stocks added by scan, saved into the offline queue to be sent.
    /// </summary>
    public class DepoEvrakTests
    {
        /// <summary>
        /// A transfer order from Merkez (1) to Sube (2), the user's warehouses for it, is entered and saved to be sent.
        /// </summary>
        [Fact]
        public void A_transfer_order_between_two_warehouses_is_entered_and_saved_to_be_sent()
        {
            using (var host = StokPageTests.OturumAc())
            {
                AppBase.KullaniciParametreleri._GetParametre("DefaultEvrakKayitDurumu").Deger = "Aktarilacak";
                AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisKaynakDepoNo").Deger = "1";
                AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisHedefDepoNo").Deger = "2";
                EvrakGirisiSayfaTests.SatisSiparisiAc(host, enum_GenelEvrakTipleri.DepolarArasiSiparis, "Goster_AnaMenu_Depolar_Arasi_Siparis");
                Tara(host, "8690000000011");

                var evrak = TahsilatKayitTests.Kaydet(host);
                Assert.Equal(enum_GenelEvrakTipleri.DepolarArasiSiparis, evrak.evraktipi);
                Assert.Equal((1, 2), (evrak.KaynakDepo.dep_no, evrak.HedefDepo.dep_no));
                Assert.Equal(new[] { "S2" }, evrak.GetSepetListItems().Select(s => s.Kodu));
            }
        }

        /// <summary>
        /// On arrival the person opens the transport's confirmation and picks the transport warehouse: the page asks
        /// the company service (the seed company's stand-in) for the goods in transit from it to the target warehouse
        /// (the seed's N-7, 4 of ST003 from Araç Depo to Merkez), which become the document's lines to be saved.
        /// </summary>
        [Fact]
        public void The_arrival_confirmation_loads_the_goods_in_transit_from_the_company_service()
        {
            var servis = LoginUpdateTests.ServisBaslat(5099);
            try
            {
                using (var host = StokPageTests.OturumAc())
                {
                    AppBase.KullaniciParametreleri._GetParametre("DefaultEvrakKayitDurumu").Deger = "Aktarilacak";
                    AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeNakliyeDepo").Deger = "1";
                    StokPageTests.Calistir("UPDATE DEPOLAR SET dep_adi='Araç Depo', dep_tipi=3 WHERE dep_no=2");
                    StokPageTests.Calistir("INSERT INTO STOKLAR (sto_kod,sto_isim,sto_birim1_ad,sto_birim1_katsayi) VALUES ('ST003','Çay 1 kg','ADET',1)");
                    var sayfa = EvrakGirisiSayfaTests.SatisSiparisiAc(host, enum_GenelEvrakTipleri.DepolarArasiNakliyeOnaylama, "Goster_AnaMenu_Depolar_Arasi_Nakliye_Onaylama");
                    // The phone now logs in as the seed company's user, whose service answers at the test's port.
                    using (var sqlite = new Mikro.Database.Sqlite.SqliteHelper())
                    {
                        sqlite.Open(AppBase.GetFirmalarDbPath(), false);
                        Mikro.FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.FirmaEkle(sqlite.GetConnection(), "1234567890", "127.0.0.1:5099", "127.0.0.1:5099", "MikroDB_V16_DENIZ");
                    }
                    AppBase._FirmaID = "1234567890"; AppBase._MikroDBName = "MikroDB_V16_DENIZ";
                    AppBase._KullaniciAdi = "plasiyer"; AppBase._Sifre = "1234";

                    host.Tap("b_sekme_detay");
                    host.Tap("l_nakliyedepo");
                    host.Row("lv_liste", host.Rows("lv_liste").ToList().FindIndex(r => r.Contains("Araç Depo")));

                    host.WaitFor(() => sayfa._evrak.GetStokHareketleri().Count == 1, "the goods in transit", 30);
                    var satir = sayfa._evrak.GetStokHareketleri().Single();
                    Assert.Equal(("ST003", 4.0, "N", 7), (satir.sth_stok_kod, satir.sth_miktar, satir.sth_evrakno_seri, satir.sth_evrakno_sira));

                    host.Tap("b_sekme_kayit");
                    host.Tap("b_evrak_kaydet");
                    host.WaitFor(() => EvrakKayitTests.Kuyruk().Count == 1, "the saved confirmation");
                    var evrak = Evrak.ReadFromByteArray(EvrakKayitTests.Kuyruk().Single().Evrak);
                    Assert.Equal(enum_GenelEvrakTipleri.DepolarArasiNakliyeOnaylama, evrak.evraktipi);
                    Assert.Equal((2, 1), (evrak.NakliyeDepo.dep_no, evrak.HedefDepo.dep_no));
                    Assert.Equal(new[] { "ST003" }, evrak.GetStokHareketleri().Select(h => h.sth_stok_kod));
                }
            }
            finally { servis.Kill(true); servis.WaitForExit(10000); }
        }

        [Fact]
        public void A_count_is_entered_and_saved_to_be_sent()
        {
            using (var host = StokPageTests.OturumAc())
            {
                AppBase.KullaniciParametreleri._GetParametre("DefaultEvrakKayitDurumu").Deger = "Aktarilacak";
                AppBase.KullaniciParametreleri._GetParametre("SayimSonuclariGirisFisiKaynakDepoNo").Deger = "1";
                EvrakGirisiSayfaTests.SatisSiparisiAc(host, enum_GenelEvrakTipleri.SayimSonuclariGirisFisi, "Goster_AnaMenu_Sayim_Sonuclari_Giris_Fisi");
                Tara(host, "8690000000011");

                var evrak = TahsilatKayitTests.Kaydet(host);
                Assert.Equal(enum_GenelEvrakTipleri.SayimSonuclariGirisFisi, evrak.evraktipi);
                Assert.Equal(new[] { "S2" }, evrak.GetSepetListItems().Select(s => s.Kodu));
            }
        }

        /// <summary>
        /// With the label document set to print as stocks are added, scanning S2 prints its label from the
        /// company's label form (as the form-file update stores it) to the network label printer, the printer stand-in.
        /// </summary>
        [Fact]
        public void A_price_label_prints_to_the_printer_stand_in()
        {
            using (var yazici = new Printer.DotMatrixPrinter(0))
            using (var host = StokPageTests.OturumAc())
            {
                AppBase.KullaniciParametreleri._GetParametre("StokEtiketiOtomatikYazdir").Deger = "1";
                AppBase.KullaniciParametreleri._GetParametre("StokEtiketiNetworkYazicisiKullan").Deger = "1";
                AppBase.KullaniciParametreleri._GetParametre("StokEtiketiYaziciIpAdresi").Deger = "127.0.0.1";
                AppBase.KullaniciParametreleri._GetParametre("StokEtiketiYaziciPort").Deger = yazici.Port.ToString();
                AppBase.KullaniciParametreleri._GetParametre("StokEtiketiYazdirmaTextEncoder").Deger = "28599";
                AppBase.KullaniciParametreleri._GetParametre("StokEtiketiAktifFormDosyaAdi").Deger = "etiket.txt";
                string form = AppBase.FenveliaPlatformTools.GetFiyatEtiketiFileNameWithPath(AppBase._FirmaID, "etiket.txt");
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(form));
                System.IO.File.WriteAllText(form, "ETIKET [stok_kodu] [stok_ismi]\n");
                EvrakGirisiSayfaTests.SatisSiparisiAc(host, enum_GenelEvrakTipleri.StokFiyatEtiketiYazdirma, "Goster_AnaMenu_Stok_Fiyat_Etiketi");

                Tara(host, "8690000000011");

                string Cikti() => System.Text.Encoding.Latin1.GetString(yazici.Received);
                host.WaitFor(() => Cikti().Contains("ETIKET S2"), "the label");
                Assert.Contains("ETIKET S2 Seker 5 kg", Cikti());
            }
        }

        /// <summary>The person scans the stocks' barcodes with the camera in the basket tab.</summary>
        internal static void Tara(AppHost host, params string[] barkodlar)
        {
            host.Tap("b_sekme_sepet");
            host.Tap("i_barkod");
            host.Tap("b_kamera");
            foreach (var barkod in barkodlar)
                host.Scan(barkod);
        }
    }
}
