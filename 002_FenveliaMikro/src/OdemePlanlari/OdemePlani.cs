namespace Fenvelia.Mikro.OdemePlanlari
{
    /// <summary>
    /// One row of Mikro's ODEME_PLANLARI table (payment plans).
    /// </summary>
    public class OdemePlani
    {
        public int odp_no { get; set; }
        public string odp_adi { get; set; }

        public OdemePlani()
        {
            odp_adi = "";
        }
    }
}
