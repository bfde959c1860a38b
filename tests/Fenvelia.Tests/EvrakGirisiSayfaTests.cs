using System.Linq;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Java.Interop;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The document entry page (EvrakGirisi) as a person uses it, behind the licence check: the
    /// setup is StokPageTests' (the company row, the logged-in state, the company's stocks, prices, barcodes
    /// and warehouses as the update stores them) with the company's customers; AnaSayfa opens a sales order
    /// from its menu for the customer of the user's settings (DefaultCariKodu), as it does for today's visit.
    /// </summary>
    public class EvrakGirisiSayfaTests
    {
        [Fact]
        public void A_sales_order_takes_a_searched_and_a_scanned_stock_and_shows_the_totals_with_tax()
        {
            using (var host = StokPageTests.OturumAc())
            {
                // The user enters quantities when adding a stock and sees the document's total.
                AppBase.KullaniciParametreleri._GetParametre("StokEklemeMiktarGirisiGosterilsin").Deger = "1";
                AppBase.KullaniciParametreleri._GetParametre("EvrakKayitYekunTutarGoster").Deger = "1";
                var sayfa = SatisSiparisiAc(host);
                Assert.Equal("120.01", sayfa._evrak.cari.cari_kod);

                // By search: the basket's plus opens the stock list, the person types, picks the row and adds it.
                host.Tap("b_sekme_sepet");
                host.Tap("i_arti");
                host.Type("e_arama", "cay");
                AcikListedeSec(host, sayfa, 0);
                host.Type("e_miktar", "1");
                host.Tap("b_ekle");

                // By scan: the barcode button, the camera, and the camera reads S2's barcode.
                host.Tap("i_barkod");
                host.Tap("b_kamera");
                host.Scan("8690000000011");

                Assert.Equal(new[] { "S1", "S2" }, sayfa._evrak.GetSiparisler().Select(s => s.sip_stok_kod));
                // 100 + 250, tax 20 % on S1's 100 only (S2 is tax-free).
                Assert.Equal(350, sayfa._evrak.GetAraToplam(), 6);
                Assert.Equal(20, sayfa._evrak.GetKdvTutari(), 6);
                Assert.Equal(370, sayfa._evrak.GetYekun(), 6);

                host.Tap("b_sekme_kayit");
                Assert.StartsWith("370,0", host.Text("l_yekun"));
            }
        }

        /// <summary>
        /// Tapping a line of a new order's basket offers to edit or delete it, and deleting takes it off.
        /// </summary>
        [Fact]
        public void A_line_tapped_in_a_new_orders_basket_can_be_deleted()
        {
            using (var host = StokPageTests.OturumAc())
            {
                var sayfa = SatisSiparisiAc(host);
                DepoEvrakTests.Tara(host, "8690000000011");

                host.Row("lv_liste", 0);
                AcikListedeSec(host, sayfa, 1);   // edit, delete

                Assert.Empty(sayfa._evrak.GetSiparisler());
            }
        }

        [Fact]
        public void Saving_an_order_with_an_empty_basket_is_refused()
        {
            using (var host = StokPageTests.OturumAc())
            {
                var sayfa = SatisSiparisiAc(host);

                host.Tap("b_sekme_kayit");
                host.Tap("b_evrak_kaydet");

                var dialog = host.WaitForDialog();
                Assert.Contains(AppResource.evrakgirisi_sepete_urun_eklemeden_kayit_yapilmaz, dialog.ToString());
                Assert.Same(sayfa, host.Page);
            }
        }

        /// <summary>
        /// Every change of the document is kept in its autosave file: an order left unsaved is offered again when
        /// the person opens a new order, and taking it brings its basket back.
        /// </summary>
        [Fact]
        public void An_order_left_unsaved_is_offered_again_with_its_basket()
        {
            using (var host = StokPageTests.OturumAc())
            {
                SatisSiparisiAc(host);
                host.Tap("i_barkod");
                host.Type("e_barkod", "8690000000011");
                host.Enter("e_barkod");

                host.Back();
                host.Answer(AppResource.genel_evet);
                host.WaitForPage<AnaSayfa>();
                MenuTests.Dokun(host, MenuTests.AnaMenu(host), "Evrak Girişi");
                MenuTests.Dokun(host, MenuTests.AltMenu(host), AppBase.GetEvrakIsmi(Mikro.Evraklar.enum_GenelEvrakTipleri.AlinanSiparis, false, false, false));
                Assert.Contains(AppResource.genel_kayit_edilmemis_evrak_bulundu, host.WaitForDialog().ToString());
                host.Answer(AppResource.genel_evet);

                var sayfa = host.WaitForPage<EvrakGirisi>();
                Assert.Equal(new[] { "S2" }, sayfa._evrak.GetSiparisler().Select(s => s.sip_stok_kod));
                Assert.Equal("120.01", sayfa._evrak.cari.cari_kod);
            }
        }

        /// <summary>
        /// After a scanned stock is added, the page starts the unified picker again, and the start
        /// reaches the binding's BarcodePicker as its Java call.
        /// </summary>
        [Fact]
        public void After_a_scan_the_pages_restart_of_the_picker_reaches_BarcodePickers_java_call()
        {
            using (var host = StokPageTests.OturumAc())
            {
                SatisSiparisiAc(host);
                host.Tap("i_barkod");
                host.Tap("b_kamera");
                JniCallLog.Clear();

                host.Scan("8690000000011");

                var cagrilar = JniCallLog.Calls.Where(c => c.ClassName == "com/evsanix/barcodepicker/BarcodePicker").ToList();
                Assert.Equal(new[] { ("stopScanning", "()V"), ("startScanning", "(Z)V") }, cagrilar.Select(c => (c.Name, c.Signature)));
                Assert.Equal(new object[] { false }, cagrilar[1].Arguments);
            }
        }

        /// <summary>
        /// The company's customers as the update stores them; the user may enter orders outside a visit and
        /// opens them for 120.01; tax pointer 1 is 20 %. Then Giris opens AnaSayfa and the person taps
        /// Evrak Girişi, then the sales order.
        /// </summary>
        internal static EvrakGirisi SatisSiparisiAc(AppHost host, Mikro.Evraklar.enum_GenelEvrakTipleri tip = Mikro.Evraklar.enum_GenelEvrakTipleri.AlinanSiparis, string ziyaretDisi = "AlinanSiparisZiyaretDisiGirebilir")
        {
            StokPageTests.Calistir("INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_unvan2,cari_temsilci_kodu,cari_satis_fk) VALUES " +
                "('120.01','Zeta Gida','','SRV',1),('120.02','Alfa Market','','SRV',1)");
            // Mikro keeps the first unit's factor at 1.
            StokPageTests.Calistir("UPDATE STOKLAR SET sto_birim1_katsayi=1");
            StokPageTests.Calistir("UPDATE STOKLAR SET sto_toptan_vergi_yeni=1 WHERE sto_kod='S1'");
            AppBase.KullaniciParametreleri._GetParametre(ziyaretDisi).Deger = "1";
            AppBase.KullaniciParametreleri._GetParametre("DefaultCariKodu").Deger = "120.01";
            AppBase._vergitanimlari[1] = new Mikro.Vergiler.VergiTanimi { KisaAdi = "KDV", UzunAdi = "KDV %20", Yuzde = 20 };

            MenuTests.AnaSayfaAc(host);
            MenuTests.Dokun(host, MenuTests.AnaMenu(host), "Evrak Girişi");
            MenuTests.Dokun(host, MenuTests.AltMenu(host), AppBase.GetEvrakIsmi(tip, false, false, false));
            return host.WaitForPage<EvrakGirisi>();
        }

        /// <summary>
        /// The person taps a row of the list of the pop-up open over the page (the basket's own list has the
        /// same name, lv_liste).
        /// </summary>
        internal static void AcikListedeSec(AppHost host, EvrakGirisi sayfa, int satir)
        {
            var liste = (ListView)sayfa.Popup.GetType().GetField("lv_liste", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(sayfa.Popup);
            Device.BeginInvokeOnMainThread(() => liste.SelectedItem = liste.ItemsSource.Cast<object>().ElementAt(satir));
            host.Phone.RunUntilIdle();
        }
    }
}
