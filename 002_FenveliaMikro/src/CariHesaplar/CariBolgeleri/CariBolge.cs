/*
 * Holds a region code and name, both starting as empty strings rather than null.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariBolgeleri
{
    public class CariBolge
    {
        public string bol_kod { get; set; }
        public string bol_ismi { get; set; }

        public CariBolge()
        {
            bol_kod = "";
            bol_ismi = "";
        }
    }
}
