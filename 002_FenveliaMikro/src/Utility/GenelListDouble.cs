namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// A code with a quantity read from the database (a shelf and the stock on it).
    /// </summary>
    public class GenelListDouble
    {
        public string Kod { get; set; } = "";
        public double Miktar { get; set; }
    }
}
