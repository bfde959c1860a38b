namespace Fenvelia.Mikro.Firmalar
{
    /// <summary>
    /// One row of Mikro's FIRMALAR table (companies).
    /// </summary>
    public class Firma
    {
        public int fir_sirano { get; set; }
        public string fir_unvan { get; set; }

        public Firma()
        {
            fir_unvan = "";
        }
    }
}
