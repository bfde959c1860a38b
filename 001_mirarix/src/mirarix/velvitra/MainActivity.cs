using Android.App;
using Android.OS;
using Fenvelia.Mikro.Interface;
using Fenvelia.Mikro.Platform;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer;
using Xamarin.Forms;

namespace mirarix.velvitra
{
    /// <summary>
    /// The activity Android starts: sets up Xamarin.Forms and the platform services of the head, then shows
    /// the Plasiyer application.
    /// </summary>
    [Activity(Label = "Fenvelia", MainLauncher = true)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Acr.UserDialogs.UserDialogs.Init(this);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);

            // PlasiyerUygulamasi reads IFenveliaPlatformTools in its constructor, so these come first.
            DependencyService.Register<IFenveliaPlatformTools, FenveliaPlatformTools>();
            DependencyService.Register<IPrintToDotMatrix, PrintToDotMatrix>();
            DependencyService.Register<IReadAsset, ReadAsset>();
            // The pages ask DependencyService for the device's location.
            DependencyService.Register<Plugin.Geolocator.Abstractions.IGeolocator, Plugin.Geolocator.GeolocatorImplementation>();

            // Android 12 and later ask for the Bluetooth permissions the printer needs at run time.
            if (Build.VERSION.SdkInt >= 31)
                Xamarin.Essentials.Permissions.RequestAsync<BLEPermission>();

            LoadApplication(new PlasiyerUygulamasi());
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
