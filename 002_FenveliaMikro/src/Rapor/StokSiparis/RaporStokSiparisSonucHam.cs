using Fenvelia.Mikro.Rapor.Genel;
using System.Collections.Generic;

namespace Fenvelia.Mikro.Rapor.StokSiparis
{
    /// <summary>
    /// The ungrouped order lines and the lookup lists their positions point into. A drill-down
    /// page gets a new line list and shares these lists.
    /// </summary>
    public class RaporStokSiparisSonucHam : RaporTanimListeleri
    {
        public List<RaporStokSiparisSatir> sonuc_ham = new List<RaporStokSiparisSatir>();
    }
}
