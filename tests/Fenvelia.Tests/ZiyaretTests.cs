using System;
using System.IO;
using System.Linq;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.ParametreTanimlari;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// Starting a visit, behind the licence check (CariPageTests.OturumAc). The page is opened as
    /// AnaSayfa.MenuTiklama's menu tag "temsilci_ziyarete_basla" opens it; the phone's
    /// location is the Geolocator's fix, which the test sets.
    /// </summary>
    public class ZiyaretTests
    {
        [Fact]
        public void A_visit_starts_near_the_address_and_is_refused_farther_than_the_parameter_allows()
        {
            using (var host = CariPageTests.OturumAc("ZiyaretCariAdresLokasyonMesafeKontrolu"))
            try
            {
                // The allowed distance (300 m) as the update stores the user's settings; Zeta Gida's address in Izmir.
                EvrakTestVeritabani.Calistir(AppBase.GetDbConnectionSync(), "INSERT INTO _FENVELIA_PARAMETRELER (ID,ParametreProgram,ParametreUser,ParametreAnaGrubu,ParametreAltGrubu,ParametreAdi,ParametreDegeri) " +
                    "VALUES (@id,'akilli',@kullanici,'','','ZiyaretCariAdresLokasyonMesafeMaksimumMetre','300')",
                    ("@id", Guid.NewGuid().ToString()), ("@kullanici", AppBase._KullaniciAdi));
                ParametreSqlite.ParametreOku(AppBase.KullaniciParametreleri, "akilli", AppBase._KullaniciAdi, "", "");
                EvrakTestVeritabani.Calistir(AppBase.GetDbConnectionSync(), "UPDATE CARI_HESAP_ADRESLERI SET adr_gps_enlem=@enlem, adr_gps_boylam=@boylam WHERE adr_cari_kod=@kod AND adr_adres_no=1",
                    ("@enlem", 38.4237), ("@boylam", 27.1428), ("@kod", "120.01"));

                // AnaSayfa.MenuTiklama, temsilci_ziyarete_basla: no visit file for today, so the page is pushed.
                string ziyaretDosyasi = KayitZiyaretTests.ZiyaretDosyasi();
                Assert.False(File.Exists(ziyaretDosyasi));
                Device.BeginInvokeOnMainThread(async () => await host.Page.Navigation.PushAsync(new ZiyareteBasla(), false));
                host.WaitForPage<ZiyareteBasla>();

                // The page opens with the customer list: the person picks Zeta Gida, then its address.
                var satirlar = host.Rows("lv_liste");
                host.Row("lv_liste", satirlar.IndexOf(satirlar.Single(s => s.Contains("Zeta Gida"))));
                host.Tap("l_cari_adres");
                host.Row("lv_liste", 0);
                Assert.Equal("120.01", host.Text("l_cari_kod"));

                // About 1.1 km away: refused with the page's message, nothing kept.
                CrossGeolocator.Position = new Position(38.4337, 27.1428);
                host.Tap("b_lokasyon_bul");
                host.WaitFor(() => host.Text("l_adreseuzaklik") != "", "the distance to the address");
                host.Tap("b_onay");
                Assert.Contains("Adrese olan mesafe izin verilen 300 metreden daha fazla.", host.WaitForDialog().Message);
                host.Answer(AppResource.genel_tamam);
                Assert.False(File.Exists(ziyaretDosyasi));

                // About 40 m away: the visit starts and is kept in today's visit file.
                CrossGeolocator.Position = new Position(38.4240, 27.1430);
                host.Tap("b_lokasyon_bul");
                host.Tap("b_onay");
                host.WaitFor(() => !(host.Page is ZiyareteBasla), "the page to close");
                Ziyaret ziyaret;
                using (var dosya = File.OpenRead(ziyaretDosyasi))
                    ziyaret = Ziyaret.ReadFromStream(dosya);
                Assert.Equal("120.01", ziyaret.zyrt_Cari_Kodu);
                Assert.Equal(1, ziyaret.zyrt_Cari_Adres_No);
                Assert.Equal(38.4240, ziyaret.zyrt_Baslama_Enlem, 3);
            }
            finally { CrossGeolocator.Position = null; }
        }
    }
}
