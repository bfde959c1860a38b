using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AndroidHost;
using Xamarin.Forms;
using Xunit;

// The app runs on one phone at a time: Xamarin.Forms, DependencyService and AppBase are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fenvelia.Tests
{
    /// <summary>
    /// Starts the app exactly as stubs/AndroidHost does (Android creates MainActivity and launches it on the
    /// test's thread, which becomes the main thread) on a phone whose storage is a new temp folder, and touches
    /// it as a person would. Every touch runs the main-thread queue until it is quiet.
    /// </summary>
    public sealed class AppHost : IDisposable
    {
        /// <summary>The permissions the app asks for (Bluetooth for the printer, camera, location, storage).</summary>
        public static readonly string[] AppPermissions =
        {
            "android.permission.BLUETOOTH_SCAN", "android.permission.BLUETOOTH_CONNECT", "android.permission.CAMERA",
            "android.permission.ACCESS_COARSE_LOCATION", "android.permission.ACCESS_FINE_LOCATION",
            "android.permission.READ_EXTERNAL_STORAGE", "android.permission.WRITE_EXTERNAL_STORAGE",
        };

        public string DataFolder { get; }
        public Phone Phone { get; private set; }

        AppHost(string dataFolder) { DataFolder = dataFolder; }

        /// <summary>
        /// Starts the app on a new phone (or on the phone whose storage is dataFolder). With allowPermissions the
        /// person has allowed the app's permissions in the phone's settings beforehand, so no permission dialog shows.
        /// </summary>
        public static AppHost Start(string dataFolder = null, bool allowPermissions = true)
        {
            dataFolder = dataFolder ?? Path.Combine(Path.GetTempPath(), "fenvelia-phone-" + Guid.NewGuid().ToString("N"));
            var host = new AppHost(dataFolder);
            Phone.Boot(dataFolder);
            if (allowPermissions)
                foreach (var permission in AppPermissions)
                    Android.Content.Context.Grant(permission);
            host.Phone = Phone.Start(dataFolder);
            return host;
        }

        /// <summary>The person closes the app and opens it again: the same phone, a new start.</summary>
        public AppHost Restart()
        {
            Phone = Phone.Start(DataFolder);
            return this;
        }

        public Page Page => Phone.Page;

        public string Screen => Phone.Screen();

        public IReadOnlyList<Android.App.AlertDialog> Dialogs => Phone.Dialogs;

        public IReadOnlyList<string> Toasts => Phone.UserDialogs?.Toasts ?? new string[0];

        public Element Find(string name) => Phone.Find(name);

        public T Find<T>(string name) where T : Element => Phone.Find<T>(name);

        /// <summary>The text a control shows (label, button, entry, editor, search bar).</summary>
        public string Text(string name)
        {
            switch (Phone.Find(name))
            {
                case Label label: return label.FormattedText?.ToString() ?? label.Text;
                case Button button: return button.Text;
                case InputView input: return input.GetType().GetProperty("Text")?.GetValue(input) as string;
                case var other: throw new TouchException(name + " (" + other.GetType().Name + ") shows no text");
            }
        }

        /// <summary>The items of a picker as the phone lists them.</summary>
        public IList<string> PickerItems(string name) => Phone.Find<Picker>(name).Items.ToList();

        /// <summary>The rows of a list as the phone draws them (each row's texts).</summary>
        public IList<string> Rows(string name)
        {
            var element = Phone.Find(name);
            if (element is ListView list) return Phone.Rows(list);
            if (element is CollectionView collection) return Phone.Rows(collection);
            throw new TouchException(name + " has no rows");
        }

        public void Tap(string name) => Phone.Tap(name);
        public void Type(string name, string text) => Phone.Type(name, text);
        public void Enter(string name) => Phone.Enter(name);
        public void Pick(string name, int index) => Phone.Pick(name, index);
        public void Row(string name, int index) => Phone.Row(name, index);
        public void Answer(string button) => Phone.Answer(button);
        public void Scan(string code) => Phone.Scan(code);
        public void Back() => Phone.Back();

        /// <summary>Runs the main thread until the condition holds; fails with the screen when it does not come.</summary>
        public void WaitFor(Func<bool> condition, string what, int seconds = 15)
        {
            if (!Phone.MainLooper.RunUntil(condition, TimeSpan.FromSeconds(seconds)))
                throw new TimeoutException("waited " + seconds + " s for " + what + "; the screen:\n" + Phone.Screen());
            Phone.RunUntilIdle();
        }

        public T WaitForPage<T>(int seconds = 15) where T : Page
        {
            WaitFor(() => Page is T, "the page " + typeof(T).Name, seconds);
            return (T)Page;
        }

        /// <summary>Waits for a dialog on the screen and returns the one on top.</summary>
        public Android.App.AlertDialog WaitForDialog(int seconds = 15)
        {
            WaitFor(() => Dialogs.Count > 0, "a dialog", seconds);
            return Dialogs[Dialogs.Count - 1];
        }

        public void Dispose()
        {
            foreach (var dialog in Dialogs) dialog.Dismiss();
            try { Directory.Delete(DataFolder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
