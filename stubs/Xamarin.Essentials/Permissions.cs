// Stand-in for Xamarin.Essentials.Permissions (Android): checks and requests the app's Android permissions through the activity.
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static partial class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
            => new TPermission().CheckStatusAsync();

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
            => new TPermission().RequestAsync();

        public static bool ShouldShowRationale<TPermission>() where TPermission : BasePermission, new()
            => new TPermission().ShouldShowRationale();

        public abstract partial class BasePermission
        {
            public BasePermission() { }
            public abstract Task<PermissionStatus> CheckStatusAsync();
            public abstract Task<PermissionStatus> RequestAsync();
            public abstract bool ShouldShowRationale();
        }

        public partial class BasePlatformPermission : BasePermission
        {
            public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions { get; }

            string[] RuntimePermissions => (RequiredPermissions ?? new (string, bool)[0]).Where(p => p.isRuntime).Select(p => p.androidPermission).ToArray();

            /// <summary>
            /// Xamarin.Essentials throws a PermissionException when a permission is not declared in
            /// the manifest; this stub skips that check and only asks Android whether each runtime
            /// permission is granted.
            /// </summary>
            public override Task<PermissionStatus> CheckStatusAsync()
            {
                foreach (var permission in RuntimePermissions)
                    if (Platform.AppContext.CheckSelfPermission(permission) != Android.Content.PM.Permission.Granted)
                        return Task.FromResult(PermissionStatus.Denied);
                return Task.FromResult(PermissionStatus.Granted);
            }

            public override async Task<PermissionStatus> RequestAsync()
            {
                var status = await CheckStatusAsync();
                if (status == PermissionStatus.Granted)
                    return status;
                await Platform.RequestPermissionsAsync(RuntimePermissions);
                return await CheckStatusAsync();
            }

            /// <summary>
            /// This stub always gives false, while Xamarin.Essentials asks Android whether the
            /// rationale should be shown.
            /// </summary>
            public override bool ShouldShowRationale() { return false; }
        }

        public partial class Camera : BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[] { ("android.permission.CAMERA", true) };
        }

        public partial class LocationWhenInUse : BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[]
            {
                ("android.permission.ACCESS_COARSE_LOCATION", true),
                ("android.permission.ACCESS_FINE_LOCATION", true),
            };
        }

        public partial class StorageRead : BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[] { ("android.permission.READ_EXTERNAL_STORAGE", true) };
        }

        public partial class StorageWrite : BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[] { ("android.permission.WRITE_EXTERNAL_STORAGE", true) };
        }
    }
}
