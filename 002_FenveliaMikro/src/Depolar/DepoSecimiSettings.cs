/*
 * Carries the options for a warehouse selection list. The constructor's defaults are all
 * companies, ascending code order, nothing preselected and single selection.
 */
namespace Fenvelia.Mikro.Depolar
{
    public class DepoSecimiSettings
    {
        /// <summary>
        /// DepoSecimi'nin siralama seceneklerinin kodlari (0-3)
        /// </summary>
        public enum DepoSiralamaSekli { Kod_Asc = 0, Kod_Desc = 1, Isim_Asc = 2, Isim_Desc = 3 }

        public string BaslikOzel { get; set; }
        public string Tag { get; set; }
        public bool MultiSelect { get; set; }
        public string SearchString { get; set; }
        public double GenislikYuzdesi { get; set; }
        public double YukseklikYuzdesi { get; set; }
        public int TextSize { get; set; }
        public DepoSiralamaSekli SiralamaSekli { get; set; }

        /// <summary>
        /// Firma numarasi; -1 tum firmalarin depolari
        /// </summary>
        public int firmano { get; set; }

        /// <summary>
        /// Listede isaretli gelecek depo numaralari, virgulle ayrilmis
        /// </summary>
        public string secili_depo_nolari { get; set; }

        /// <summary>
        /// Left at false by the constructor, so warehouses of every type are included unless this
        /// is set.
        /// </summary>
        public bool SadeceNakliyeDepolar { get; set; }

        public DepoSecimiSettings()
        {
            BaslikOzel = "";
            Tag = "";
            SearchString = "";
            MultiSelect = false;
            GenislikYuzdesi = 95;
            YukseklikYuzdesi = 95;
            TextSize = 16;
            SiralamaSekli = DepoSiralamaSekli.Kod_Asc;
            // -1 follows the same rule as DepoSqlite.GetDepoGenelList, where firmano -1 drops the
            // company filter.
            firmano = -1;
            // Empty means no warehouse is preselected; "1,4" would mark warehouses 1 and 4.
            secili_depo_nolari = "";
        }
    }
}
