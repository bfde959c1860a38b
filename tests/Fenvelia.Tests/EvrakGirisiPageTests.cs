using System.Collections.Generic;
using System.Linq;
using Fenvelia.Mikro.Kasalar;
using Fenvelia.Mikro.ParametreTanimlari;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Xamarin.Forms;
using Xunit;
using static Fenvelia.Tests.KasaSecimiPageTests;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The document pages' pickers, opened over a page as the document entry opens them. The phone is the
    /// platform stand-in alone and the user's settings are set the way Giris sets them after a login.
    /// </summary>
    [Collection("AppBase")]
    public class KasaSecimiPageTests
    {
        /// <summary>A control the XAML names (x:Name keeps it in a field of the view), as the phone finds it.</summary>
        internal static T Alan<T>(object gorunum, string isim)
        {
            return (T)gorunum.GetType().GetField(isim, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(gorunum);
        }

        [Fact]
        public void Choosing_a_cash_box_searches_the_list_and_hands_back_the_tapped_box()
        {
            Android.OS.Looper.PrepareMainLooper();
            Forms.Init(new Android.App.Activity(), null);
            var db = EvrakTestVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_KASALAR());
            EvrakTestVeritabani.Calistir(db, "INSERT INTO KASALAR (kas_kod,kas_isim,kas_tip,kas_doviz_cinsi,kas_firma_no) VALUES ('K1','Merkez Kasa',0,0,0),('K2','Sube Kasa',0,0,0),('K3','Cek Kasasi',1,0,0)");
            AppBase.KullaniciParametreleri = ParametrelerDefault.MobilKullanici("ali");

            var anayapi = new AbsoluteLayout();
            var sayfa = new ContentPage { Content = anayapi };
            var secim = new KasaSecimi(sayfa, anayapi, new KasaSecimiSettings { kasatipi = Mikro.Enumler.enum_kas_tip.NakitKasasi });
            List<Kasa> secilen = null;
            secim.OnItemSelected += (sender, tag, liste) => secilen = liste;
            secim.Show();

            var lv_liste = Alan<ListView>(secim, "lv_liste");
            Assert.Equal(new[] { "K1", "K2" }, lv_liste.ItemsSource.Cast<KasaListItem>().Select(k => k.kas_kod));

            // The person types in the search box of the picker's title bar.
            Alan<Entry>(Alan<object>(secim, "v_navigasyon"), "e_arama").Text = "sube";
            var gorunen = lv_liste.ItemsSource.Cast<KasaListItem>().ToList();
            Assert.Equal(new[] { "K2" }, gorunen.Select(k => k.kas_kod));

            lv_liste.SelectedItem = gorunen[0];

            Assert.Equal("K2", secilen.Single().kas_kod);
            Assert.Equal("Sube Kasa", secilen.Single().kas_isim);
        }
    }
    /// <summary>
    /// A quantity entered by formula (StokSepeteEkleme opens it for a stock whose quantity is measured): the user's
    /// settings say which measures show and how each one joins the running result.
    /// </summary>
    [Collection("AppBase")]
    public class FormulleMiktarGirisiPageTests
    {
        [Fact]
        public void The_measures_typed_join_by_the_user_settings_and_confirming_hands_back_the_quantity()
        {
            Android.OS.Looper.PrepareMainLooper();
            Forms.Init(new Android.App.Activity(), null);
            // The phone is Turkish: the page reads a typed "1.5" as 1,5.
            var kultur = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
            try
            {
                AppBase.KullaniciParametreleri = ParametrelerDefault.MobilKullanici("ali");
                // Length times width, less the waste: measure 2 multiplies, measure 3 subtracts, 4 and 5 stay out.
                AppBase.KullaniciParametreleri._GetParametre("FormulMiktarIslem2").Deger = ((int)Mikro.Enumler.enum_formul_miktar_islem_tipi.Carpma).ToString();
                AppBase.KullaniciParametreleri._GetParametre("FormulMiktarIslem3").Deger = ((int)Mikro.Enumler.enum_formul_miktar_islem_tipi.Cikarma).ToString();

                var anayapi = new AbsoluteLayout();
                var sayfa = new ContentPage { Content = anayapi };
                var giris = new FormulleMiktarGirisi(sayfa, anayapi, new FormulleMiktarGirisiSettings { Tag = "miktar" }, 2, 1, 0, 9, 9);
                double sonuc = -1;
                string tag = null;
                giris.OnChanged += (sender, t, o1, o2, o3, o4, o5, miktar) => { tag = t; sonuc = miktar; };
                giris.Show();
                Assert.Equal("2", Alan<Label>(giris, "l_miktar_sonuc").Text);

                Alan<Entry>(giris, "e_olcu2").Text = "1.5";
                Alan<Entry>(giris, "e_olcu3").Text = "0.25";
                Assert.Equal("2,75", Alan<Label>(giris, "l_miktar_sonuc").Text);

                ((IButtonController)Alan<Button>(giris, "b_onayla")).SendClicked();
                Assert.Equal("miktar", tag);
                Assert.Equal(2.75, sonuc, 6);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = kultur;
            }
        }
    }
    /// <summary>
    /// The invoice a return belongs to, picked from the phone's own records of the customer (FaturaSecimi offline).
    /// </summary>
    [Collection("AppBase")]
    public class FaturaSecimiPageTests
    {
        [Fact]
        public void Picking_the_invoice_of_a_return_lists_the_customers_invoices_newest_first_and_hands_back_the_ticked_one()
        {
            Android.OS.Looper.PrepareMainLooper();
            Forms.Init(new Android.App.Activity(), null);
            var db = EvrakTestVeritabani.Ac(TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAPLAR(), TabloHelperV16.Get_MikroV16_Tablo_CARI_HESAP_HAREKETLERI());
            AppBase.KullaniciParametreleri = ParametrelerDefault.MobilKullanici("ali");
            EvrakTestVeritabani.Calistir(db, "INSERT INTO CARI_HESAPLAR (cari_kod,cari_unvan1,cari_unvan2) VALUES ('120.01','Yildiz Market',''),('120.02','Deniz Gida','')");
            foreach (var (no, seri, sira, tarih, tip, cari) in new[] {
                (1, "A", 1, "2026-11-02", 2, "120.01"), (2, "A", 2, "2026-12-01", 2, "120.01"),
                (3, "A", 3, "2026-12-05", 2, "120.02"), (4, "T", 1, "2026-12-06", 0, "120.01") })
                EvrakTestVeritabani.Calistir(db, "INSERT INTO CARI_HESAP_HAREKETLERI (cha_RECid_RECno,cha_evrakno_seri,cha_evrakno_sira,cha_tarihi,cha_evrak_tip,cha_kod) VALUES (@no,@seri,@sira,@tarih,@tip,@cari)",
                    ("@no", no), ("@seri", seri), ("@sira", sira), ("@tarih", tarih), ("@tip", tip), ("@cari", cari));

            var anayapi = new AbsoluteLayout();
            var sayfa = new ContentPage { Content = anayapi };
            var ayarlar = new Mikro.Fatura.FaturaSecimiSettings { evrak_tip = Mikro.CariHesapHareket.enum_cha_evrak_tip.Satis_Faturasi, MultiSelect = true, Tag = "iade" };
            var secim = new FaturaSecimi(sayfa, anayapi, ayarlar, "120.01");
            List<Mikro.Evraklar.GenelEvrakListItem> secilen = null;
            secim.OnFaturaSelected += (sender, tag, liste) => secilen = liste;
            secim.Show();

            var lv_liste = Alan<ListView>(secim, "lv_liste");
            var satirlar = lv_liste.ItemsSource.Cast<Mikro.Evraklar.GenelEvrakListItem>().ToList();
            Assert.Equal(new[] { 2, 1 }, satirlar.Select(f => f.cha_evrakno_sira));
            Assert.Equal("Yildiz Market", satirlar[0].cari_unvan1);

            // The person ticks the older invoice, then taps the picker's confirm mark.
            lv_liste.SelectedItem = satirlar[1];
            Assert.Null(lv_liste.SelectedItem);
            var onayla = Alan<Image>(Alan<object>(secim, "v_navigasyon"), "i_onayla");
            Assert.True(onayla.IsVisible);
            foreach (var tap in onayla.GestureRecognizers.OfType<TapGestureRecognizer>())
                tap.SendTapped(onayla);

            Assert.Equal(new[] { 1 }, secilen.Select(f => f.cha_evrakno_sira));
        }
    }
}
