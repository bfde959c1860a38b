namespace Fenvelia.Mikro.SorumlulukMerkezleri
{
    /// <summary>
    /// One row of Mikro's SORUMLULUK_MERKEZLERI table (responsibility centres).
    /// </summary>
    public class SorumlulukMerkezi
    {
        public string som_kod { get; set; }
        public string som_isim { get; set; }

        public SorumlulukMerkezi()
        {
            som_kod = "";
            som_isim = "";
        }
    }
}
