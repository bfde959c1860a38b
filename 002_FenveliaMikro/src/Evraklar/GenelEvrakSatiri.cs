namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// One printed line: a stock (or a group of stocks, by the grouping the printer asks for) with
    /// its summed quantity, gross amount, discounts, tax and net amount.
    /// </summary>
    public class GenelEvrakSatiri
    {
        /// <summary>
        /// The stock code, or the group's code when the lines are grouped.
        /// </summary>
        public string Kod { get; set; }
        public string Isim { get; set; }
        public double Miktar { get; set; }
        public double BirimFiyat { get; set; }
        public double Tutar { get; set; }
        public double Iskonto { get; set; }
        public double Vergi { get; set; }
        public double NetTutar { get; set; }

        public GenelEvrakSatiri()
        {
            Kod = "";
            Isim = "";
        }
    }
}
