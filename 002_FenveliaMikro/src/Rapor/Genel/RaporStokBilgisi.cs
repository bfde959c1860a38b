namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// A stock as the reports group it: code, name, units and the positions of its group codes in
    /// the report's lookup lists.
    /// </summary>
    public class RaporStokBilgisi
    {
        public string kodu { get; set; } = "";
        public string adi { get; set; } = "";
        public string birim1_adi { get; set; } = "";
        public string birim2_adi { get; set; } = "";
        public string birim3_adi { get; set; } = "";
        public double birim2_katsayi { get; set; }
        public double birim3_katsayi { get; set; }
        public int stok_anagrup_sira_no { get; set; }
        public int stok_uretici_sira_no { get; set; }
        public int stok_marka_sira_no { get; set; }
        public int stok_reyon_sira_no { get; set; }
        public int stok_kategori_sira_no { get; set; }
    }
}
