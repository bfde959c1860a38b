namespace Fenvelia.Mikro.Rapor.StokEnvanter
{
    /// <summary>
    /// One grouped row of the inventory report: the group's position in its lookup list, code,
    /// name, the unit names its lines share (empty when they differ), the quantity and amount
    /// columns and the currency of the amounts (the main currency).
    /// </summary>
    public class RaporStokEnvanterListItem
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
        public int doviz_cinsi { get; set; }
    }
}
