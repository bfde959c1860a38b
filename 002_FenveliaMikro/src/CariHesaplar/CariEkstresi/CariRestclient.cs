using System.IO;

namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    /// <summary>
    /// Firma servisinin cari ekstre dosyasi (pdf, xls, jpg, csv) ve e-posta istekleri. Govde CariEkstreButun'un
    /// ikili bicimidir; cevap, CariHesapHareketleriRestclient'daki gibi gzip'lenmis bir byte dizisidir.
    /// </summary>
    public static class CariRestclient
    {
        /// <summary>
        /// Ekstreyi servise verip olusan dosyayi doner. Servis cevap vermezse veya hata donerse bos akis.
        /// </summary>
        public static MemoryStream GetCariEkstreFile(string servis_adresi, string firmaid, string kullanici_adi, string sifre, string format, string dosyaismi, CariEkstreButun ekstre)
        {
            string URL = "http://" + servis_adresi + "/GetCariEkstreFile/" + firmaid + "/" + AppBase.FenveliaPlatformTools.UrlEncode(kullanici_adi) + "/" + AppBase.FenveliaPlatformTools.UrlEncode(sifre) +
                "/" + AppBase.FenveliaPlatformTools.UrlEncode(format) + "/" + AppBase.FenveliaPlatformTools.UrlEncode(dosyaismi);
            byte[] cevap = Gonder(URL, CariEkstreButun.WriteToByteArray(ekstre, 1));
            return cevap == null ? new MemoryStream() : new MemoryStream(cevap);
        }

        /// <summary>
        /// Ekstreyi, servisin olusturacagi dosya ekiyle alicilara (virgulle ayrilmis) e-posta olarak gonderir.
        /// Servisin metin cevabini doner; cevap alinamazsa bos.
        /// </summary>
        public static string SendCariEkstreMail(string servis_adresi, string firmaid, string kullanici_adi, string sifre, string alicilar, string konu, string mesaj, string format, CariEkstreButun ekstre)
        {
            string URL = "http://" + servis_adresi + "/SendCariEkstreMail/" + firmaid + "/" + AppBase.FenveliaPlatformTools.UrlEncode(kullanici_adi) + "/" + AppBase.FenveliaPlatformTools.UrlEncode(sifre);

            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(alicilar ?? "");
            bw.Write(konu ?? "");
            bw.Write(mesaj ?? "");
            bw.Write(format ?? "");
            CariEkstreButun.WriteToBinaryWriter(ekstre, bw, 1);
            bw.Flush();

            byte[] cevap = Gonder(URL, ms.ToArray());
            return cevap == null ? "" : System.Text.Encoding.UTF8.GetString(cevap);
        }

        private static byte[] Gonder(string URL, byte[] govde)
        {
            System.Net.HttpWebResponse responce = Fenvelia.Mikro.Utility.HttpWebUtility.GetWebResponsePost(URL, govde, false, "gzip, deflate", 120000, 120000, "application");
            if (responce == null || responce.StatusCode != System.Net.HttpStatusCode.OK) return null;

            MemoryStream memstr_in = new MemoryStream();
            responce.GetResponseStream().CopyTo(memstr_in);
            responce.Close();
            return (byte[])AppBase.FenveliaPlatformTools.ToObjectGZip(memstr_in.ToArray());
        }
    }
}
