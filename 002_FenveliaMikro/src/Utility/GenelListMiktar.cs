namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// A code and name with a quantity the user assigns to it (the promotion stock split).
    /// </summary>
    public class GenelListMiktar
    {
        public string Kod { get; set; } = "";
        public string isim { get; set; } = "";
        public double Miktar { get; set; }
    }
}
