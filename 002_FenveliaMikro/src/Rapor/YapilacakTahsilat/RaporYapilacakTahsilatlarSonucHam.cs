using Fenvelia.Mikro.Rapor.Genel;
using System.Collections.Generic;

namespace Fenvelia.Mikro.Rapor.YapilacakTahsilat
{
    /// <summary>
    /// The open receivables and the lookup lists their positions point into (customers, their
    /// regions and groups, sales reps, projects, cost centres, companies, branches).
    /// </summary>
    public class RaporYapilacakTahsilatlarSonucHam : RaporTanimListeleri
    {
        public List<RaporYapilacakTahsilatlarSatir> sonuc_ham = new List<RaporYapilacakTahsilatlarSatir>();
        public List<RaporKodIsim> doviz_cinsleri = new List<RaporKodIsim>();
        public List<RaporKodIsim> firmalar = new List<RaporKodIsim>();
        public List<RaporKodIsim> subeler = new List<RaporKodIsim>();
    }
}
