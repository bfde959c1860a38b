using System.Collections.Generic;

namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// What GenelListSecimi shows: the list, its title, the ticked codes, search and sort, and the
    /// pop-up's size in percent of the page.
    /// </summary>
    public class GenelListSecimiSettings
    {
        /// <summary>
        /// The sort of the list; the pages name the same orders in several ways. DegerSirali keeps
        /// the order the list was given in.
        /// </summary>
        public enum enum_SiralamaSekli
        {
            Kod_Artan = 0,
            Kod_Azalan = 1,
            Aciklama_Artan = 2,
            Aciklama_Azalan = 3,
            DegerSirali = 4,

            Kod = Kod_Artan,
            KodArtan = Kod_Artan,
            KodaGoreArtan = Kod_Artan,
            KodAzalan = Kod_Azalan,
            KodaGoreAzalan = Kod_Azalan,
            Baslik = Aciklama_Artan,
            TextArtan = Aciklama_Artan,
            IsmeGoreArtan = Aciklama_Artan,
            TextAzalan = Aciklama_Azalan,
            IsmeGoreAzalan = Aciklama_Azalan
        }

        public List<GenelList> liste { get; set; } = new List<GenelList>();
        /// <summary>Codes to show ticked, comma-separated.</summary>
        public string secili_kodlar { get; set; } = "";
        public bool MultiSelect { get; set; }
        public string BaslikOzel { get; set; } = "";
        public string Tag { get; set; } = "";
        public string SearchString { get; set; } = "";
        public enum_SiralamaSekli SiralamaSekli { get; set; }
        public double GenislikYuzdesi { get; set; } = 95;
        public double YukseklikYuzdesi { get; set; } = 95;
        public bool AramaGoster { get; set; } = true;
        public bool KodGoster { get; set; } = true;
        public double TextSize { get; set; } = 14;
    }
}
