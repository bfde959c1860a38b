using System;

namespace Fenvelia.Mikro.Stoklar.StokPaketleri
{
    /// <summary>
    /// STOK_PAKET_TANIMLARI - Paketin bir satiri: paketteki stok, miktari ve fiyati. Ayni pak_kod'un satirlari bir paketi,
    /// pak_ve_veya alternatif satirlari belirtir.
    /// </summary>
    public class STOK_PAKET_TANIMLARI
    {
        public Guid pak_Guid { get; set; }
        public string pak_kod { get; set; }
        public string pak_stokkod { get; set; }
        public string pak_aciklama { get; set; }
        public string pak_ismi { get; set; }
        public double pak_miktar { get; set; }
        public double pak_fiyat { get; set; }
        public int pak_satirno { get; set; }
        public int pak_vergidahilfl { get; set; }
        public int pak_master_tip { get; set; }
        public int pak_detay_tip { get; set; }
        public int pak_doviz_cins { get; set; }
        public int pak_ve_veya { get; set; }

        // Older (V15) record id of the line, kept for the renk/beden lookup of that version.
        public int pak_RECid_DBCno { get; set; }
        public int pak_RECid_RECno { get; set; }

        public STOK_PAKET_TANIMLARI()
        {
            pak_Guid = Guid.Empty;
            pak_kod = "";
            pak_stokkod = "";
            pak_aciklama = "";
            pak_ismi = "";
        }
    }
}
