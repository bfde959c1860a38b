/*
 * Runs a FormDosyalariGuncellemeServisi update on a background task and shows its progress in a
 * full-screen overlay with two titled progress bars. The constructor subscribes to the service's
 * events, and StartGuncelleme must then be called to build the XAML controls, place the view over
 * the parent AbsoluteLayout and start the service. Service events arrive off the UI thread, so
 * each handler stores its value in a field and applies label and bar changes through
 * Device.BeginInvokeOnMainThread. When the update ends, the view removes itself and raises
 * OnGuncellemeBitti; on an error it removes itself and shows an alert on the parent page.
 */
using Fenvelia.Mikro.Senkronizasyon;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class FormDosyasiGuncelleme : ContentView
    {
        /// <summary>
        /// The page is used only to show error alerts, and the layout is the container this view
        /// adds itself to and removes itself from.
        /// </summary>
        private ContentPage _parent_page;
        private AbsoluteLayout _parent_view;
        private FormDosyalariGuncellemeServisi guncellemeservisi;

        /// <summary>
        /// Raised on the UI thread, after the overlay has already been removed.
        /// </summary>
        public delegate void GuncellemeHandler();
        public event GuncellemeHandler OnGuncellemeBitti;

        /// <summary>
        /// Cached values let the max and progress events arrive in either order; whichever arrives
        /// later redraws the bar from both stored numbers.
        /// </summary>
        private string _Progress1Baslik;
        private int _Progress1Max;
        private int _Progress1Progress;

        private string _Progress2Baslik;
        private string _Progress2SubTitle;
        private int _Progress2Max;
        private int _Progress2Progress;

        /// <summary>
        /// InitializeComponent is not called here, so the named controls stay null until
        /// StartGuncelleme runs. This is why the handlers check the controls for null before using
        /// them.
        /// </summary>
        public FormDosyasiGuncelleme(ContentPage parent_page, AbsoluteLayout parent_view)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            guncellemeservisi = new FormDosyalariGuncellemeServisi();
            guncellemeservisi.OnGuncellemeBasladi += Guncellemeservisi_OnGuncellemeBasladi;
            guncellemeservisi.OnGuncellemeBitti += Guncellemeservisi_OnGuncellemeBitti;
            guncellemeservisi.OnHataMesajiGoster += Guncellemeservisi_OnHataMesajiGoster;
            guncellemeservisi.OnProgress1BaslikChanged += Guncellemeservisi_OnProgress1BaslikChanged;
            guncellemeservisi.OnProgress1MaxChanged += Guncellemeservisi_OnProgress1MaxChanged;
            guncellemeservisi.OnProgress1ProgressChanged += Guncellemeservisi_OnProgress1ProgressChanged;
            guncellemeservisi.OnProgress2BaslikChanged += Guncellemeservisi_OnProgress2BaslikChanged;
            guncellemeservisi.OnProgress2AltBaslikChanged += Guncellemeservisi_OnProgress2AltBaslikChanged;
            guncellemeservisi.OnProgress2MaxChanged += Guncellemeservisi_OnProgress2MaxChanged;
            guncellemeservisi.OnProgress2ProgressChanged += Guncellemeservisi_OnProgress2ProgressChanged;
        }

        public void StartGuncelleme(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle)
        {
            InitializeComponent();
            l_anabaslik.Text = AppResource.guncelleme_bilgiler_guncelleniyor;

            // The rectangle (0,0,1,1) with AbsoluteLayoutFlags.All is proportional, so the overlay
            // covers the whole parent layout.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            ServisCalistir(EvrakGonder, SenkronizeEt, ParametreGuncelle);
        }

        /// <summary>
        /// The bar gets progress divided by max as doubles, and the label shows both numbers: 3 of
        /// 12 gives 0.25 and "3/12". A max of zero does not throw in double division (0/0 gives
        /// NaN). The catch discards any exception raised while the controls are updated.
        /// </summary>
        public void SetProgress1(int value)
        {
            _Progress1Progress = value;
            try
            {
                if (pb_progressbar1 != null)
                {
                    pb_progressbar1.Progress = (double)_Progress1Progress / (double)_Progress1Max;
                    l_progressbar1text.Text = _Progress1Progress.ToString() + "/" + _Progress1Max.ToString();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Stores the new max, then applies the stored progress again so the bar ratio matches the
        /// new total.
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

        public void SetProgress2(int value)
        {
            _Progress2Progress = value;
            try
            {
                if (pb_progressbar2 != null)
                {
                    pb_progressbar2.Progress = (double)_Progress2Progress / (double)_Progress2Max;
                    l_progressbar2text.Text = _Progress2Progress.ToString() + "/" + _Progress2Max.ToString();
                }
            }
            catch
            { }
        }

        public void Hide()
        {
            try
            {
                _parent_view.Children.Remove(this);
            }
            catch { }
        }

        /// <summary>
        /// Task.Run keeps Baslat off the UI thread, so the overlay can redraw while the service
        /// reports progress.
        /// </summary>
        private void ServisCalistir(bool EvrakGonder, bool SenkronizeEt, bool ParametreGuncelle)
        {
            Task.Run(() =>
            {
                guncellemeservisi.Baslat(AppBase.FenveliaPlatformTools, AppBase.FenveliaPlatformTools.GetDeviceID(), AppBase.FenveliaPlatformTools.GetPath());
            });
        }

        private void Guncellemeservisi_OnGuncellemeBasladi(object sender)
        {
        }

        /// <summary>
        /// Hide runs before the event is raised, so subscribers see the overlay already gone.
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

        private void Guncellemeservisi_OnHataMesajiGoster(object sender, string hata_mesaji)
        {
            Device.BeginInvokeOnMainThread(() => {
                HataGoster(AppResource.genel_hata, hata_mesaji);
            });
        }

        private void Guncellemeservisi_OnProgress2BaslikChanged(object sender, string yeni_baslik)
        {
            _Progress2Baslik = yeni_baslik;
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
            // Blocks the service's calling thread for 20 ms on each subtitle change before the new
            // text is queued to the UI thread.
            Thread.Sleep(20);
            _Progress2SubTitle = yeni_baslik;
            Device.BeginInvokeOnMainThread(() =>
            {
                if (l_progress2altbaslik != null)
                {
                    l_progress2altbaslik.Text = _Progress2SubTitle;
                }
            });
        }

        /// <summary>
        /// The field is set right away on the service thread, so a max change queued after this one
        /// already redraws with the newer progress.
        /// </summary>
        private void Guncellemeservisi_OnProgress1ProgressChanged(object sender, int progress)
        {
            _Progress1Progress = progress;
            Device.BeginInvokeOnMainThread(() =>
            {
                SetProgress1(progress);
            });
        }

        /// <summary>
        /// The max is stored before the UI work is queued, so SetProgress1 divides by the new value
        /// even if a progress event runs first.
        /// </summary>
        private void Guncellemeservisi_OnProgress1MaxChanged(object sender, int maksimum)
        {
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
        /// The overlay is removed before the alert is shown. DisplayAlert's task is not awaited, so
        /// this method returns as soon as the alert is requested.
        /// </summary>
        private void HataGoster(string baslik, string text)
        {
            Hide();
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
    }
}
