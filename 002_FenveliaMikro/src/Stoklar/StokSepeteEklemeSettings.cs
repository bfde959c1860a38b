/*
 * Holds a custom title, starting as "", and width and height percentages that are 95 by default.
 */
namespace Fenvelia.Mikro.Stoklar
{
    public class StokSepeteEklemeSettings
    {
        public string BaslikOzel { get; set; }
        public double GenislikYuzdesi { get; set; }
        public double YukseklikYuzdesi { get; set; }

        public StokSepeteEklemeSettings()
        {
            BaslikOzel = "";
            GenislikYuzdesi = 95;
            YukseklikYuzdesi = 95;
        }
    }
}
