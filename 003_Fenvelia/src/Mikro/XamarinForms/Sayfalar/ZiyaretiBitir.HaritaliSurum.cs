/*
 * Code-behind for the page that finishes a visit: it fills the page's labels from the current
 * `_ziyaret` record and the customer looked up by its code, shows the customer address or the
 * visit's end location on a map, and captures the end GPS position. The map handlers each build a
 * one-pin list and push a `ShowMap` page. The location button shows a loading overlay, then
 * `LokasyonBulAsync` writes the new end coordinates into `_ziyaret` and calls `EkranGuncelle` so
 * the labels, including the distance to the address, are recomputed.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Temsilciler;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class ZiyaretiBitir : ContentPage
    {
        private void OnCariAdresHaritaAcTabbed(object sender, EventArgs e)
        {
            Xamarin.Forms.Maps.Position pinpos =
                new Xamarin.Forms.Maps.Position(_ziyaret.zyrt_Cari_Adres_Enlem, _ziyaret.zyrt_Cari_Adres_Boylam);

            // The flag is true only when the user parameter equals 1; any other value leaves it
            // false. It is passed to the customer lookup together with the personnel code.
            bool cariKartMiAdresMi = false;

            if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
                cariKartMiAdresMi = true;

            Fenvelia.Mikro.CariHesaplar.Cari cari = Fenvelia.Mikro.CariHesaplar.CariSqlite.GetCariByCariKod(
                _ziyaret.zyrt_Cari_Kodu,
                cariKartMiAdresMi,
                AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);

            // The pin uses the visit's stored address coordinates, not coordinates from the
            // customer record; only the label comes from the customer's first title field.
            CariAdresMapAc(pinpos, cari.cari_unvan1);
        }

        private async void CariAdresMapAc(Xamarin.Forms.Maps.Position pinpos, string label)
        {
            // `ShowMap` takes a list of pins, so the single pin is wrapped in a one-element list.
            List<Xamarin.Forms.Maps.Pin> points = new List<Xamarin.Forms.Maps.Pin>();
            Xamarin.Forms.Maps.Pin pin = new Xamarin.Forms.Maps.Pin
            {
                Type = Xamarin.Forms.Maps.PinType.Place,
                Position = pinpos,
                Label = label,
                Address = ""
            };
            points.Add(pin);

            ShowMap showmap = new ShowMap(points);
            await Navigation.PushAsync(showmap, false);
        }

        private void OnLokasyonHaritaAcTabbed(object sender, EventArgs e)
        {
            Xamarin.Forms.Maps.Position pinpos =
                new Xamarin.Forms.Maps.Position(_ziyaret.zyrt_Bitis_Enlem, _ziyaret.zyrt_Bitis_Boylam);

            // This is the same map helper, fed the visit's end coordinates and an empty pin label.
            CariAdresMapAc(pinpos, "");
        }

        private void EkranGuncelle()
        {
            bool cariKartMiAdresMi = false;

            if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
                cariKartMiAdresMi = true;

            Fenvelia.Mikro.CariHesaplar.Cari cari = Fenvelia.Mikro.CariHesaplar.CariSqlite.GetCariByCariKod(
                _ziyaret.zyrt_Cari_Kodu,
                cariKartMiAdresMi,
                AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);

            l_tarih.Text = _ziyaret.zyrt_Tarihi.ToString("dd.MM.yyyy");
            l_saat.Text = _ziyaret.zyrt_Baslama_Saati.ToString("HH:mm");
            l_cari_kod.Text = _ziyaret.zyrt_Cari_Kodu;
            l_cari_unvan.Text = cari.cari_unvan1 + " " + cari.cari_unvan2;

            // An address number of 0 clears the label. A nonzero number with no matching entry in
            // the customer's addresses leaves the label's previous text in place.
            if (_ziyaret.zyrt_Cari_Adres_No != 0)
            {
                foreach (CariHesaplar.CariAdresleri.CariAdres cariSubeAdres in cari.CariAdresleri)
                {
                    if (cariSubeAdres.adr_adres_no == _ziyaret.zyrt_Cari_Adres_No)
                    {
                        l_cari_adres.Text = cariSubeAdres.GosterAdres;
                        break;
                    }
                }
            }
            else
            {
                l_cari_adres.Text = "";
            }

            l_proje.Text = _ziyaret.zyrt_Proje_Kodu;
            l_sorumlulukmerkezi.Text = _ziyaret.zyrt_Sor_Mer_Kodu;
            l_enlem.Text = _ziyaret.zyrt_Bitis_Enlem.ToString();
            l_boylam.Text = _ziyaret.zyrt_Bitis_Boylam.ToString();

            // A latitude of 0 is treated as "no position", so the distance is shown only when both
            // the end location and the address have one.
            if (_ziyaret.zyrt_Bitis_Enlem != 0 && _ziyaret.zyrt_Cari_Adres_Enlem != 0)
            {
                double uzaklk;
                try
                {
                    uzaklk = Fenvelia.Mikro.Utility.CoordinatesDistanceExtensions.DistanceTo(
                        new Utility.Coordinates(_ziyaret.zyrt_Cari_Adres_Enlem, _ziyaret.zyrt_Cari_Adres_Boylam),
                        new Utility.Coordinates(_ziyaret.zyrt_Bitis_Enlem, _ziyaret.zyrt_Bitis_Boylam),
                        Utility.UnitOfLength.Kilometers);
                    // `DistanceTo` returns kilometres, which are turned into whole metres; for
                    // example, 0.4237 km becomes 423.7 and "N0" prints "424 metre". If the
                    // calculation throws, the empty catch keeps the label's previous text.
                    l_adreseuzaklik.Text = (uzaklk * 1000).ToString("N0") + " metre";
                }
                catch
                {
                }
            }
            else
            {
                l_adreseuzaklik.Text = "";
            }
        }

        private void B_lokasyon_bul_Clicked(object sender, EventArgs e)
        {
            // The overlay is hidden inside `LokasyonBulAsync` on every path: the two early
            // returns, the catch and the normal end.
            Acr.UserDialogs.UserDialogs.Instance.ShowLoading(AppResource.genel_islem_yapiliyor);
            LokasyonBulAsync();
        }

        private async System.Threading.Tasks.Task LokasyonBulAsync()
        {
            try
            {
                //GPS
                Plugin.Geolocator.Abstractions.IGeolocator gl =
                    Xamarin.Forms.DependencyService.Get<Plugin.Geolocator.Abstractions.IGeolocator>();
                // The available and enabled checks return early with the same "GPS is off"
                // message, so `_ziyaret` and the labels stay unchanged.
                if (!gl.IsGeolocationAvailable)
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                    HataGoster(AppResource.genel_hata, AppResource.genel_gps_acik_degil);
                    return;
                }

                if (!gl.IsGeolocationEnabled)
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                    HataGoster(AppResource.genel_hata, AppResource.genel_gps_acik_degil);
                    return;
                }

                //konum tercihi
                gl.DesiredAccuracy = 50; //50 metre

                //konum bilgisi var ise getir.
                Plugin.Geolocator.Abstractions.Position position = await gl.GetPositionAsync(
                    new TimeSpan(0, 0, 10)); //10 saniye geçtikten sonra ulaşamadı ise çık.

                // The coordinates are narrowed from double to float when stored on the visit.
                _ziyaret.zyrt_Bitis_Enlem = (float)position.Latitude;
                _ziyaret.zyrt_Bitis_Boylam = (float)position.Longitude;
            }
            catch (Exception ex)
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                // After the error is shown, execution falls through to the refresh below, so the
                // screen is redrawn with the previous end coordinates.
                HataGoster(AppResource.genel_hata, ex.ToString());
            }

            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            // The refresh recomputes the latitude, longitude and distance labels from the newly
            // stored end position.
            EkranGuncelle();
        }
        
    }
}
