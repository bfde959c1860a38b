/*
 * Holds one cash box row; code and name start as empty text instead of null, while type, currency
 * and company number keep their default values.
 */
using Fenvelia.Mikro.Enumler;

namespace Fenvelia.Mikro.Kasalar
{
    /// <summary>
    /// One row of Mikro's KASALAR table.
    /// </summary>
    public class Kasa
    {
        public string kas_kod { get; set; }
        public string kas_isim { get; set; }
        public enum_kas_tip kas_tip { get; set; }
        public int kas_doviz_cinsi { get; set; }
        public int kas_firma_no { get; set; }

        public Kasa()
        {
            kas_kod = "";
            kas_isim = "";
        }
    }
}
