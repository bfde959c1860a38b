/*
 * Carries the options of a cash box choice, each given a default by the constructor so a caller
 * sets only what differs. The defaults of firmano, kasatipi and listelenecek_kasa_kodlari (-1,
 * Hepsi and "") are the values KasaSqlite.GetKasaGenelList reads as no filter, so a fresh settings
 * object lists every box.
 */
using Fenvelia.Mikro.Enumler;

namespace Fenvelia.Mikro.Kasalar
{
    /// <summary>
    /// Options of the cash box choice (KasaSecimi).
    /// </summary>
    public class KasaSecimiSettings
    {
        /// <summary>
        /// GetKasaGenelList takes no sort argument and always orders by kas_kod.
        /// </summary>
        public enum KasaSiralamaSekli { KODARTAN, KODAZALAN, ISIMARTAN, ISIMAZALAN }

        public string Tag { get; set; }
        public string BaslikOzel { get; set; }
        public bool MultiSelect { get; set; }
        public string SearchString { get; set; }
        public double GenislikYuzdesi { get; set; }
        public double YukseklikYuzdesi { get; set; }
        public bool bakiye_goster { get; set; }
        /// <summary>
        /// -1 lists the boxes of every company.
        /// </summary>
        public int firmano { get; set; }
        public enum_kas_tip kasatipi { get; set; }
        /// <summary>
        /// Comma separated codes; empty lists every box.
        /// </summary>
        public string listelenecek_kasa_kodlari { get; set; }
        public string secili_kasa_kodlari { get; set; }
        public KasaSiralamaSekli SiralamaSekli { get; set; }

        /// <summary>
        /// Every string starts as "" rather than null; MultiSelect and bakiye_goster stay false.
        /// </summary>
        public KasaSecimiSettings()
        {
            Tag = "";
            BaslikOzel = "";
            SearchString = "";
            GenislikYuzdesi = 90;
            YukseklikYuzdesi = 90;
            firmano = -1;
            kasatipi = enum_kas_tip.Hepsi;
            listelenecek_kasa_kodlari = "";
            secili_kasa_kodlari = "";
            SiralamaSekli = KasaSiralamaSekli.KODARTAN;
        }
    }
}
