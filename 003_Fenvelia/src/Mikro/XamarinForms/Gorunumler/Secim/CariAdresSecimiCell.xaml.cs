/*
 * Displays one customer address in a list cell and turns taps on its icons into actions: opening
 * the address on a map page, or capturing the device's GPS position and queuing it as an offline
 * location update. Each tap handler reads the bound CariAdres from BindingContext.
 * OnBindingContextChanged fills the labels whenever the cell is given a new item. The location
 * path runs from the tap handler, through a permission check and a confirmation, into
 * LokasyonGuncellemeBaslat. That method writes the new coordinates onto the address object itself
 * and saves a serialized copy to the offline records SQLite database. Navigation and dialogs go
 * through the page passed to the constructor.
 */
using Fenvelia.Mikro.CariHesaplar.CariAdresleri;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class CariAdresSecimiCell : ViewCell
    {
        /// <summary>
        /// Permission flag set by the caller; when it is false, tapping the location icon only
        /// shows a toast.
        /// </summary>
        bool _lokasyonguncelleyebilir;
        /// <summary>
        /// Page that hosts the list; alerts and navigation pushes go through it, because the cell
        /// itself is not a page.
        /// </summary>
        Page _mainpage;

        /// <summary>
        /// Both fields are assigned before InitializeComponent, and the captions come from
        /// localized resources. Each action icon gets its own tap recognizer.
        /// </summary>
        public CariAdresSecimiCell(bool LokasyonGuncelleyebilir, Page mainpage)
        {
            _lokasyonguncelleyebilir = LokasyonGuncelleyebilir;
            _mainpage = mainpage;
            InitializeComponent();

            l_baslik_adres.Text = AppResource.cari_adres;
            l_baslik_tel1.Text = AppResource.cari_tel1;
            l_baslik_tel2.Text = AppResource.cari_tel2;

            //Lokasyonu düzelt
            var Lokasyon_guncelle_GestureRecognizer = new TapGestureRecognizer();
            Lokasyon_guncelle_GestureRecognizer.Tapped += Lokasyon_guncelle_GestureRecognizer_Tapped;
            i_lokasyon_bul.GestureRecognizers.Add(Lokasyon_guncelle_GestureRecognizer);

            //Adresi haritada aç
            var Harita_ac_GestureRecognizer = new TapGestureRecognizer();
            Harita_ac_GestureRecognizer.Tapped += Harita_ac_GestureRecognizer_Tapped;
            i_harita_ac.GestureRecognizers.Add(Harita_ac_GestureRecognizer);

            //Tel1 - Tel2 ARA
            var Tel1_ara_GestureRecognizer = new TapGestureRecognizer();
            Tel1_ara_GestureRecognizer.Tapped += Tel1_ara_GestureRecognizer_Tapped;
            i_tel1_ara.GestureRecognizers.Add(Tel1_ara_GestureRecognizer);

            var Tel2_ara_GestureRecognizer = new TapGestureRecognizer();
            Tel2_ara_GestureRecognizer.Tapped += Tel2_ara_GestureRecognizer_Tapped;
            i_tel2_ara.GestureRecognizers.Add(Tel2_ara_GestureRecognizer);
        }

        private void Tel2_ara_GestureRecognizer_Tapped(object sender, EventArgs e)
        {

        }

        private void Tel1_ara_GestureRecognizer_Tapped(object sender, EventArgs e)
        {

        }

        private void Harita_ac_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            var Adres = (BindingContext as CariAdres);
            // A coordinate of exactly 0 counts as unset, so both must be non-zero to open the map.
            // For example, latitude 0 with longitude 29 shows the "location not defined" toast.
            if (Adres.adr_gps_enlem != 0 && Adres.adr_gps_boylam != 0)
            {
                MapAc();
            }
            else
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.cari_adres_konum_tanimli_degil, TimeSpan.FromSeconds(2));
            }
        }

        /// <summary>
        /// Builds a single Place pin from the bound address, titled with CariUnvan and described
        /// with GosterAdres, and pushes ShowMap on the host page's navigation stack without
        /// animation.
        /// </summary>
        async void MapAc()
        {
            var Adres = (BindingContext as CariAdres);
            var GidilecekAdresler = new System.Collections.Generic.List<Xamarin.Forms.Maps.Pin>();

            var pos = new Xamarin.Forms.Maps.Position(Adres.adr_gps_enlem, Adres.adr_gps_boylam);

            Xamarin.Forms.Maps.Pin pin = new Xamarin.Forms.Maps.Pin
            {
                Type = Xamarin.Forms.Maps.PinType.Place,
                Position = pos,
                Label = Adres.CariUnvan,
                Address = Adres.GosterAdres
            };
            GidilecekAdresler.Add(pin);

            var ShowMapPage = new ShowMap(GidilecekAdresler);
            await _mainpage.Navigation.PushAsync(ShowMapPage, false);
        }

        private void Lokasyon_guncelle_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Lokasyon_guncelle_GestureRecognizer();
        }

        /// <summary>
        /// Holds the address captured at tap time, so the GPS result is written to that address
        /// even if the cell is rebound to another item while the position request is running.
        /// </summary>
        CariAdres LokasyonDegistirAdres;
        private async Task Lokasyon_guncelle_GestureRecognizer()
        {
            if (_lokasyonguncelleyebilir)
            {
                var Adres = (BindingContext as CariAdres);
                LokasyonDegistirAdres = Adres;
                // With no stored location the update starts at once; an existing location is
                // overwritten only after a yes on the confirmation alert.
                if (Adres.adr_gps_enlem == 0 && Adres.adr_gps_boylam == 0)
                {
                    // The loading indicator is shown here and hidden inside
                    // LokasyonGuncellemeBaslat on each of its exit paths.
                    Acr.UserDialogs.UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
                    LokasyonGuncellemeBaslat();
                }
                else
                {
                    var answer = await _mainpage.DisplayAlert(AppResource.genel_onay, AppResource.cari_adres_lokasyon_guncelleme_onay, AppResource.genel_evet, AppResource.genel_vazgec);
                    if (answer)
                    {
                        Acr.UserDialogs.UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
                        LokasyonGuncellemeBaslat();
                    }
                }
            }
            else
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.cari_adres_lokasyon_yetkiniz_yok, TimeSpan.FromSeconds(2));
            }
        }

        private async Task LokasyonGuncellemeBaslat()
        {
            try
            {
                Plugin.Geolocator.Abstractions.IGeolocator locator = DependencyService.Get<Plugin.Geolocator.Abstractions.IGeolocator>();
                // Both the availability check and the enabled check hide the loading indicator
                // before the toast, since returning early skips the HideLoading at the end.
                if (!locator.IsGeolocationAvailable)
                {
                    //cihaz desteği yok
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                    Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.genel_gps_acik_degil, TimeSpan.FromSeconds(2));
                    return;
                }

                if (!locator.IsGeolocationEnabled)
                {
                    //GPS KAPALI
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                    Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.genel_gps_acik_degil, TimeSpan.FromSeconds(2));
                    return;
                }

                locator.DesiredAccuracy = 50;

                // Waits up to 10 seconds for a fix. Any exception from this call or from the save
                // that follows is caught below and shown as a 10-second toast.
                var position = await locator.GetPositionAsync(TimeSpan.FromSeconds(10), null, false);

                var AdresGuncelle = LokasyonDegistirAdres;
                // Coordinates are narrowed to float and written into the same object that is the
                // cell's BindingContext. The bound item therefore holds the new values whether or
                // not the save succeeds.
                AdresGuncelle.adr_gps_enlem = (float)position.Latitude;
                AdresGuncelle.adr_gps_boylam = (float)position.Longitude;

                // The queued record is marked as waiting for transfer, carries the location-update
                // type, and holds the address serialized by CariAdres.WriteToByteArray.
                OfflineEvrakV2 offlineevrak = new OfflineEvrakV2();
                offlineevrak.AktarimDurumu = Evraklar.enum_EvrakAktarimDurumu.Aktarilacak;
                offlineevrak.Tipi = Enumler.enum_AndroidAktarimTipi.Cari_LokasyonGuncelle;
                offlineevrak.Evrak = CariAdres.WriteToByteArray(AdresGuncelle, 1);

                var SqliteProcess = new Database.Sqlite.SqliteDatabaseHelper(AppBase.GetOfflineKayitlarDbPath());
                var KaydetSonuc = OfflineEvrakSqlite.EvrakOfflineKaydetV2(SqliteProcess.GetConnectionWriteable(), offlineevrak);
                // The connection is closed right after the save, before the result is reported.
                SqliteProcess.CloseConnection();

                if (KaydetSonuc)
                {
                    // The static AppBase._Action is set to "servisbaslat" only after a successful
                    // save.
                    AppBase._Action = "servisbaslat";
                    _mainpage.DisplayAlert(AppResource.genel_lokasyon_guncellendi, AppResource.genel_lokasyon_guncellendi_mesaj, AppResource.genel_tamam);
                }
                else
                {
                    _mainpage.DisplayAlert(AppResource.genel_hata, AppResource.genel_lokasyon_kayit_edilemedi, AppResource.genel_tamam);
                }
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
            catch (Exception ex)
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                Acr.UserDialogs.UserDialogs.Instance.Toast(ex.ToString(), TimeSpan.FromSeconds(10));
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var Adres = (BindingContext as CariAdres);
            if (Adres != null)
            {
                // For example, address number 3 with the note "Depo" shows as "(3) Depo". A null
                // BindingContext leaves the previous texts in place.
                l_ozelnot.Text = "(" + Adres.adr_adres_no.ToString() + ") " + Adres.adr_ozel_not;
                l_deger_adres.Text = Adres.GosterAdres;

                l_deger_tel1.Text = Adres.GosterTel1;
                l_deger_tel2.Text = Adres.GosterTel2;

                // The selection marker's visibility follows Selected on every rebind, so a
                // recycled cell does not keep the previous item's marker.
                if (Adres.Selected)
                {
                    s_selected.IsVisible = true;
                }
                else
                {
                    s_selected.IsVisible = false;
                }
            }
        }
    }
}
