namespace Fenvelia.Mikro.Kasalar
{
    /// <summary>
    /// A cash box in a list: the row, its selection and its balance once a cell has looked it up.
    /// </summary>
    public class KasaListItem : Kasa
    {
        public bool Selected { get; set; }
        public double Bakiye { get; set; }
        public bool BakiyeBulundu { get; set; }
    }
}
