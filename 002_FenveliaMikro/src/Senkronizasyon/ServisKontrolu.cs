using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.XamarinForms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Fenvelia.Mikro.Senkronizasyon
{
    /// <summary>
    /// Checks, when made, that the company service can be used for a call that needs at least the
    /// given service version: with no network the result is AgBaglantisiYok; the inside address
    /// of the company (as stored with it) is asked IsAlive first, then the outside one, and with
    /// neither answering the result is ServiseErisilemedi; a service whose GetVersion is below
    /// the version needed gives ServisVersiyonuEski; otherwise ServisCalisiyor, with ServisAdresi
    /// the address that answered.
    /// </summary>
    public class ServisKontrolu
    {
        public enum_servis_kontrol_sonuc Sonuc { get; private set; } = enum_servis_kontrol_sonuc.AgBaglantisiYok;
        public string ServisAdresi { get; private set; } = "";

        public ServisKontrolu(int gereken_versiyon)
        {
            if (AppBase.FenveliaPlatformTools == null || !AppBase.FenveliaPlatformTools.NetworkKontrol())
            {
                Sonuc = enum_servis_kontrol_sonuc.AgBaglantisiYok;
                return;
            }

            List<string> adresler = new List<string>();
            try
            {
                using (SqliteHelper sqlite_helper = new SqliteHelper())
                {
                    sqlite_helper.Open(AppBase.GetFirmalarDbPath(), true);
                    adresler = FenveliaFirmaBilgileri.FenveliaFirmaBilgileriSqlite.GetServiceIpBilgileri(sqlite_helper.GetConnection(), AppBase._FirmaID);
                }
            }
            catch { }

            foreach (string adres in adresler)
            {
                if (!string.IsNullOrEmpty(adres) && Cevap("http://" + adres + "/IsAlive", 10000) == "true")
                {
                    ServisAdresi = adres;
                    break;
                }
            }
            if (ServisAdresi == "")
            {
                Sonuc = enum_servis_kontrol_sonuc.ServiseErisilemedi;
                return;
            }

            int.TryParse(Cevap("http://" + ServisAdresi + "/GetVersion", 10000), out int versiyon);
            Sonuc = versiyon < gereken_versiyon ? enum_servis_kontrol_sonuc.ServisVersiyonuEski : enum_servis_kontrol_sonuc.ServisCalisiyor;
        }

        /// <summary>The text the service answers, trimmed; "" when it does not answer OK.</summary>
        static string Cevap(string adres, int timeout)
        {
            try
            {
                using (HttpWebResponse response = HttpWebUtility.GetWebResponseGet(adres, false, "gzip, deflate", timeout, timeout))
                {
                    if (response == null || response.StatusCode != HttpStatusCode.OK)
                        return "";
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        return reader.ReadToEnd().Trim().Trim('"').ToLowerInvariant();
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
