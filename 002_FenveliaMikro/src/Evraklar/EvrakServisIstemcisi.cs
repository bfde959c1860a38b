/*
 * Sends a request to the company's service and returns its answer. GonderBytes runs the
 * reachability check, wraps the caller's object with the session's login values from AppBase,
 * posts it and returns the raw body. Gonder<T> then turns that body from UTF-8 JSON into T. Both
 * report through the out parameter hata, which is empty on success and otherwise holds the error
 * text; in that case they return null or default(T).
 */
using System;
using System.IO;
using System.Text;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Senkronizasyon;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// How the document tasks ask the company's service: check that the service is reachable
    /// (ServisKontrolu, as GetGenelEvrakListTask does), then POST the request as JSON, together
    /// with the logged-in user's service details, to http://&lt;service&gt;/&lt;islem&gt; and
    /// read the JSON answer. A failure comes back as a message starting with "Hata : ".
    /// </summary>
    public static class EvrakServisIstemcisi
    {
        /// <summary>
        /// The request body: the caller's values (Istek) and who asks (KullaniciAdi, Sifre,
        /// MikroDBName, FirmaID).
        /// </summary>
        class ServisIstegi
        {
            public string KullaniciAdi { get; set; }
            public string Sifre { get; set; }
            public string MikroDBName { get; set; }
            public string FirmaID { get; set; }
            /// <summary>
            /// Serialized with whatever members the caller's object has, so the service receives
            /// the caller's shape unchanged.
            /// </summary>
            public object Istek { get; set; }
        }

        public static T Gonder<T>(string islem, object istek, out string hata)
        {
            byte[] cevap = GonderBytes(islem, istek, out hata);
            // Any non-empty text means GonderBytes failed and cevap is null, so decoding is
            // skipped.
            if (hata != "")
                return default(T);
            try
            {
                // A body that does not parse as T throws and is reported through the catch below,
                // not passed on to the caller.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(cevap));
            }
            catch (Exception ex)
            {
                hata = "Hata : " + AppResource.genel_bilgiler_cekilemedi + " : " + ex.Message;
                return default(T);
            }
        }

        public static byte[] GonderBytes(string islem, object istek, out string hata)
        {
            // Set first so that every success path leaves it empty, which is what Gonder tests
            // with != "".
            hata = "";
            ServisKontrolu servis_kontrolu = new ServisKontrolu(285);
            // Only ServisCalisiyor is let through on purpose; a result not named in this switch
            // also falls through to the request.
            switch (servis_kontrolu.Sonuc)
            {
                case enum_servis_kontrol_sonuc.ServisCalisiyor:
                    break;
                case enum_servis_kontrol_sonuc.AgBaglantisiYok:
                    hata = "Hata : " + AppResource.guncelleme_internete_baglanilamadi;
                    return null;
                case enum_servis_kontrol_sonuc.ServiseErisilemedi:
                    hata = "Hata : " + AppResource.guncelleme_servise_erisilemedi;
                    return null;
                case enum_servis_kontrol_sonuc.ServisVersiyonuEski:
                    hata = "Hata : " + AppResource.guncelleme_servis_guncelleme_gerekmekte;
                    return null;
            }

            try
            {
                ServisIstegi govde = new ServisIstegi
                {
                    KullaniciAdi = AppBase._KullaniciAdi,
                    Sifre = AppBase._Sifre,
                    MikroDBName = AppBase._MikroDBName,
                    FirmaID = AppBase._FirmaID,
                    Istek = istek
                };
                byte[] icerik = Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(govde));
                var res = HttpWebUtility.GetWebResponsePost("http://" + servis_kontrolu.ServisAdresi + "/" + islem, icerik, false, "gzip, deflate", 120000, 120000, "application/json");
                // A null response is treated the same as the service not being reached.
                if (res == null)
                {
                    hata = "Hata : " + AppResource.guncelleme_servise_erisilemedi;
                    return null;
                }
                using (res)
                {
                    // Any status other than 200 reports just the status name, e.g. "Hata :
                    // NotFound", and the body is dropped.
                    if (res.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        hata = "Hata : " + res.StatusCode.ToString();
                        return null;
                    }
                    MemoryStream sonuc = new MemoryStream();
                    // The whole body is copied into memory before it is returned.
                    res.GetResponseStream().CopyTo(sonuc);
                    return sonuc.ToArray();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building, sending or reading the request end here instead of
                // reaching the caller.
                hata = "Hata : " + AppResource.genel_bilgiler_cekilemedi + " : " + ex.Message;
                return null;
            }
        }
    }
}
