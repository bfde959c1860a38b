using System.Linq;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.XamarinForms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// Warehouse documents (issue 10) as a person enters them from AnaSayfa's document menu, behind the licence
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

                host.Tap("b_sekme_kayit");
                host.Tap("b_evrak_kaydet");

                host.WaitFor(() => EvrakKayitTests.Kuyruk().Count == 1, "the saved transfer order");
                var kayit = EvrakKayitTests.Kuyruk().Single();
                Assert.Equal(enum_EvrakAktarimDurumu.Aktarilacak, kayit.AktarimDurumu);
                var evrak = Evrak.ReadFromByteArray(kayit.Evrak);
                Assert.Equal(enum_GenelEvrakTipleri.DepolarArasiSiparis, evrak.evraktipi);
                Assert.Equal((1, 2), (evrak.KaynakDepo.dep_no, evrak.HedefDepo.dep_no));
                Assert.Equal(new[] { "S2" }, evrak.GetSepetListItems().Select(s => s.Kodu));
            }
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

                host.Tap("b_sekme_kayit");
                host.Tap("b_evrak_kaydet");

                host.WaitFor(() => EvrakKayitTests.Kuyruk().Count == 1, "the saved count");
                var kayit = EvrakKayitTests.Kuyruk().Single();
                Assert.Equal(enum_EvrakAktarimDurumu.Aktarilacak, kayit.AktarimDurumu);
                var evrak = Evrak.ReadFromByteArray(kayit.Evrak);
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
        static void Tara(AppHost host, params string[] barkodlar)
        {
            host.Tap("b_sekme_sepet");
            host.Tap("i_barkod");
            host.Tap("b_kamera");
            foreach (var barkod in barkodlar)
                host.Scan(barkod);
        }
    }
}
