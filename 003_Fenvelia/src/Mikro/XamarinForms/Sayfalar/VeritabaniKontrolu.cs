/*
 * Compares each table's row count on the device with the service side for the same tables. Each
 * time the page appears, the work runs off the UI thread. The device counts are read with SELECT
 * COUNT(*). Then one service call receives the whole table list. Finally the list and any error
 * are set on the main thread.
 */
using Fenvelia.Mikro.RestServisleri;
using Fenvelia.Mikro.Senkronizasyon;
using Fenvelia.Mikro.TablolarV16;
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// The menu's database check: every table of TabloHelperV16 with the service's and the
    /// device's record counts, one VeritabaniKontroluCell a table.
    /// </summary>
    public class VeritabaniKontrolu : ContentPage
    {
        ListView lv_tablolar;

        public VeritabaniKontrolu()
        {
            Title = AppResource.veritabani_kontrolu;
            lv_tablolar = new ListView() { ItemTemplate = new DataTemplate(typeof(VeritabaniKontroluCell)), HasUnevenRows = true };
            Content = lv_tablolar;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Kontrol reads the database and calls the service, so it runs on a pool thread and
            // touches the UI only through BeginInvokeOnMainThread.
            System.Threading.Tasks.Task.Run(() => Kontrol());
        }

        void Kontrol()
        {
            List<TabloV16> tablolar = TabloHelperV16.GetTumTablolar();
            SqliteConnection connection = AppBase.GetDbConnectionSync();
            foreach (TabloV16 tablo in tablolar)
            {
                // Guncellenecek is set for every table before counting, whether or not the count
                // succeeds.
                tablo.Guncellenecek = GuncellemeServisi.Guncellenecek(tablo);
                try
                {
                    using (SqliteCommand command = new SqliteCommand("SELECT COUNT(*) FROM " + tablo.TabloAdi, connection))
                        tablo.OfflineKayitSayisi = Convert.ToInt64(command.ExecuteScalar());
                }
                catch
                {
                    // A table that cannot be counted shows zero instead of stopping the loop for
                    // the remaining tables.
                    tablo.OfflineKayitSayisi = 0;
                }
            }

            string hata = "";
            ServisKontrolu servis_kontrolu = new ServisKontrolu(1);
            // The service is called only when the check reports it running; otherwise only the
            // unreachable-service message is set.
            if (servis_kontrolu.Sonuc != Enumler.enum_servis_kontrol_sonuc.ServisCalisiyor)
                hata = AppResource.guncelleme_servise_erisilemedi;
            else
            {
                RestReturnString sonuc = new ServerFenveliaRestService().V16_GetTabloKayitSayilariV2(servis_kontrolu.ServisAdresi, AppBase._FirmaID, AppBase._MikroDBName, AppBase._KullaniciAdi,
                    AppBase.FenveliaPlatformTools.EncryptText("ENCRYPTION_KEY_PLACEHOLDER", AppBase._Sifre, true), tablolar, TimeSpan.FromMinutes(1));
                if (sonuc.HasError)
                    hata = sonuc.ErrorMessage != "" ? sonuc.ErrorMessage : AppResource.guncelleme_servise_erisilemedi;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                // The list is shown even when the service failed, and the alert appears over it.
                lv_tablolar.ItemsSource = tablolar;
                if (hata != "")
                    DisplayAlert(AppResource.genel_hata, hata, AppResource.genel_tamam);
            });
        }
    }
}
