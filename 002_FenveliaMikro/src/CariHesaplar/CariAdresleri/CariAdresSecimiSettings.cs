/*
 * Holds options for an address selection list: a custom title, a tag, multi-select, search text,
 * width and height percentages, and a sort order.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariAdresleri
{
    public class CariAdresSecimiSettings
    {
        public enum CariAdresSiralamaSekli { AdresNo = 0, OzelNot = 1, Cadde = 2, Sokak = 3, Ilce = 4, Il = 5 }

        public string BaslikOzel { get; set; }
        public string Tag { get; set; }
        public bool MultiSelect { get; set; }
        public string SearchString { get; set; }
        public double GenislikYuzdesi { get; set; }
        public double YukseklikYuzdesi { get; set; }
        public CariAdresSiralamaSekli SiralamaSekli { get; set; }

        public CariAdresSecimiSettings()
        {
            BaslikOzel = "";
            Tag = "";
            SearchString = "";
            MultiSelect = false;
            // Width and height default to 95, and the list starts sorted by address number, with
            // single selection and empty text fields.
            GenislikYuzdesi = 95;
            YukseklikYuzdesi = 95;
            SiralamaSekli = CariAdresSiralamaSekli.AdresNo;
        }
    }
}
