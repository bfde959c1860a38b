using Acr.UserDialogs;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.Utility;
using Plugin.Geolocator.Abstractions;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class ZiyaretiBitirView : ContentView
    {
        private void B_lokasyon_bul_Clicked(object sender, EventArgs e)
        {
            UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            // The task is not awaited. LokasyonBulAsync hides the loading dialog itself on every
            // path.
            LokasyonBulAsync();
        }

        async Task LokasyonBulAsync()
        {

            try
            {
                IGeolocator locator = DependencyService.Get<IGeolocator>();

                // Both the availability check and the enabled check show the same message and
                // leave the stored position unchanged.
                if (!locator.IsGeolocationAvailable)
                {
                    UserDialogs.Instance.HideLoading();
                    HataGoster(AppResource.genel_hata, AppResource.genel_gps_acik_degil);
                    return;
                }

                if (!locator.IsGeolocationEnabled)
                {
                    UserDialogs.Instance.HideLoading();
                    HataGoster(AppResource.genel_hata, AppResource.genel_gps_acik_degil);
                    return;
                }
                // The accuracy is in metres.
                locator.DesiredAccuracy = 50;

                // The wait for a fix is limited to 10 seconds. A timeout or other error ends in
                // the catch below and keeps the previous position.
                Plugin.Geolocator.Abstractions.Position position = await locator.GetPositionAsync(TimeSpan.FromSeconds(10));
                // The coordinates are narrowed to float to fit the visit fields.
                _ziyaret.zyrt_Bitis_Enlem = (float)position.Latitude;
                _ziyaret.zyrt_Bitis_Boylam = (float)position.Longitude;

            }
            catch (Exception ext)
            {
                UserDialogs.Instance.HideLoading();
                HataGoster(AppResource.genel_hata, ext.ToString());
            }
            UserDialogs.Instance.HideLoading();
            // The screen is refreshed even after an error, so it shows whatever position is
            // currently stored.
            EkranGuncelle();
        }
        private void B_onay_Clicked(object sender, EventArgs e)
        {
            // When this parameter is set, the visit cannot be closed until the location button has
            // produced a position.
            if (AppBase.KullaniciParametreleri._GetParametre("ZiyaretBaslamaBitirmeLokasyonZorunlu")._GetBoolean)
            {
                // A zero latitude is taken to mean no position was found. Only latitude is tested.
                if (_ziyaret.zyrt_Bitis_Enlem == 0)
                {
                    HataGoster(AppResource.genel_hata, "Lokasyon bulunmak zorunda.");
                    return;
                }
            }

            if (AppBase.KullaniciParametreleri._GetParametre("ZiyaretCariAdresLokasyonMesafeKontrolu")._GetBoolean)
            {
                // A zero latitude on the customer address is taken as "no known position", and the
                // whole distance check is skipped.
                if (_ziyaret.zyrt_Cari_Adres_Enlem != 0)
                {

                    bool rota_disi_mesafe_kontrolu_yap = false;
                    // Today's route for this rep is searched for an entry with both the same
                    // customer code and the same address number. A matching code with a different
                    // address counts as off-route.
                    foreach (CariRotaListItem ccc in TemsilciSqlite.GetCariRotaListItems(AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString, DateTime.Now, Fenvelia.Mikro.CariHesaplar.CariSiralamaSekli.rota_sirasi, false))
                    {
                        if (ccc.cari_kod == _ziyaret.zyrt_Cari_Kodu)
                        {
                            if (ccc.CariAdres.adr_adres_no == _ziyaret.zyrt_Cari_Adres_No)
                            {
                                rota_disi_mesafe_kontrolu_yap = true;
                                break;
                            }
                        }
                    }

                    // The distance check runs unless the visit is off today's route and
                    // RotaDisiZiyaretlerdeMesafeKontroluYapma is set. Route visits are always
                    // checked.
                    bool yapma = true;

                    if (rota_disi_mesafe_kontrolu_yap == false)
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("RotaDisiZiyaretlerdeMesafeKontroluYapma")._GetBoolean)
                        {
                            yapma = false;
                        }
                    }

                    if (yapma)
                    {
                        // The customer address is the reference point and the visit's end position
                        // is compared against it.
                        var ZiyaretBaslangicLokasyonu = new Coordinates(_ziyaret.zyrt_Cari_Adres_Enlem, _ziyaret.zyrt_Cari_Adres_Boylam);
                        var ziyaretBitisLokasyonu = new Coordinates(_ziyaret.zyrt_Bitis_Enlem, _ziyaret.zyrt_Bitis_Boylam);

                        double mesafe = CoordinatesDistanceExtensions.DistanceTo(ZiyaretBaslangicLokasyonu, ziyaretBitisLokasyonu, UnitOfLength.Kilometers);
                        double izinverilen_mesafe = AppBase.KullaniciParametreleri._GetParametre("ZiyaretCariAdresLokasyonMesafeMaksimumMetre")._GetInt;


                        bool cari_kodu_kart_olarak_bul = false;
                        // The parameter value 1 makes the lookup below treat the code as a
                        // customer card rather than an address entry. Any other value keeps it
                        // false.
                        if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
                        {
                            cari_kodu_kart_olarak_bul = true;
                        }

                        Cari cari = CariSqlite.GetCariByCariKod(_ziyaret.zyrt_Cari_Kodu, cari_kodu_kart_olarak_bul, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
                        // A non-zero value on the customer card replaces the user-wide limit for
                        // this customer only. Zero keeps the parameter value.
                        if (cari.cari_vade_fark_yuz2 != 0)
                        {
                            izinverilen_mesafe = cari.cari_vade_fark_yuz2;
                        }

                        // DistanceTo is asked for kilometres, so the distance is multiplied by
                        // 1000 to compare it with the limit in metres. For example, 0.35 km gives
                        // 350 m, which fails against a 300 m limit.
                        if (mesafe * 1000 > izinverilen_mesafe)
                        {
                            HataGoster(AppResource.genel_hata, "Adrese olan mesafe izin verilen " + izinverilen_mesafe.ToString() + " metreden daha fazla.");
                            return;
                        }
                    }

                }
            }


            // The flag is set before saving so that the stored row is marked completed.
            _ziyaret.zyrt_Tamamlandi = true;

            SqliteHelper sqlite_helper = new SqliteHelper();
            // The visit goes to the offline records database, not the main one. The connection is
            // closed and disposed whether or not the save succeeded.
            sqlite_helper.Open(AppBase.GetOfflineKayitlarDbPath());
            bool sonuc = ZiyaretSqlite.ZiyaretBitir(sqlite_helper.GetConnection(), _ziyaret);
            sqlite_helper.Close();
            sqlite_helper.Dispose();

            if (sonuc)
            {
                try
                {
                    // The name holds firm, user and today's date without zero padding, e.g. year
                    // 2023, month 5, day 9 gives "_2023_5_9.zyr".
                    string ziyaretliste = "ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + ".zyr";
                    if (File.Exists(AppBase.FenveliaPlatformTools.GetFileNameWithPath(ziyaretliste)))
                    {
                        // Any failure while removing this file is ignored, so a saved visit still
                        // leads back to the previous page.
                        File.Delete(AppBase.FenveliaPlatformTools.GetFileNameWithPath(ziyaretliste));
                    }
                }
                catch
                {

                }

                // The action is set before leaving the page so the code that reads _Action after
                // returning sees "servisbaslat".
                AppBase._Action = "servisbaslat";
                this.Navigation.PopAsync();
                return;
            }

            HataGoster(AppResource.genel_hata, AppResource.genel_kayit_edilemedi);




        }

#if ZIYARETIBITIRVIEW_ESKI // the photo handlers: the view shows no photo controls (i_fotograf ...); ZiyaretiBitir holds them
        private async void B_fotograf_cek_Clicked(object sender, EventArgs e)
        {

            // CompressionQuality is on a 0 to 100 scale. A null Name leaves the file name to the
            // plugin, and the photo is also copied to the device album under this folder.
            var storeOptions = new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80
            };

            // A null result means the user cancelled, and the existing photo is kept.
            var photo = await CrossMedia.Current.TakePhotoAsync(storeOptions);

            if (photo == null)
            {
                return;
            }

            _ziyaret.zyrt_Fotograf = ReadFully(photo.GetStream());
            // The image source lambda asks for a new stream each time it loads, so reading one
            // stream fully above does not leave the preview empty.
            i_fotograf.Source = ImageSource.FromStream(() => photo.GetStream());

        }

        private async void B_fotograf_sec_Clicked(object sender, EventArgs e)
        {

            // Picking from the gallery uses no store options, so nothing is copied to the album.
            var photo = await CrossMedia.Current.PickPhotoAsync();
            if (photo == null)
            {
                return;
            }
            i_fotograf.Source = ImageSource.FromStream(() => photo.GetStream());
            _ziyaret.zyrt_Fotograf = ReadFully(photo.GetStream());

        }

        /// <summary>
        /// The five custom photo handlers follow the same pattern as the general photo, each
        /// writing only its own field and image.
        /// </summary>
        private async void B_ozel_fotograf_1_cek_Clicked(object sender, EventArgs e)
        {
            var storeOptions = new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80
            };

            var photo = await CrossMedia.Current.TakePhotoAsync(storeOptions);

            if (photo == null)
            {
                return;
            }

            i_ozel_fotograf_1.Source = ImageSource.FromStream(() => photo.GetStream());
            _ziyaret.zyrt_Temsilci_Ozel_01_Fotograf = ReadFully(photo.GetStream());





        }

        private async void B_ozel_fotograf_1_sec_Clicked(object sender, EventArgs e)
        {

            var photo = await CrossMedia.Current.PickPhotoAsync();
            if (photo == null)
            {
                return;
            }
            i_ozel_fotograf_1.Source = ImageSource.FromStream(() => photo.GetStream());
            _ziyaret.zyrt_Temsilci_Ozel_01_Fotograf = ReadFully(photo.GetStream());
        }

        private async void B_ozel_fotograf_2_cek_Clicked(object sender, EventArgs e)
        {
            var storeOptions = new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80
            };

            var photo = await CrossMedia.Current.TakePhotoAsync(storeOptions);

            if (photo == null)
            {
                return;
            }

            i_ozel_fotograf_2.Source = ImageSource.FromStream(() => photo.GetStream());
            _ziyaret.zyrt_Temsilci_Ozel_02_Fotograf = ReadFully(photo.GetStream());



        }

        private async void B_ozel_fotograf_2_sec_Clicked(object sender, EventArgs e)
        {
            var photo = await CrossMedia.Current.PickPhotoAsync();
            if (photo == null)
            {
                return;
            }
            i_ozel_fotograf_2.Source = ImageSource.FromStream(() => photo.GetStream());
            _ziyaret.zyrt_Temsilci_Ozel_02_Fotograf = ReadFully(photo.GetStream());
        }

        private async void B_ozel_fotograf_3_cek_Clicked(object sender, EventArgs e)
        {
            var storeOptions = new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80
            };

            var photo = await CrossMedia.Current.TakePhotoAsync(storeOptions);

            if (photo == null)
            {
                return;
            }

            i_ozel_fotograf_3.Source = ImageSource.FromStream(() => photo.GetStream());
            _ziyaret.zyrt_Temsilci_Ozel_03_Fotograf = ReadFully(photo.GetStream());

        }

        private async void B_ozel_fotograf_3_sec_Clicked(object sender, EventArgs e)
        {
            var photo = await CrossMedia.Current.PickPhotoAsync();
            if (photo == null)
            {
                return;
            }
            i_ozel_fotograf_3.Source = ImageSource.FromStream(() => photo.GetStream());
            _ziyaret.zyrt_Temsilci_Ozel_03_Fotograf = ReadFully(photo.GetStream());
        }
        private async void B_ozel_fotograf_4_cek_Clicked(object sender, EventArgs e)
        {

            var storeOptions = new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80
            };

            var photo = await CrossMedia.Current.TakePhotoAsync(storeOptions);

            if (photo == null)
            {
                return;
            }

            i_ozel_fotograf_4.Source = ImageSource.FromStream(() => photo.GetStream());
            _ziyaret.zyrt_Temsilci_Ozel_04_Fotograf = ReadFully(photo.GetStream());

        }

        private async void B_ozel_fotograf_4_sec_Clicked(object sender, EventArgs e)
        {
            var photo = await CrossMedia.Current.PickPhotoAsync();
            if (photo == null)
            {
                return;
            }
            i_ozel_fotograf_4.Source = ImageSource.FromStream(() => photo.GetStream());
            _ziyaret.zyrt_Temsilci_Ozel_04_Fotograf = ReadFully(photo.GetStream());
        }

        private async void B_ozel_fotograf_5_cek_Clicked(object sender, EventArgs e)
        {

            var storeOptions = new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80
            };

            var photo = await CrossMedia.Current.TakePhotoAsync(storeOptions);

            if (photo == null)
            {
                return;
            }

            i_ozel_fotograf_5.Source = ImageSource.FromStream(() => photo.GetStream());
            _ziyaret.zyrt_Temsilci_Ozel_05_Fotograf = ReadFully(photo.GetStream());



        }

        private async void B_ozel_fotograf_5_sec_Clicked(object sender, EventArgs e)
        {
            var photo = await CrossMedia.Current.PickPhotoAsync();
            if (photo == null)
            {
                return;
            }
            i_ozel_fotograf_5.Source = ImageSource.FromStream(() => photo.GetStream());
            _ziyaret.zyrt_Temsilci_Ozel_05_Fotograf = ReadFully(photo.GetStream());
        }





#endif
        public void HataGoster(string baslik, string text)
        {
            UserDialogs.Instance.HideLoading();
            // A view has no DisplayAlert of its own: the page on screen shows the message.
            Application.Current.MainPage.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
        /// <summary>
        /// Copies the rest of the stream into a new array and leaves the stream open. An empty
        /// stream gives an empty array.
        /// </summary>
        public static byte[] ReadFully(Stream input)
        {
            // 16 KB chunks keep each read small while MemoryStream grows as needed.
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                // Read returns 0 only at the end of the stream. A shorter count just means another
                // loop.
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }
    }
}
