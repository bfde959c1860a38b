/*
 * Shows a full-screen progress overlay while a GuncellemeServisi run executes on a thread-pool
 * task. The constructor only wires the service events. StartGuncelleme inflates the XAML, covers
 * the whole parent AbsoluteLayout with this view and starts the run. When the
 * KullaniciParametreleri flag SenkronizasyondaLokasyonKaydet is true, a geolocator lookup runs
 * first and fills Enlem and Boylam before Baslat gets them. Each service event handler pushes its
 * label and progress bar changes through Device.BeginInvokeOnMainThread. An error message or
 * completion removes the overlay, and completion then raises OnGuncellemeBitti with the
 * LisansHatasi flag the service reported.
 */
using Fenvelia.Mikro.Senkronizasyon;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class Guncelleme : ContentView
    { 
        /// <summary>
        /// Set by the constructor: _parent_view is the layout the overlay is added to and removed
        /// from, and _parent_page shows error alerts.
        /// </summary>
        ContentPage _parent_page = null;
        AbsoluteLayout _parent_view = null;


        /// <summary>
        /// Created and subscribed in the constructor; Baslat is later invoked on it from a
        /// background task.
        /// </summary>
        GuncellemeServisi guncellemeservisi = null;

        /// <summary>
        /// Last values reported by the service, kept so that a max or progress update can redraw
        /// the "progress/max" text with the other, earlier number.
        /// </summary>
        string _Progress1Baslik = "";
        int _Progress1Max = 0;
        int _Progress1Progress = 0;

        string _Progress2Baslik = "";
        string _Progress2SubTitle = "";
        int _Progress2Max = 0;
        int _Progress2Progress = 0;

        /// <summary>
        /// Handed to Baslat unchanged; this class never looks inside it.
        /// </summary>
        object _GuncellenecekTablo = null;

        /// <summary>
        /// Coordinates sent to Baslat; they stay 0 unless LokasyonBulAsync gets a position.
        /// </summary>
        double Enlem = 0;
        double Boylam = 0;

        /// <summary>
        /// Raised on the main thread after the overlay has been removed.
        /// </summary>
        public delegate void GuncellemeHandler(bool LisansHatasi);
        public event GuncellemeHandler OnGuncellemeBitti;


        public Guncelleme(ContentPage parent_page, AbsoluteLayout parent_view, object GuncellenecekTablo)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _GuncellenecekTablo = GuncellenecekTablo; 

            guncellemeservisi = new GuncellemeServisi();
            guncellemeservisi.OnGuncellemeBasladi += Guncellemeservisi_OnGuncellemeBasladi;
            guncellemeservisi.OnGuncellemeBitti += Guncellemeservisi_OnGuncellemeBitti;
            guncellemeservisi.OnHataMesajiGoster += Guncellemeservisi_OnHataMesajiGoster; ;
            guncellemeservisi.OnProgress1BaslikChanged += Guncellemeservisi_OnProgress1BaslikChanged;
            guncellemeservisi.OnProgress1MaxChanged += Guncellemeservisi_OnProgress1MaxChanged;
            guncellemeservisi.OnProgress1ProgressChanged += Guncellemeservisi_OnProgress1ProgressChanged;
            guncellemeservisi.OnProgress2BaslikChanged += Guncellemeservisi_OnProgress2BaslikChanged;
            guncellemeservisi.OnProgress2AltBaslikChanged += Guncellemeservisi_OnProgress2AltBaslikChanged;
            guncellemeservisi.OnProgress2MaxChanged += Guncellemeservisi_OnProgress2MaxChanged;
            guncellemeservisi.OnProgress2ProgressChanged += Guncellemeservisi_OnProgress2ProgressChanged;
        }

        /// <summary>
        /// InitializeComponent runs here rather than in the constructor, so the named XAML elements
        /// are null until this call; the null checks in the update methods rely on that. Each call
        /// inflates the XAML and adds the view to the parent again.
        /// </summary>
        public void StartGuncelleme(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle)
        {
            InitializeComponent();
            l_anabaslik.Text = AppResource.guncelleme_bilgiler_guncelleniyor;
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            ServisCalistir(EvrakGonder, SenkronizeEt, ParametreGuncelle);
        }

        public void SetProgress1(int value)
        {
            _Progress1Progress = value;
            try
            {
                if (pb_progressbar1 != null)
                {
                    // Multiplying by 1.0 forces floating-point division: progress 3 with max 12
                    // gives 0.25 and the label "3/12". Exceptions from the bar or label are
                    // swallowed.
                    pb_progressbar1.Progress = (1.0 * _Progress1Progress / _Progress1Max);
                    l_progressbar1text.Text = _Progress1Progress.ToString() + "/" + _Progress1Max.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The field is stored even before the XAML is loaded; once the bar exists, SetProgress2
        /// recomputes the fraction with the new max.
        /// </summary>
        public void SetProgress2Max(int value)
        {
            _Progress2Max = value;

            if (pb_progressbar2 != null)
            {
                l_progressbar2text.Text = _Progress2Progress.ToString() + "/" + _Progress2Max.ToString();
                SetProgress2(_Progress2Progress);
            }
        }
         
        /// <summary>
        /// Works like SetProgress1 for the second bar: 6 of 8 gives 0.75 and "6/8".
        /// </summary>
        public void SetProgress2(int value)
        {
            _Progress2Progress = value;
            try
            {
                if (pb_progressbar2 != null)
                {
                    pb_progressbar2.Progress = (1.0 * _Progress2Progress / _Progress2Max);
                    l_progressbar2text.Text = _Progress2Progress.ToString() + "/" + _Progress2Max.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on both completion and error; any exception from Remove is ignored.
        /// </summary>
        public void Hide()
        {
            try
            {
                _parent_view.Children.Remove(this);
            }
            catch
            {

            }
        }

        private void ServisCalistir(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle)
        {
            // This flag decides whether the location lookup comes before the run. Without it,
            // Enlem and Boylam are sent as they stand, which is 0 on a fresh instance.
            if (AppBase.KullaniciParametreleri._GetParametre("SenkronizasyondaLokasyonKaydet")._GetBoolean)
            {
                Acr.UserDialogs.UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
                // Not awaited, so ServisCalistir returns at once; LokasyonBulAsync starts the
                // service itself after the lookup.
                LokasyonBulAsync(EvrakGonder, SenkronizeEt,  ParametreGuncelle );
            }
            else
            {
                // Baslat runs on the thread pool, which keeps the UI thread free to draw progress
                // updates.
                System.Threading.Tasks.Task.Run(() =>
                {
                    guncellemeservisi.Baslat(AppBase.FenveliaPlatformTools, EvrakGonder, SenkronizeEt, ParametreGuncelle, AppBase.FenveliaPlatformTools.GetDeviceID(), AppBase.FenveliaPlatformTools.GetPicturePath(), _GuncellenecekTablo,Enlem,Boylam);
                });
            }
        }


        /// <summary>
        /// Every path hides the loading dialog and then goes on to start the service. When
        /// geolocation is unavailable or disabled, the lookup is skipped and Enlem and Boylam
        /// keep their current values.
        /// </summary>
        private async System.Threading.Tasks.Task LokasyonBulAsync(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle)
        {
            try
            {
                // Resolved through DependencyService; a null result throws inside the try and ends
                // up in the catch.
                var locator = Xamarin.Forms.DependencyService.Get<Plugin.Geolocator.Abstractions.IGeolocator>();


                if (locator.IsGeolocationAvailable == false)
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                }
                else if(locator.IsGeolocationEnabled == false)
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                }
                else
                {
                    locator.DesiredAccuracy = 50d; 
                    // Waits up to 10 seconds. A failed or null position ends up in the catch, and
                    // Enlem and Boylam keep their old values.
                    var position = await locator.GetPositionAsync(timeout: TimeSpan.FromSeconds(10));

                    // The cast through float keeps only single precision, about seven significant
                    // digits.
                    Enlem = (float)position.Latitude;
                    Boylam = (float)position.Longitude;
                }

                
            }
            catch (Exception)
            { 
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }

            Acr.UserDialogs.UserDialogs.Instance.HideLoading();

            // Starts the run with whatever coordinates the steps above left.
            System.Threading.Tasks.Task.Run(() =>
            {
                guncellemeservisi.Baslat(AppBase.FenveliaPlatformTools, EvrakGonder, SenkronizeEt, ParametreGuncelle, AppBase.FenveliaPlatformTools.GetDeviceID(), AppBase.FenveliaPlatformTools.GetPicturePath(),_GuncellenecekTablo,Enlem,Boylam);
            });
        }

        private void Guncellemeservisi_OnGuncellemeBasladi(object sender)
        {
        }

        /// <summary>
        /// Hide and the event are queued together on the main thread, so subscribers see the
        /// overlay already gone.
        /// </summary>
        private void Guncellemeservisi_OnGuncellemeBitti(object sender,bool LisansHatasi)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Hide();
                if (OnGuncellemeBitti != null)
                {
                    OnGuncellemeBitti(LisansHatasi);
                }
            });
        }

        /// <summary>
        /// HataGoster removes the overlay before the alert appears.
        /// </summary>
        private void Guncellemeservisi_OnHataMesajiGoster(object sender, string hata_mesaji)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                HataGoster(AppResource.genel_hata, hata_mesaji);
            });
        }

        private void Guncellemeservisi_OnProgress2BaslikChanged(object sender, string yeni_baslik)
        {
            _Progress2Baslik = yeni_baslik;
            // The lambda reads the field when it runs, not when it is queued, so after several
            // quick title changes the label shows the latest one.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (l_progress2baslik != null)
                {
                    l_progress2baslik.Text = _Progress2Baslik;
                }
            });
        }
         
        /// <summary>
        /// The progress value is captured by the lambda and passed to SetProgress2 on the main
        /// thread.
        /// </summary>
        private void Guncellemeservisi_OnProgress2ProgressChanged(object sender, int progress)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                SetProgress2(progress);
            });
        }
        private void Guncellemeservisi_OnProgress2MaxChanged(object sender, int maksimum)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                SetProgress2Max(maksimum);
            });
        }
          
        private void Guncellemeservisi_OnProgress2AltBaslikChanged(object sender, string yeni_baslik)
        {
            // Blocks the thread that raised the event for 20 ms before storing the subtitle.
            System.Threading.Thread.Sleep(20);
            _Progress2SubTitle = yeni_baslik;
            Device.BeginInvokeOnMainThread(() =>
            {
                if (l_progress2altbaslik != null)
                {
                    l_progress2altbaslik.Text = _Progress2SubTitle;
                }
            });
        }
         
        private void Guncellemeservisi_OnProgress1ProgressChanged(object sender, int progress)
        {
            // Also stored here, off the UI thread, so a max change handled right after sees the
            // new count even before the queued SetProgress1 runs.
            _Progress1Progress = progress;

            Device.BeginInvokeOnMainThread(() =>
            {
                SetProgress1(progress);
            });
        }

        private void Guncellemeservisi_OnProgress1MaxChanged(object sender, int maksimum)
        {
            // Unlike the second bar's max, this one is stored before marshalling. With progress 5
            // and a new max of 20, the bar reads 0.25 and the label "5/20".
            _Progress1Max = maksimum;

            Device.BeginInvokeOnMainThread(() =>
            {
                if (pb_progressbar1 != null)
                {
                    l_progressbar1text.Text = _Progress1Progress.ToString() + "/" + _Progress1Max.ToString();
                    SetProgress1(_Progress1Progress);
                }
            });
        }

        private void Guncellemeservisi_OnProgress1BaslikChanged(object sender, string yeni_baslik)
        {
            _Progress1Baslik = yeni_baslik;
            Device.BeginInvokeOnMainThread(() =>
            {
                if (l_progress1baslik != null)
                {
                    l_progress1baslik.Text = _Progress1Baslik;
                }
            });
        }

        /// <summary>
        /// DisplayAlert is not awaited, and the overlay is removed before the alert appears.
        /// </summary>
        private void HataGoster(string baslik, string text)
        {
            Hide();
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam); 
        }



    }
}
