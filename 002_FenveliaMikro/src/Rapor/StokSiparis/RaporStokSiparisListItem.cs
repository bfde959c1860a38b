namespace Fenvelia.Mikro.Rapor.StokSiparis
{
    /// <summary>
    /// One grouped row of the order report. liste_sira_no is the group's position in its lookup
    /// list (for a month or day grouping, the date as yyyyMM or yyyyMMdd).
    /// </summary>
    public class RaporStokSiparisListItem
    {
        public int liste_sira_no { get; set; }
        public string kodu { get; set; } = "";
        public string adi { get; set; } = "";
        public double miktar1 { get; set; }
        public double miktar2 { get; set; }
        public double miktar3 { get; set; }
        public double tutar1 { get; set; }
        public double tutar2 { get; set; }
        public double tutar3 { get; set; }
    }
}
