/*
 * Checks how the app starts through AppHost. A new phone must reach FirmaEkleme. Once a company
 * row is in the companies database, a restart must land on Giris with that company listed and its
 * labels, version and device id filled. The second test writes the row straight into the SQLite
 * file at AppBase.GetFirmalarDbPath. It then calls host.Restart, so the start path reads the
 * database again and finds the row.
 */
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.FenveliaFirmaBilgileri;
using Fenvelia.Mikro.Locale.Resx;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>The app's start on the phone: MainActivity, PlasiyerUygulamasi, Giris.</summary>
    public class StartTests
    {
        [Fact]
        public void A_new_phone_opens_FirmaEkleme_at_the_first_start()
        {
            using (var host = AppHost.Start())
            {
                host.WaitForPage<FirmaEkleme>();
            }
        }

        [Fact]
        public void The_start_shows_Giris_with_the_stored_companies()
        {
            using (var host = AppHost.Start())
            {
                // The row is written only after the first page has appeared, so the restart below
                // is the start that sees it.
                host.WaitForPage<FirmaEkleme>();
                // The company row as FirmaEkleme stores it once the vendor's server has accepted the company.
                using (var sqlite = new SqliteHelper())
                {
                    sqlite.Open(AppBase.GetFirmalarDbPath(), false);
                    FenveliaFirmaBilgileriSqlite.FirmaEkle(sqlite.GetConnection(), "4711", "127.0.0.1:5081", "127.0.0.1:5081", "MikroDB_V16_DEMO");
                }

                host.Restart();

                host.WaitForPage<Giris>();
                // The one stored company is the picker's only item, and it is selected at index 0.
                Assert.Equal(new[] { "4711" }, host.PickerItems("picker_firma_id"));
                Assert.Equal(0, host.Find<Xamarin.Forms.Picker>("picker_firma_id").SelectedIndex);
                Assert.Equal(AppResource.giris_firma + " :", host.Text("l_firma_id"));
                Assert.Equal(AppResource.giris_kullanici_girisi, host.Text("b_kullanici_girisi"));
                Assert.Equal("Fenvelia Mikro v3.20.26", host.Text("l_versiyon"));
                // The expected device id is read straight from Android's Settings.Secure
                // AndroidId, the same value the label should show.
                string androidId = Android.Provider.Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                Assert.Equal(androidId, host.Text("l_device_id"));
            }
        }
    }
}
