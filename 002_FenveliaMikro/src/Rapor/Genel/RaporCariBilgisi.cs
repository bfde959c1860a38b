namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// A customer as the reports group it: code, name and the positions of its region, group and
    /// sales rep in the report's lookup lists.
    /// </summary>
    public class RaporCariBilgisi
    {
        public string kodu { get; set; } = "";
        public string adi { get; set; } = "";
        public int cari_bolge_sira_no { get; set; }
        public int cari_grup_sira_no { get; set; }
        public int cari_temsilci_sira_no { get; set; }
    }
}
