/*
 * Handles the photo side of the same page class and its exit flow. The constructor sets the title,
 * hooks the navigation bar's back event and starts _ziyaret as an empty record. Each camera or
 * gallery handler takes or picks one image, shows it in one of six image views and stores its
 * bytes, read by ReadFully, in the matching zyrt_ field. The bar's back event always asks for
 * confirmation. The hardware back button does so only when no Popup is open, and otherwise tries
 * to hide the popup.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class ZiyaretiBitir : ContentPage
    {
        /// <summary>
        /// Starts as a fresh empty record in the constructor. The photo handlers write captured
        /// image bytes into it.
        /// </summary>
        Temsilciler.Ziyaret _ziyaret;
        /// <summary>
        /// When non-null, the hardware back button tries to hide this popup instead of offering to
        /// leave.
        /// </summary>
        public Gorunumler.Parcalar.PopupGorunumBase Popup;
        /// <summary>
        /// Last size passed to OnSizeAllocated, starting at 0 until the first layout.
        /// </summary>
        double width = 0;
        double height = 0;

        /// <summary>
        /// The visit's photos page: the main photo and the five custom ones, taken or picked, go into its record.
        /// </summary>
        public ZiyaretiBitir()
        {
            InitializeComponent();
            v_navigasyon.BaslikText = AppResource.anamenu_ziyareti_bitir;
            // Back taps on the navigation bar go through Kapat, the same confirmation used by the
            // hardware back button when no popup is open.
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;
            _ziyaret = new Temsilciler.Ziyaret();
        }

        private void Navigasyon_OnGeriClicked()
        {
            Kapat();
        }

        /// <summary>
        /// Always returns true, so the platform never performs its own back navigation. Popup is
        /// cleared only when _Hide returns true; otherwise it stays set and the next press tries
        /// again.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (Popup == null)
                Kapat();
            else
            if (Popup._Hide())
                Popup = null;

            return true;
        }

        /// <summary>
        /// async void, so callers continue immediately. The page is popped only if the user picks
        /// the "yes" button of the alert.
        /// </summary>
        private async void Kapat()
        {
            if (await DisplayAlert(AppResource.genel_onay, AppResource.genel_cikis_yapmak_istiyor_musunuz,
                       AppResource.genel_evet, AppResource.genel_vazgec))
            {
                CikisYap();
            }
        }

        private void CikisYap()
        {
            // PopAsync is not awaited, so GC.Collect runs while the pop may still be in progress.
            Navigation.PopAsync();
            GC.Collect();
        }
        /// <summary>
        /// Disposes the popup if one exists. Popup is then null in every case, so the next hardware
        /// back press offers to leave.
        /// </summary>
        public void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();
            Popup = null;
            GC.Collect();
        }

        public void HataGoster(string baslik, string text)
        {
            // The loading overlay is hidden first so that the alert is not left behind it. The
            // alert is not awaited, so this method returns at once.
            UserDialogs.Instance.HideLoading();

            DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // The stored size is updated only when either dimension differs. this.width and
            // this.height are the fields, and the bare names are the parameters.
            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            GC.Collect();
        }

        private async void B_fotograf_cek_Clicked(object sender, EventArgs e)
        {
            // Uses the rear camera, saves a copy to the device album under "Fenvelia_Ziyaretler",
            // and sets JPEG quality to 80 on the plugin's 0–100 scale. Name is null, so the plugin
            // chooses the file name.
            MediaFile photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80,
            });

            // The plugin returns null when the user cancels the camera. Nothing changes in that
            // case, so an earlier photo and its bytes are kept.
            if (photo == null)
                return;

            // The stream factory calls GetStream each time the image loads, so display and the
            // byte copy below each read their own stream.
            i_fotograf.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            // Replaces any earlier main-photo bytes with the new image's full contents.
            _ziyaret.zyrt_Fotograf = ReadFully(photo.GetStream());
        }
        private async void B_fotograf_sec_Clicked(object sender, EventArgs e)
        {
            // Opens the gallery picker. Unlike the camera handlers, no album copy or compression
            // options apply, and null means the user cancelled.
            MediaFile photo = await CrossMedia.Current.PickPhotoAsync();

            if (photo == null)
                return;

            i_fotograf.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            _ziyaret.zyrt_Fotograf = ReadFully(photo.GetStream());
        }
        /// <summary>
        /// Same steps as the main-photo handlers, but targeting i_ozel_fotograf_1 and
        /// zyrt_Temsilci_Ozel_01_Fotograf. The take/pick pairs for custom photos 2 to 5 differ only
        /// in those two targets.
        /// </summary>
        private async void B_ozel_fotograf_1_cek_Clicked(object sender, EventArgs e)
        {
            MediaFile photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80,
            });

            if (photo == null)
                return;

            i_ozel_fotograf_1.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            _ziyaret.zyrt_Temsilci_Ozel_01_Fotograf = ReadFully(photo.GetStream());
        }
        private async void B_ozel_fotograf_1_sec_Clicked(object sender, EventArgs e)
        {
            MediaFile photo = await CrossMedia.Current.PickPhotoAsync();

            if (photo == null)
                return;

            i_ozel_fotograf_1.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            _ziyaret.zyrt_Temsilci_Ozel_01_Fotograf = ReadFully(photo.GetStream());
        }
        private async void B_ozel_fotograf_2_cek_Clicked(object sender, EventArgs e)
        {
            MediaFile photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80,
            });

            if (photo == null)
                return;

            i_ozel_fotograf_2.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            _ziyaret.zyrt_Temsilci_Ozel_02_Fotograf = ReadFully(photo.GetStream());
        }
        private async void B_ozel_fotograf_2_sec_Clicked(object sender, EventArgs e)
        {
            MediaFile photo = await CrossMedia.Current.PickPhotoAsync();

            if (photo == null)
                return;

            i_ozel_fotograf_2.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            _ziyaret.zyrt_Temsilci_Ozel_02_Fotograf = ReadFully(photo.GetStream());
        }
        private async void B_ozel_fotograf_3_cek_Clicked(object sender, EventArgs e)
        {
            MediaFile photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80,
            });

            if (photo == null)
                return;

            i_ozel_fotograf_3.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            _ziyaret.zyrt_Temsilci_Ozel_03_Fotograf = ReadFully(photo.GetStream());
        }
        private async void B_ozel_fotograf_3_sec_Clicked(object sender, EventArgs e)
        {
            MediaFile photo = await CrossMedia.Current.PickPhotoAsync();

            if (photo == null)
                return;

            i_ozel_fotograf_3.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            _ziyaret.zyrt_Temsilci_Ozel_03_Fotograf = ReadFully(photo.GetStream());
        }

        private async void B_ozel_fotograf_4_cek_Clicked(object sender, EventArgs e)
        {
            MediaFile photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80,
            });

            if (photo == null)
                return;

            i_ozel_fotograf_4.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            _ziyaret.zyrt_Temsilci_Ozel_04_Fotograf = ReadFully(photo.GetStream());
        }
        private async void B_ozel_fotograf_4_sec_Clicked(object sender, EventArgs e)
        {
            MediaFile photo = await CrossMedia.Current.PickPhotoAsync();

            if (photo == null)
                return;

            i_ozel_fotograf_4.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            _ziyaret.zyrt_Temsilci_Ozel_04_Fotograf = ReadFully(photo.GetStream());
        }
        private async void B_ozel_fotograf_5_cek_Clicked(object sender, EventArgs e)
        {
            MediaFile photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear,
                SaveToAlbum = true,
                Directory = "Fenvelia_Ziyaretler",
                Name = null,
                CompressionQuality = 80,
            });

            if (photo == null)
                return;

            i_ozel_fotograf_5.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            _ziyaret.zyrt_Temsilci_Ozel_05_Fotograf = ReadFully(photo.GetStream());
        }
        private async void B_ozel_fotograf_5_sec_Clicked(object sender, EventArgs e)
        {
            MediaFile photo = await CrossMedia.Current.PickPhotoAsync();

            if (photo == null)
                return;

            i_ozel_fotograf_5.Source = ImageSource.FromStream(() =>
            {
                return photo.GetStream();
            });

            _ziyaret.zyrt_Temsilci_Ozel_05_Fotograf = ReadFully(photo.GetStream());
        }

        /// <summary>
        /// Copies a stream into a byte array in 16 KB chunks until Read returns 0. For example, a
        /// 40,000-byte stream is read as 16,384, 16,384 and 7,232 bytes, then 0, giving a
        /// 40,000-byte array. Reading starts at the stream's current position. The input is not
        /// rewound or disposed here.
        /// </summary>
        public static byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }
    }
}
