/*
 * Fetches a list of general documents for one account code from a remote service and reports the
 * outcome through an event. Baslat stores the settings and account code, then runs Main
 * synchronously on the caller's thread. Main checks the service, copies login values from AppBase
 * into the settings, calls the REST client and raises OnGetEvrakTaskBitti with an error text and
 * the list; an empty error text means success.
 */
using Fenvelia.Mikro.Senkronizasyon;
using System;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Fatura;
using Fenvelia.Mikro.Utility;

namespace Fenvelia.Mikro.Evraklar
{
    public class GetGenelEvrakListTask
    {
        public delegate void GetEvrakTaskBittiHandler(object sender, string Hata, CustomObservableCollection<GenelEvrakListItem> liste);
        public event GetEvrakTaskBittiHandler OnGetEvrakTaskBitti;

        FaturaSecimiSettings _settings;
        string _cari_kodu { get; set; }

        /// <summary>
        /// Main depends on these fields; if Main is called without Baslat, _settings is null and
        /// the resulting exception is reported through the event's error text.
        /// </summary>
        public void Baslat(FaturaSecimiSettings settings, string cari_kodu)
        {
            _settings = settings;
            _cari_kodu = cari_kodu;
            Main();
        }

        public void Main()
        {
            string hata = "";
            CustomObservableCollection<GenelEvrakListItem> liste = new CustomObservableCollection<GenelEvrakListItem>();
            try
            {
                servis_kontrolu = new ServisKontrolu(285);
                // Only the three listed failure statuses set an error; any other status leaves
                // hata empty and the request goes ahead.
                switch (servis_kontrolu.Sonuc)
                {
                    case enum_servis_kontrol_sonuc.ServisCalisiyor:
                        //hiçbirşey yapma
                        break;
                    case enum_servis_kontrol_sonuc.AgBaglantisiYok:
                        hata = "Hata : " + AppResource.guncelleme_internete_baglanilamadi;
                        break;
                    case enum_servis_kontrol_sonuc.ServiseErisilemedi:
                        hata = "Hata : " + AppResource.guncelleme_servise_erisilemedi;
                        break;
                    case enum_servis_kontrol_sonuc.ServisVersiyonuEski:
                        hata = "Hata : " + AppResource.guncelleme_servis_guncelleme_gerekmekte;
                        break;
                }

                if (hata == "")
                {
                    try
                    {
                        // These writes modify the settings object the caller passed to Baslat.
                        _settings.FenveliaServisBilgileri.KullaniciAdi = AppBase._KullaniciAdi;
                        _settings.FenveliaServisBilgileri.MikroDBName = AppBase._MikroDBName;
                        _settings.FenveliaServisBilgileri.Sifre = AppBase._Sifre;
                        _settings.FenveliaServisBilgileri.FirmaID = AppBase._FirmaID;

                        liste = GenelEvrakRestClient.GetGenelEvrak(servis_kontrolu.ServisAdresi, servis_kontrolu, _settings, _cari_kodu);
                    }
                    catch (Exception ex)
                    {

                        // On any failure the list stays the empty collection created above.
                        hata = "Hata : " + AppResource.genel_bilgiler_cekilemedi + " : " + ex.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                hata = "Hata : " + ex.ToString();

            }

            servis_kontrolu = null;
            // Reached on every path, after both try blocks, so each run reports exactly once.
            OnGetEvrakTaskBitti(this, hata, liste);
        }

        ServisKontrolu servis_kontrolu;
    }
}
