// Stand-in for Xamarin.Forms.Platform.Android's AndroidPlatformServices: the main-thread queue (the main Looper), timers, named sizes.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class AndroidPlatformServices : IPlatformServices
    {
        readonly global::Android.Content.Context context;
        readonly Handler handler = new Handler(Looper.MainLooper);

        public AndroidPlatformServices(global::Android.Content.Context context) { this.context = context; }

        public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;
        public string RuntimePlatform => Device.Android;
        /// <summary>
        /// Always Light in this stub; the real service reports the phone's dark or light mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) { handler.Post(action); }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            handler.PostDelayed(() => { if (callback()) StartTimer(interval, callback); }, (long)interval.TotalMilliseconds);
        }

        public Ticker CreateTicker() { return new AndroidTicker(handler); }

        public Assembly[] GetAssemblies() { return AppDomain.CurrentDomain.GetAssemblies(); }

        public string GetHash(string input) { return GetMD5Hash(input); }

        public string GetMD5Hash(string input)
        {
            return Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) { return Color.Default; }

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var client = new HttpClient();
            var response = await client.GetAsync(uri, cancellationToken);
            return await response.Content.ReadAsStreamAsync();
        }

        public IIsolatedStorageFile GetUserStoreForApplication() { return new IsolatedStorage(); }

        public void OpenUriAction(Uri uri)
        {
            // The uri is ignored in this stub, so the intent carries no data; the real one opens
            // the given address in a view intent.
            context.StartActivity(new global::Android.Content.Intent(global::Android.Content.Intent.ActionView));
        }

        public void QuitApplication() { (context as global::Android.App.Activity)?.Finish(); }

        // No Android views here: a view's own size is a line of text (about 8 dp a character, 20 dp high).
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            string text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as Entry)?.Text ?? "";
            return new SizeRequest(new Size(Math.Min(widthConstraint, Math.Max(40, text.Length * 8)), Math.Min(heightConstraint, 20)));
        }

        sealed class AndroidTicker : Ticker
        {
            readonly Handler handler;
            bool enabled;

            public AndroidTicker(Handler handler) { this.handler = handler; }

            protected override void EnableTimer()
            {
                enabled = true;
                handler.PostDelayed(Frame, 16);
            }

            protected override void DisableTimer() { enabled = false; }

            void Frame()
            {
                if (!enabled) return;
                SendSignals();
                if (enabled) handler.PostDelayed(Frame, 16);
            }
        }
    }
}
