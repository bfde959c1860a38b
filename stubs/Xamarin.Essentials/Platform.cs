// Stand-in for Xamarin.Essentials.Platform (Android): the activity Essentials works through, and its permission answers.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static partial class Platform
    {
        static readonly Dictionary<int, TaskCompletionSource<bool>> requests = new Dictionary<int, TaskCompletionSource<bool>>();
        static int nextRequestCode = 1000;

        public static Android.App.Activity CurrentActivity { get; private set; }

        public static Android.Content.Context AppContext => Android.App.Application.Context ?? CurrentActivity;

        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle)
        {
            // This stub keeps only this activity and ignores the bundle, while Xamarin.Essentials
            // also follows later activities through lifecycle callbacks.
            CurrentActivity = activity;
        }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            TaskCompletionSource<bool> done;
            lock (requests)
            {
                if (!requests.TryGetValue(requestCode, out done)) return;
                requests.Remove(requestCode);
            }
            done.TrySetResult(true);
        }

        internal static Task RequestPermissionsAsync(string[] permissions)
        {
            var done = new TaskCompletionSource<bool>();
            int code;
            lock (requests)
            {
                code = nextRequestCode++;
                requests[code] = done;
            }
            CurrentActivity.RequestPermissions(permissions, code);
            return done.Task;
        }
    }
}
