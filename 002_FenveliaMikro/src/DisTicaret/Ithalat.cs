namespace Fenvelia.Mikro.DisTicaret
{
    /// <summary>
    /// One import file (ITHALAT_DOSYALARI): its code and name.
    /// </summary>
    public class Ithalat
    {
        public string ith_kodu { get; set; }
        public string ith_ismi { get; set; }

        public Ithalat()
        {
            ith_kodu = "";
            ith_ismi = "";
        }
    }
}
