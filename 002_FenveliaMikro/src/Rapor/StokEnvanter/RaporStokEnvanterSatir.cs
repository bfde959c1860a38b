namespace Fenvelia.Mikro.Rapor.StokEnvanter
{
    /// <summary>
    /// The stock of one item in one warehouse: the quantity in the item's first unit and its value
    /// at cost in the main currency.
    /// </summary>
    public class RaporStokEnvanterSatir
    {
        public int stok_sira_no { get; set; }
        public int depo_sira_no { get; set; }
        public double miktar { get; set; }
        public double tutar { get; set; }
    }
}
