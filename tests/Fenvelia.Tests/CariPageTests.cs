using System.Linq;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The customer screens, behind the licence check: the setup writes the company row and the
    /// logged-in state as FirmaEkleme and Giris write them, creates the company's customer tables with the
    /// code's own schemas (TabloHelperV16) and fills them as the update does, then Giris stays open.
    /// </summary>
    public class CariPageTests
    {
        const string Firma = "4711";
        const string DbAdi = "MikroDB_V16_DEMO";
        const string Kullanici = "SRV";

        [Fact]
        public void The_customer_list_shows_the_customers_and_a_search_narrows_it()
        {
            using (var host = OturumAc())
            {
                CariSecimiAc(host);
                Assert.Equal(3, host.Rows("lv_liste").Count);

                host.Type("e_arama", "market");
                var satirlar = host.Rows("lv_liste");
                Assert.Single(satirlar);
                Assert.True(satirlar[0].Contains("Alfa Market"), satirlar[0]);

                host.Type("e_arama", "");
                Assert.Equal(3, host.Rows("lv_liste").Count);
            }
        }

        const int AramaServisPortu = 5105;

        [Fact]
        public void A_search_with_Turkish_letters_finds_the_companys_customer_and_stock()
        {
            var servis = LoginUpdateTests.ServisBaslat(AramaServisPortu);
            try
            {
                // A new phone updated from the company service, its lists showing names; the person searches
                // Cari Detayı and Stok Detayı.
                using (var host = RaporPageTests.Guncellenmis(AramaServisPortu, ("ListelemeCariIsmiGoster", "1"), ("ListelemeCariUnvan1Goster", "1"),
                    ("ListelemeStokIsmiGoster", "1")))
                {
                    void Ara(string grup, string sayfa, string arama, string bulunan)
                    {
                        MenuTests.Dokun(host, MenuTests.AnaMenu(host), grup);
                        MenuTests.Dokun(host, MenuTests.AltMenu(host), sayfa);
                        host.WaitFor(() => host.Rows("lv_liste").Count > 1, "the list");
                        host.Type("e_arama", arama);
                        host.WaitFor(() => host.Rows("lv_liste").Count == 1 && host.Rows("lv_liste")[0].Contains(bulunan), bulunan);
                    }

                    Ara(AppResource.anamenu_cari, AppResource.anamenu_cari_detayi, "güneş", "Güneş Market");
                    host.Back();
                    Ara("Stok", AppResource.anamenu_stok_detayi, "pirinç", "Baldo Pirinç 1 kg");
                }
            }
            finally { servis.Kill(true); servis.WaitForExit(10000); }
        }

        [Fact]
        public void Only_customers_with_open_orders_shows_those_whose_orders_are_not_all_delivered()
        {
            using (var host = OturumAc())
            {
                // 120.01's order is fully delivered, 120.03's is not.
                string sip = "INSERT INTO SIPARISLER (sip_Guid,sip_musteri_kod,sip_tip,sip_cins,sip_evrakno_seri,sip_evrakno_sira,sip_tarih,sip_miktar,sip_teslim_miktar,sip_kapat_fl) VALUES (randomblob(16),";
                StokPageTests.Calistir(sip + "'120.01',0,0,'S',1,'2026-12-01 00:00:00',5,5,0)");
                StokPageTests.Calistir(sip + "'120.03',0,0,'S',2,'2026-12-01 00:00:00',5,2,0)");
                CariSecimiAc(host);

                host.Tap("switch_sadece_acik_siparisi_olanlar");

                var satirlar = host.Rows("lv_liste");
                Assert.Single(satirlar);
                Assert.Contains("Beta Ltd", satirlar[0]);
            }
        }

        [Fact]
        public void A_new_customer_without_its_required_title_is_refused_and_in_full_is_queued_for_the_company()
        {
            using (var host = OturumAc("YeniCariGormeCariKod", "YeniCariDegistirmeCariKod", "YeniCariGormeCariUnvan1", "YeniCariDegistirmeCariUnvan1",
                "YeniCariZorunluCariKod", "YeniCariZorunluCariUnvan1"))
            {
                // The menu's "new customer" entry (AnaSayfa.MenuTiklama, cari_yeni_cari_olustur) opens the page.
                Device.BeginInvokeOnMainThread(async () => await host.Page.Navigation.PushAsync(new YeniCariOlustur(), false));
                host.WaitForPage<YeniCariOlustur>();

                host.Type("e_kod", "120.09");
                host.Tap("b_onay");
                var dialog = host.WaitForDialog();
                Assert.Contains("Ünvan 1 girilmek zorunda!", dialog.Message);
                host.Answer(AppResource.genel_tamam);
                Assert.Empty(EvrakKayitTests.Kuyruk());

                host.Type("e_unvan1", "Gama Insaat");
                host.Tap("b_onay");
                host.WaitFor(() => !(host.Page is YeniCariOlustur), "the page to close");

                var kayit = EvrakKayitTests.Kuyruk().Single();
                Assert.Equal(enum_AndroidAktarimTipi.CariHesap, kayit.Tipi);
                Assert.Equal(enum_EvrakAktarimDurumu.Aktarilacak, kayit.AktarimDurumu);
            }
        }

        /// <summary>
        /// The person opens the customer choice, as AnaSayfa's customer entry does (AnaSayfa.FavoriDetay: the pop-up is
        /// shown on a page laid out as AnaSayfa's, an AbsoluteLayout "anayapi").
        /// </summary>
        internal static CariSecimi CariSecimiAc(AppHost host)
        {
            CariSecimi secim = null;
            Device.BeginInvokeOnMainThread(async () =>
            {
                var anayapi = new AbsoluteLayout();
                var sayfa = new ContentPage { Content = anayapi };
                await host.Page.Navigation.PushAsync(sayfa, false);
                // The settings as AnaSayfa.FavoriDetay builds them from the user's parameters.
                var ayarlar = new CariSecimiSettings();
                ayarlar._ListelemeCariKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKoduGoster")._GetBoolean;
                ayarlar._ListelemeCariIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariIsmiGoster")._GetBoolean;
                ayarlar.SiralamaSekli = (CariSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("ListelemeCariSiralamaSekli")._GetInt;
                ayarlar.GenislikYuzdesi = 95;
                ayarlar.YukseklikYuzdesi = 95;
                var acilan = new CariSecimi(sayfa, anayapi, ayarlar);
                acilan.Show();
                secim = acilan;
            });
            host.WaitFor(() => secim != null, "the customer list");
            return secim;
        }

        /// <summary>
        /// A new phone with one company (the row FirmaEkleme stores once the vendor's server has accepted it); the
        /// state Giris writes after a successful login; the company's customers.
        /// </summary>
        internal static AppHost OturumAc(params string[] acikParametreler)
        {
            // The user's settings as the update stores them: customer codes and names are shown in the lists.
            var host = MenuTests.OturumAc(Firma, DbAdi, "127.0.0.1:5081", Kullanici, "1",
                new[] { "ListelemeCariKoduGoster", "ListelemeCariIsmiGoster", "ListelemeCariUnvan1Goster" }.Concat(acikParametreler).Select(ad => (ad, "1")).ToArray());
            var db = AppBase.GetDbConnectionSync();
            foreach (TabloV16 tablo in new[] { TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_ADRESLERI(),
                TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI(), TabloHelperV16.Get_MikroV16_Tablo_SIPARISLER() })
                tablo.TabloOlustur(db);
            StokPageTests.Calistir("INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_unvan2,cari_temsilci_kodu) VALUES " +
                "('120.01','Zeta Gida','','SRV'),('120.02','Alfa Market','','SRV'),('120.03','Beta Ltd','','SRV')");
            StokPageTests.Calistir("INSERT INTO CARI_HESAP_ADRESLERI (adr_cari_kod,adr_adres_no,adr_il,adr_temsilci_kodu) VALUES " +
                "('120.01',1,'Izmir','SRV'),('120.02',1,'Ankara','SRV'),('120.03',1,'Bursa','SRV')");
            return host;
        }
    }
}
