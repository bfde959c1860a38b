using Fenvelia.Mikro.Rapor.Genel;
using System.Collections.Generic;

namespace Fenvelia.Mikro.Rapor.StokEnvanter
{
    /// <summary>
    /// The ungrouped stock lines and the lookup lists their positions point into (stocks, their
    /// groups and the warehouses).
    /// </summary>
    public class RaporStokEnvanterSonucHam : RaporTanimListeleri
    {
        public List<RaporStokEnvanterSatir> sonuc_ham = new List<RaporStokEnvanterSatir>();
    }
}
