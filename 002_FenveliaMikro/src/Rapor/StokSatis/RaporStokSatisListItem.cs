namespace Fenvelia.Mikro.Rapor.StokSatis
{
    /// <summary>
    /// One grouped row of the sales report. liste_sira_no is the group's position in its lookup
    /// list (for a month or day grouping, the date as yyyyMM or yyyyMMdd); the unit names are set
    /// when every line of the group has the same unit, otherwise they are empty.
    /// </summary>
    public class RaporStokSatisListItem
    {
        public int liste_sira_no { get; set; }
        public string kodu { get; set; } = "";
        public string adi { get; set; } = "";
        public string birim_adi { get; set; } = "";
        public string birim2_adi { get; set; } = "";
        public string birim3_adi { get; set; } = "";
        public double miktar1 { get; set; }
        public double miktar2 { get; set; }
        public double miktar3 { get; set; }
        public double tutar1 { get; set; }
        public double tutar2 { get; set; }
        public double tutar3 { get; set; }
    }
}
