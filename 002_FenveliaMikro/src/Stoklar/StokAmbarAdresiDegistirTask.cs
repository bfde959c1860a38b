/*
 * Sends a stock code and its storage addresses to the firm service, and reports the result through
 * an event. Baslat first checks the service with Senkronizasyon.ServisKontrolu, then builds a URL
 * from the service address and the AppBase session values and posts a binary body. A service that
 * is not running, a non-OK reply or an exception each becomes a "Hata : " message. The event is
 * raised once per call, after the try/catch, on the calling thread.
 */
using System.IO;

namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// Stogun ambar (raf) adreslerini firma servisinde degistirir; cevap "Hata" ile basliyorsa hatadir.
    /// </summary>
    public class StokAmbarAdresiDegistirTask
    {
        public delegate void StokAmbarAdresiDegistirTaskBittiHandler(object sender, string Cevap);
        public event StokAmbarAdresiDegistirTaskBittiHandler OnStokAmbarAdresiDegistirTaskBitti;

        /// <summary>
        /// ambar_adresleri virgulle ayrilmis adres kodlaridir; bos ise stogun adresleri silinir.
        /// </summary>
        public void Baslat(string sto_kod, string ambar_adresleri)
        {
            string cevap;
            try
            {
                Senkronizasyon.ServisKontrolu servis_kontrolu = new Senkronizasyon.ServisKontrolu(31016);
                if (servis_kontrolu.Sonuc == Enumler.enum_servis_kontrol_sonuc.ServisCalisiyor)
                {
                    string URL = "http://" + servis_kontrolu.ServisAdresi + "/StokAmbarAdresiDegistir/" + AppBase._FirmaID + "/" + AppBase.FenveliaPlatformTools.UrlEncode(AppBase._KullaniciAdi) + "/" +
                        AppBase.FenveliaPlatformTools.UrlEncode(AppBase._Sifre) + "/" + AppBase._MikroDBName;
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter bw = new BinaryWriter(ms);
                    // The body holds two length-prefixed strings from BinaryWriter, stock code
                    // first and addresses second, so the receiver must read them in that order. A
                    // null value is sent as an empty string, which for the addresses means
                    // clearing them.
                    bw.Write(sto_kod ?? "");
                    bw.Write(ambar_adresleri ?? "");
                    // Flush moves any buffered bytes into ms before ToArray copies its contents.
                    bw.Flush();

                    System.Net.HttpWebResponse responce = Utility.HttpWebUtility.GetWebResponsePost(URL, ms.ToArray(), false, "gzip, deflate", 120000, 120000, "application");
                    // A null response and any status other than 200 OK both end in the same
                    // unreachable-service message.
                    if (responce != null && responce.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        using (StreamReader sr = new StreamReader(responce.GetResponseStream()))
                            cevap = sr.ReadToEnd();
                    }
                    else
                    {
                        cevap = "Hata : " + AppResource.guncelleme_servise_erisilemedi;
                    }
                }
                else if (servis_kontrolu.Sonuc == Enumler.enum_servis_kontrol_sonuc.AgBaglantisiYok)
                {
                    cevap = "Hata : " + AppResource.guncelleme_internete_baglanilamadi;
                }
                else if (servis_kontrolu.Sonuc == Enumler.enum_servis_kontrol_sonuc.ServisVersiyonuEski)
                {
                    cevap = "Hata : " + AppResource.guncelleme_servis_guncelleme_gerekmekte;
                }
                else
                {
                    cevap = "Hata : " + AppResource.guncelleme_servise_erisilemedi;
                }
            }
            catch (System.Exception ex)
            {
                cevap = "Hata : " + ex.Message;
            }
            // With no subscriber the result is dropped, because Baslat returns nothing and throws
            // nothing.
            if (OnStokAmbarAdresiDegistirTaskBitti != null) OnStokAmbarAdresiDegistirTaskBitti(this, cevap);
        }
    }
}
