namespace Fenvelia.Mikro.Masraflar
{
    /// <summary>
    /// One expense line of a Masraf document: the service (expense) code, its text, the amount,
    /// whether the amount holds the tax and the tax pointer.
    /// </summary>
    public class Masraf
    {
        public string his_kod { get; set; }
        public string aciklama { get; set; }
        public double tutar { get; set; }
        public bool kdvdahil { get; set; }
        public int vergi_pntr { get; set; }

        public Masraf()
        {
            his_kod = "";
            aciklama = "";
        }
    }
}
