namespace Fenvelia.Mikro.Vergiler
{
    /// <summary>
    /// Vergi tanimi; vergi_pntr ile sirasina gore secilir
    /// </summary>
    public class VergiTanimi
    {
        public string KisaAdi { get; set; }
        public string UzunAdi { get; set; }
        public double Yuzde { get; set; }

        public VergiTanimi()
        {
            KisaAdi = "";
            UzunAdi = "";
        }
    }
}
