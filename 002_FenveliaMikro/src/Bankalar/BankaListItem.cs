namespace Fenvelia.Mikro.Bankalar
{
    /// <summary>
    /// A bank account in a list: the row, its selection and its balance once a cell has looked it
    /// up.
    /// </summary>
    public class BankaListItem : Banka
    {
        public bool Selected { get; set; }
        public double Bakiye { get; set; }
        public bool BakiyeBulundu { get; set; }
    }
}
