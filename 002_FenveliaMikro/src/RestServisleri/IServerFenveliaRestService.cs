/*
 * Declares the result wrappers and the contract for the HTTP calls. The two string result types
 * report failure through HasError and ErrorMessage rather than by throwing. Every interface method
 * takes a timeout and returns one of these wrappers or a RestReturnTabloVerileri.
 */
using Fenvelia.Mikro.TablolarV16;
using System;
using System.Collections.Generic;

namespace Fenvelia.Mikro.RestServisleri
{
    /// <summary>
    /// Result of a call that yields a single string. HasError defaults to false, and the
    /// constructor sets ErrorMessage and Return to empty strings, so a new result never holds null
    /// text.
    /// </summary>
    public class RestReturnString
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public string Return { get; set; }

        public RestReturnString()
        {
            this.ErrorMessage = string.Empty;
            this.Return = "";
        }
    }

    /// <summary>
    /// List counterpart of RestReturnString. ReturnList starts as an empty list, so callers can
    /// enumerate it even when the call failed.
    /// </summary>
    public class RestReturnStringList
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<string> ReturnList { get; set; }

        public RestReturnStringList()
        {
            this.ErrorMessage = string.Empty;
            this.ReturnList = new List<string>();
        }
    }

    /// <summary>
    /// The calls to the vendor's server and the company service that ServerFenveliaRestService makes.
    /// </summary>
    public interface IServerFenveliaRestService
    {
        RestReturnStringList FirmaKurulum(string FirmaID, string KurulumSifresi, string DeviceID, TimeSpan Timeout);
        RestReturnStringList GetServisBilgileri(string FirmaID, TimeSpan Timeout);
        RestReturnString V16_GetTabloKayitSayilariV2(string servis_adresi, string FirmaID, string MikroDBName, string KullaniciAdi, string EncryptedSifre, List<TabloV16> tablolar, TimeSpan Timeout);
        RestReturnStringList V16_GetTabloYapisiTopluV2(string servis_adresi, string FirmaID, string MikroDBName, string KullaniciAdi, string EncryptedSifre, List<TabloV16> V16_guncellenecektablolar, TimeSpan Timeout);
        RestReturnString GetStringResponse(string uri_string, TimeSpan timeout);
        RestReturnTabloVerileri V16_GetTabloVerileriV2(string servis_adresi, string FirmaID, string MikroDBName, string KullaniciAdi, string EncryptedSifre, TabloV16 tablo, TimeSpan Timeout);
    }
}
