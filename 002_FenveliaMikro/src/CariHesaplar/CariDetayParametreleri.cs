/*
 * Carries the settings that CariDetayOlusturTask reads to decide which detail sections to query
 * and how to filter them. CariDetayBilgileri also reads them for the currency choice and the risk
 * weights. The constructor sets the strings to empty, the group, company and branch filters to -1,
 * and the statement range to the current calendar year. The percentages, the cheque risk period
 * and every visibility flag start at 0 or false until the caller sets them.
 */
using System;

namespace Fenvelia.Mikro.CariHesaplar
{
    /// <summary>
    /// Cari detay sayfasinin neyi gosterecegi ve hangi filtreyle hesaplayacagi. Grup, firma ve sube -1 ise hepsi;
    /// risk yuzdeleri 0-100 olcegindedir.
    /// </summary>
    public class CariDetayParametreleri
    {
        public string FirmaAdi { get; set; }
        public string SorumlulukMerkeziKodu { get; set; }
        /// <summary>
        /// Values 1 and 2 select the cari's alternative currencies in GetDovizCinsi; any other
        /// value uses the cari's own currency.
        /// </summary>
        public int CariGrupNo { get; set; }
        public int FirmaNo { get; set; }
        public int SubeNo { get; set; }
        public int cek_riski_cirolanmamis_cekin_risk_suresi { get; set; }
        public double risk_hesabi_bakiye_yuzdesi { get; set; }
        public double risk_hesabi_irsaliye_yuzdesi { get; set; }
        public double risk_hesabi_kendi_ceki_yuzdesi { get; set; }
        public double risk_hesabi_musteri_ceki_yuzdesi { get; set; }
        public double risk_hesabi_siparis_yuzdesi { get; set; }
        public bool SorumlulukMerkeziDetayli { get; set; }
        public bool adat_vadesi_goster { get; set; }
        public bool bakiye_goster { get; set; }
        public bool bu_yil_cirosu_goster { get; set; }
        public bool cari_bolge_goster { get; set; }
        public bool cari_ekstre_goster { get; set; }
        public bool cari_grup_goster { get; set; }
        public bool cek_riski_tutari_goster { get; set; }
        public bool faturalasmamis_irsaliye_tutari_goster { get; set; }
        public bool fiyat_listesi_goster { get; set; }
        public bool gecen_yil_cirosu_goster { get; set; }
        public bool kalan_kredisi_goster { get; set; }
        public bool karsilanmamis_siparis_tutari_goster { get; set; }
        public bool odeme_plani_goster { get; set; }
        public bool onceki_siparisler_goster { get; set; }
        public bool son_alacak_hareketi_goster { get; set; }
        public bool son_borc_hareketi_goster { get; set; }
        public bool tanimli_kredi_tutari_goster { get; set; }
        public bool temsilci_adi_goster { get; set; }
        public bool yapilacak_tahsilatlar_goster { get; set; }
        public bool yaz_boz_tahtasi_goster { get; set; }
        /// <summary>
        /// Start and end of the statement query range, both passed directly to the statement query.
        /// </summary>
        public DateTime cari_ekstre_baslangic_tarihi { get; set; }
        public DateTime cari_ekstre_bitis_tarihi { get; set; }

        public CariDetayParametreleri()
        {
            FirmaAdi = "";
            SorumlulukMerkeziKodu = "";
            CariGrupNo = -1;
            FirmaNo = -1;
            SubeNo = -1;
            // The year is read from the clock when the object is created, so an instance kept past
            // year end still covers the earlier year.
            cari_ekstre_baslangic_tarihi = new DateTime(DateTime.Now.Year, 1, 1);
            cari_ekstre_bitis_tarihi = new DateTime(DateTime.Now.Year, 12, 31);
        }
    }
}
