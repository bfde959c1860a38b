using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.FenveliaFirmaBilgileri;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.ParametreTanimlari;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.Rapor.StokSatis;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The report pages behind the licence check: the setup writes the company row and the logged-in state as
    /// FirmaEkleme and Giris write them and the company's movements into the company database (tables by the
    /// code's own schemas); then a report is built and its page opened as AnaSayfa's report flows do.
    /// </summary>
    public class RaporPageTests
    {
        const string Firma = "4711";
        const string DbAdi = "MikroDB_V16_DEMO";
        const string Kullanici = "SRV";

        static AppHost Oturum(params (string Ad, string Deger)[] parametreler)
        {
            var host = AppHost.Start();
            host.WaitFor(() => host.Page is FirmaEkleme || host.Page is Giris, "the first page");
            using (var sqlite = new SqliteHelper())
            {
                sqlite.Open(AppBase.GetFirmalarDbPath(), false);
                FenveliaFirmaBilgileriSqlite.FirmaEkle(sqlite.GetConnection(), Firma, "127.0.0.1:5081", "127.0.0.1:5081", DbAdi);
            }
            host.Restart();
            var giris = host.WaitForPage<Giris>();

            AppBase._FirmaID = Firma;
            AppBase._MikroDBName = DbAdi;
            AppBase.MikroVersiyonu = 16;
            AppBase._ana_doviz_cinsi = 0;
            if (!AppBase.FenveliaPlatformTools.Exists(AppBase.GetMikroDBNameWithPath()))
                AppBase.FenveliaPlatformTools.CreateDb(AppBase.GetMikroDBNameWithPath());
            AppBase.InitDbConnectionSync();
            FenveliaFirmaBilgileriSqlite.CreateFenveliaParametrelerTable(AppBase.GetDbConnectionSync());
            foreach (var (ad, deger) in parametreler)
                Sql("INSERT INTO _FENVELIA_PARAMETRELER (ID,ParametreProgram,ParametreUser,ParametreAnaGrubu,ParametreAltGrubu,ParametreAdi,ParametreDegeri) " +
                    "VALUES ('" + Guid.NewGuid() + "','akilli','" + Kullanici + "','','','" + ad + "','" + deger + "')");
            AppBase._KullaniciAdi = Kullanici;
            AppBase._Sifre = "1";
            AppBase.KullaniciParametreleri = ParametrelerDefault.MobilKullanici(AppBase._KullaniciAdi);
            ParametreSqlite.ParametreOku(AppBase.KullaniciParametreleri, "akilli", AppBase._KullaniciAdi, "", "");
            // The currencies, as Giris reads them from the company data before it opens AnaSayfa.
            Tablolar(TabloHelperV16.Get_MikroV16_Tablo_KUR_ISIMLERI());
            Sql("INSERT INTO KUR_ISIMLERI (Kur_No,Kur_sembol,Kur_adi) VALUES (0,'TL','Türk Lirası'),(1,'USD','Amerikan Doları')");
            AppBase._doviz_cinsi_tanimlari = Fenvelia.Mikro.Dovizler.DovizCinsiTanimlariSqlite.GetDovizCinsiTanimlari();

            Device.BeginInvokeOnMainThread(giris.AnaSayfaAc);
            host.WaitForPage<AnaSayfa>();
            return host;
        }

        static void Tablolar(params TabloV16[] tablolar)
        {
            foreach (var tablo in tablolar) tablo.TabloOlustur(AppBase.GetDbConnectionSync());
        }

        static void Sql(string sql)
        {
            using (var command = AppBase.GetDbConnectionSync().CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Pushes a report page on the main page's navigation, as AnaSayfa does when the report is built.</summary>
        static T Ac<T>(AppHost host, Func<T> sayfa) where T : Page
        {
            var ana = host.Page;
            Device.BeginInvokeOnMainThread(() => ana.Navigation.PushAsync(sayfa(), false));
            return host.WaitForPage<T>();
        }

        /// <summary>The person taps a row of the list pop-up open on the page (the innermost one).</summary>
        static void PopupSatiri(AppHost host, string metin)
        {
            var acik = new List<GenelListSecimi>();
            void Ara(Element e)
            {
                if (e is GenelListSecimi g) acik.Add(g);
                foreach (var c in ((IElementController)e).LogicalChildren) Ara(c);
            }
            host.WaitFor(() => { acik.Clear(); Ara(host.Page); return acik.Count > 0; }, "a list pop-up");
            var liste = acik.Last().FindByName<ListView>("lv_liste");
            int sira = ((IEnumerable<object>)liste.ItemsSource).Select(o => ((Fenvelia.Mikro.Utility.GenelList)o).Text).ToList().IndexOf(metin);
            Assert.True(sira >= 0, metin + " is not in the pop-up");
            liste.NotifyRowTapped(sira, null);
            host.Phone.RunUntilIdle();
        }

        // ---- stock sales ----

        static void SatisHareketleri()
        {
            Tablolar(TabloHelperV16.Get_MikroV16_Tablo_STOK_HAREKETLERI(), TabloHelperV16.Get_MikroV16_Tablo_STOK_HAREKETLERI_OZET(),
                TabloHelperV16.Get_MikroV16_Tablo_STOKLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR());
            Sql("INSERT INTO STOKLAR (sto_kod,sto_isim) VALUES ('A','Elma'),('B','Armut')");
            Sql("INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1) VALUES ('C1','Bir'),('C2','İki')");
            string ekle = "INSERT INTO STOK_HAREKETLERI (sth_tarih,sth_tip,sth_normal_iade,sth_stok_kod,sth_cari_kodu,sth_cikis_depo_no,sth_giris_depo_no,sth_miktar,sth_tutar,sth_iskonto1,sth_vergi,sth_har_doviz_cinsi,sth_har_doviz_kuru) VALUES ";
            Sql(ekle + "('2024-03-05 00:00:00',1,0,'A','C1',1,0,10,1000,100,0,0,1)");
            Sql(ekle + "('2024-03-08 00:00:00',1,0,'A','C2',1,0,4,400,0,0,0,1)");
            Sql(ekle + "('2024-03-09 00:00:00',1,0,'B','C2',1,0,5,250,0,0,0,1)");
        }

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

        static RaporStokSatis StokSatisAc(AppHost host, RaporStokSatisSecenekleri secenekler)
        {
            RaporStokSatisSonuc sonuc = null; RaporStokSatisSonucHam ham = null; string cevap = null;
            var rapor = new RaporStokSatisOlusturTask();
            rapor.OnRaporStokSatisOlusturTaskBitti += (o, s, h, sec, c) => { sonuc = s; ham = h; cevap = c; };
            rapor.Baslat(secenekler);
            Assert.False(cevap.StartsWith("Hata"), cevap);
            return Ac(host, () => new RaporStokSatis(sonuc, ham, secenekler, ""));
        }

        [Fact]
        public void Stock_sales_list_each_stock_with_the_period_total()
        {
            using (var host = Oturum(("RaporStokSatisToplamTutar1Goster", "1"), ("RaporStokSatisSatirTutar1Goster", "1")))
            {
                SatisHareketleri();
                StokSatisAc(host, SatisSecenekleri(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 23, 59, 59)));

                host.WaitFor(() => host.Rows("lv_liste").Count == 2, "the report rows");
                var satirlar = host.Rows("lv_liste");
                Assert.Contains("Elma", satirlar[0]);
                Assert.Contains("Armut", satirlar[1]);
                Assert.StartsWith("1.550,00", host.Text("l_tutar1"));   // (1000 - 100) + 400 + 250
            }
        }
    }
}
