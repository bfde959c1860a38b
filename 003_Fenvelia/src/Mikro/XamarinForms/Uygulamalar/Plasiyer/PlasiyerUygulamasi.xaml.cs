/*
 * Starts the sales-rep app: it fetches the platform tools, prepares the local database folder,
 * sets shared AppBase defaults and opens the Giris page inside a navigation stack. Sleep and
 * resume pass a timestamp through Application.Properties under the key "saat".
 */
using System;
using Xamarin.Forms;


namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class PlasiyerUygulamasi : Application
    {
        public PlasiyerUygulamasi()
        {
            InitializeComponent();

            // Must be assigned first, because the database path below is built from its GetPath
            // result.
            AppBase.FenveliaPlatformTools = DependencyService.Get<Fenvelia.Mikro.Interface.IFenveliaPlatformTools>
                                           ();


            AppBase.InitPromosyon();
            // The database folder is the "v3" subfolder of the platform path and is created here
            // if it does not exist yet.
            AppBase.DbPath = System.IO.Path.Combine(AppBase.FenveliaPlatformTools.GetPath(), "v3");
            if (!System.IO.Directory.Exists(AppBase.DbPath))
            {
                System.IO.Directory.CreateDirectory(AppBase.DbPath);
            }




            AppBase._Versiyon = 32026;
            AppBase._ana_doviz_cinsi = 0;
            AppBase.CariDetayAktifTab = 3;
            AppBase.CariListelemeAktifGrup = "";

            AppBase.StokDetayAktifTab = 1;
            AppBase.StokListelemeAktifGrup = "";
            AppBase.StokListelemeAktifAltGrup = "";

            AppBase.CariListelemeSecenek = Fenvelia.Mikro.CariHesaplar.enum_CariListelemeSecenekleri.Tumu;
            AppBase.StokListelemeSecenek = Fenvelia.Mikro.Stoklar.enum_StokListelemeSecenekleri.Tumu;

            Giris giris=new Giris();
            // Giris is the root page of the navigation stack, and the next line hides its
            // navigation bar.
            MainPage = new NavigationPage(giris);
            NavigationPage.SetHasNavigationBar(giris, false);

        }
        protected override void OnStart()
        {

        }
        protected override void OnSleep()
        {
            // Records when the app went to sleep so OnResume can read it back.
            Current.Properties["saat"] = DateTime.Now;

        }
        protected override void OnResume()
        {
            // Reads back the time that OnSleep stored under the same key.
            DateTime eski = (DateTime)Current.Properties["saat"];

        }
    }
}
