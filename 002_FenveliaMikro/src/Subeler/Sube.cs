namespace Fenvelia.Mikro.Subeler
{
    /// <summary>
    /// One row of Mikro's SUBELER table (branches).
    /// </summary>
    public class Sube
    {
        public int Sube_no { get; set; }
        public string Sube_adi { get; set; }

        public Sube()
        {
            Sube_adi = "";
        }
    }
}
