using System;

namespace Fenvelia.Mikro.CariHesapHareket
{
    /// <summary>
    /// One row of a current account statement. GetCariHesapEkstre fills the properties in the order
    /// they are declared here, so that order mirrors the response layout.
    /// </summary>
    public class CariHesapEkstre
    {

        /// <summary>
        /// cha_tarihi - Cari Hareket Tarihi
        /// </summary>
        public DateTime cha_tarihi { get; set; }

        /// <summary>
        /// cha_evrakno_seri - Evrak Seri
        /// </summary>
        public string cha_evrakno_seri { get; set; }

        /// <summary>
        /// cha_evrakno_sira - Evrak Sira No
        /// </summary>
        public int cha_evrakno_sira { get; set; }

        /// <summary>
        /// cha_belge_no - Belge No
        /// </summary>
        public string cha_belge_no { get; set; }

        /// <summary>
        /// cha_evrak_tip - Evrak tip
        /// </summary>
        public enum_cha_evrak_tip cha_evrak_tip { get; set; }

        /// <summary>
        /// cha_cinsi - Cari Hareket Cinsi
        /// </summary>
        public enum_cha_cinsi cha_cinsi { get; set; }

        /// <summary>
        /// cha_trefno - Referans Numarasi
        /// </summary>
        public string cha_trefno { get; set; }

        /// <summary>
        /// cha_vade - Vade tarihi
        /// </summary>
        public DateTime cha_vade { get; set; }

        /// <summary>
        /// cha_aciklama - Aciklama
        /// </summary>
        public string cha_aciklama { get; set; }

        /// <summary>
        /// cha_grupno - Cari Hareket Grup numarasi
        /// </summary>
        public int cha_grupno { get; set; }

        /// <summary>
        /// cha_cari_cins - Cari cins Cari=0,Satici=1
        /// </summary>
        public enum_cha_cari_cins cha_cari_cins { get; set; }

        /// <summary>
        /// cha_kod - Cari Kod numarasi
        /// </summary>
        public string cha_kod { get; set; }

        /// <summary>
        /// cha_karsidgrupno - Cari Hareket Karsihesap numarasi
        /// </summary>
        public int cha_karsidgrupno { get; set; }

        /// <summary>
        /// cha_kasa_hizmet - cha_kasa_hiz__tipi 1 =Kasa  ,2=Hizmet
        /// </summary>
        public enum_cha_cari_cins cha_kasa_hizmet { get; set; }

        /// <summary>
        /// cha_kasa_hizkod = Kasa hizmet kodu
        /// </summary>
        public string cha_kasa_hizkod { get; set; }

        /// <summary>
        /// cha_srmrkkodu - Cari Sorumluluk Merkezi
        /// </summary>
        public string cha_srmrkkodu { get; set; }

        /// <summary>
        /// cha_karsisrmrkkodu - Karsilik Cari Sorumluluk Merkezi
        /// </summary>
        public string cha_karsisrmrkkodu { get; set; }

        /// <summary>
        /// cha_projekodu - Proje kodu
        /// </summary>
        public string cha_projekodu { get; set; }

        /// <summary>
        /// meblag - Islem Meblagi
        /// </summary>
        public double meblag { get; set; }

        /// <summary>
        /// bakiye - Cari Hesap Bakiyesi
        /// </summary>
        public double bakiye { get; set; }

        /// <summary>
        /// cha_ciro_cari_kodu - Ciro Cari Koduu
        /// </summary>
        public string cha_ciro_cari_kodu { get; set; }


        /// <summary>
        /// Constructer
        /// </summary>
        public CariHesapEkstre()
        {
            // String fields start empty rather than null, so callers can use a row without null
            // checks even before it is filled. Date and numeric fields keep their defaults, such
            // as DateTime.MinValue and 0.
            cha_evrakno_seri = "";
            cha_belge_no = "";
            cha_trefno = "";
            cha_aciklama = "";
            cha_kod = "";
            cha_kasa_hizkod = "";
            cha_srmrkkodu = "";
            cha_karsisrmrkkodu = "";
            cha_projekodu = "";
            cha_ciro_cari_kodu = "";
        }
    }
}
