/*
 * A currency definition row: number, symbol and name, with both strings starting empty and Kur_No
 * at zero.
 */
namespace Fenvelia.Mikro.Dovizler
{
    /// <summary>
    /// KUR_ISIMLERI - Doviz cinsi tanimi
    /// </summary>
    public class DovizCinsiTanimi
    {
        public int Kur_No { get; set; }
        public string Kur_sembol { get; set; }
        public string Kur_adi { get; set; }

        public DovizCinsiTanimi()
        {
            Kur_sembol = "";
            Kur_adi = "";
        }
    }
}
