namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public class FormulleMiktarGirisiSettings
    {
        public string BaslikOzel { get; set; }
        public string Tag { get; set; }
        public double GenislikYuzdesi { get; set; }
        public double YukseklikYuzdesi { get; set; }
        public int TextSize { get; set; }

        /// <summary>
        /// These defaults apply when a caller sets nothing: empty title and tag, 95 for both size
        /// values, text size 16.
        /// </summary>
        public FormulleMiktarGirisiSettings()
        {
            BaslikOzel = "";
            Tag = "";
            GenislikYuzdesi = 95;
            YukseklikYuzdesi = 95;
            TextSize = 16;
        }
    }
}
