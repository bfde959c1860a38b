namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// A code and its name in a report's lookup lists (groups, regions, warehouses, projects ...).
    /// Rows point into these lists by position.
    /// </summary>
    public class RaporKodIsim
    {
        public string kodu { get; set; } = "";
        public string adi { get; set; } = "";
    }
}
