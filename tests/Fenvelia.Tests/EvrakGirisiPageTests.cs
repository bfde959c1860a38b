using System.Collections.Generic;
using System.Linq;
using Fenvelia.Mikro.Kasalar;
using Fenvelia.Mikro.ParametreTanimlari;
using Fenvelia.Mikro.TablolarV16;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The document pages' pickers, opened over a page as the document entry opens them. The app's start
    /// (PlasiyerUygulamasi, Giris, EvrakGirisi) is not in the build yet, so the phone is the platform stand-in
    /// alone and the user's settings are set the way Giris sets them after a login.
    /// </summary>
    [Collection("AppBase")]
    public class KasaSecimiPageTests
    {
        /// <summary>A control the XAML names (x:Name keeps it in a field of the view), as the phone finds it.</summary>
        static T Alan<T>(object gorunum, string isim)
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
}
