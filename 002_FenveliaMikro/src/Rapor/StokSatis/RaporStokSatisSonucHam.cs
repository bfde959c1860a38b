using Fenvelia.Mikro.Rapor.Genel;
using System.Collections.Generic;

namespace Fenvelia.Mikro.Rapor.StokSatis
{
    /// <summary>
    /// The ungrouped lines of a sales report and the lookup lists their positions point into. A
    /// drill-down page gets a new line list and shares these lists.
    /// </summary>
    public class RaporStokSatisSonucHam : RaporTanimListeleri
    {
        public List<RaporStokSatisSatir> sonuc_ham = new List<RaporStokSatisSatir>();
    }
}
