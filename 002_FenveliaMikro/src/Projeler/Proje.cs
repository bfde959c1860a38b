namespace Fenvelia.Mikro.Projeler
{
    /// <summary>
    /// One row of Mikro's PROJELER table (projects).
    /// </summary>
    public class Proje
    {
        public string pro_kodu { get; set; }
        public string pro_adi { get; set; }

        public Proje()
        {
            pro_kodu = "";
            pro_adi = "";
        }
    }
}
