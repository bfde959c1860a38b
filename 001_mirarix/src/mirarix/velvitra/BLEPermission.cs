/*
 * Defines a Xamarin.Essentials permission that, on Android, requests BLUETOOTH_SCAN and
 * BLUETOOTH_CONNECT together, both marked as runtime permissions that the user must grant.
 */
using System.Collections.Generic;
using Xamarin.Essentials;

namespace mirarix.velvitra
{
    public class BLEPermission : Xamarin.Essentials.Permissions.BasePlatformPermission
    {
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions
        {
            get
            {
                var result = new List<(string androidPermission, bool isRuntime)>();

                result.Add(("android.permission.BLUETOOTH_SCAN", true));
                result.Add(("android.permission.BLUETOOTH_CONNECT", true));

                return result.ToArray();
            }
        }
    }
}
