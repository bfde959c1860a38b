namespace Fenvelia.Mikro.Bankalar
{
    /// <summary>
    /// One row of Mikro's BANKALAR table (the company's bank accounts).
    /// </summary>
    public class Banka
    {
        public string ban_kod { get; set; }
        public string ban_ismi { get; set; }
        public string ban_sube { get; set; }
        public int ban_doviz_cinsi { get; set; }
        public int ban_firma_no { get; set; }

        public Banka()
        {
            ban_kod = "";
            ban_ismi = "";
            ban_sube = "";
        }
    }
}
