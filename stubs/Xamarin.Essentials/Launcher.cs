// Stand-in for Xamarin.Essentials.Launcher (Android): asks Android, by an intent, to open a file in the app that views its type.
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Essentials
{
    public static partial class Launcher
    {
        public static Task OpenAsync(OpenFileRequest request)
        {
            var intent = new Intent(Intent.ActionView);
            intent.SetDataAndType(Android.Net.Uri.FromFile(new Java.IO.File(request.File.FullPath)), request.File.ContentType);
            intent.AddFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.NewTask);
            Platform.AppContext.StartActivity(intent);
            return Task.CompletedTask;
        }
    }
}
