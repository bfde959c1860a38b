/*
 * Shows a full-screen progress overlay while a StokFotografGuncellemeServisi run executes on a
 * thread-pool task. The constructor only wires the service events. StartGuncelleme inflates the
 * XAML, covers the whole parent AbsoluteLayout with this view and calls Baslat with the platform
 * tools, device ID and picture path. Progress events go through Device.BeginInvokeOnMainThread to
 * update two bars, their titles and a subtitle. An error or completion removes the overlay, and
 * completion then raises the parameterless OnGuncellemeBitti.
 */
using Fenvelia.Mikro.Senkronizasyon;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class StokFotografGuncelleme : ContentView
    {
        /// <summary>
        /// Set by the constructor: _parent_view holds the overlay and _parent_page shows error
        /// alerts.
        /// </summary>
        ContentPage _parent_page = null;
        AbsoluteLayout _parent_view = null;


        /// <summary>
        /// Subscribed in the constructor and run from a background task in ServisCalistir.
        /// </summary>
        StokFotografGuncellemeServisi guncellemeservisi = null;

        /// <summary>
        /// Last values reported by the service, kept so that a max or progress change can redraw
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
        /// Carries no flag and is raised on the main thread after the overlay is removed.
        /// </summary>
        public delegate void GuncellemeHandler();
        public event GuncellemeHandler OnGuncellemeBitti;


        public StokFotografGuncelleme(ContentPage parent_page, AbsoluteLayout parent_view)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;

            guncellemeservisi = new StokFotografGuncellemeServisi();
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
        /// The named XAML elements stay null until InitializeComponent runs here, and the update
        /// methods check for that. Each call adds the view to the parent again.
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
                    // Multiplying by 1.0 forces floating-point division: 4 of 16 gives 0.25 and
                    // the label "4/16". Exceptions from the bar or label are swallowed.
                    pb_progressbar1.Progress = (1.0 * _Progress1Progress / _Progress1Max);
                    l_progressbar1text.Text = _Progress1Progress.ToString() + "/" + _Progress1Max.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the max even before the XAML exists, then lets SetProgress2 recompute the
        /// fraction with it.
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
        /// Same calculation for the second bar: 6 of 8 gives 0.75 and "6/8".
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
        /// Any exception from Remove is ignored; this runs on both completion and error.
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

            // Baslat runs on the thread pool, so every service event handler below has to marshal
            // to the main thread.
            System.Threading.Tasks.Task.Run(() =>
            {
                guncellemeservisi.Baslat(AppBase.FenveliaPlatformTools,AppBase.FenveliaPlatformTools.GetDeviceID(), AppBase.FenveliaPlatformTools.GetPicturePath());
            });
        }

        private void Guncellemeservisi_OnGuncellemeBasladi(object sender)
        {
        }

        /// <summary>
        /// Hide and the event run together on the main thread, so subscribers see the overlay
        /// already gone.
        /// </summary>
        private void Guncellemeservisi_OnGuncellemeBitti(object sender)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Hide();
                if (OnGuncellemeBitti != null)
                {
                    OnGuncellemeBitti();
                }
            });
        }

        /// <summary>
        /// The alert is shown after the overlay has been removed.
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
            // The field is read when the queued lambda runs, so the latest title wins.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (l_progress2baslik != null)
                {
                    l_progress2baslik.Text = _Progress2Baslik;
                }
            });
        }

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
            // Stored off the UI thread as well, so a max change handled right after uses the new
            // count.
            _Progress1Progress = progress;

            Device.BeginInvokeOnMainThread(() =>
            {
                SetProgress1(progress);
            });
        }

        private void Guncellemeservisi_OnProgress1MaxChanged(object sender, int maksimum)
        {
            // With progress 5 and a new max of 20, the redraw shows 0.25 and "5/20".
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
        /// Removes the overlay and then starts an alert that is not awaited.
        /// </summary>
        private void HataGoster(string baslik, string text)
        {
            Hide();
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }



    }
}
