using Fenvelia.Mikro.ParametreTanimlari;
using Fenvelia.Mikro.Utility;
using System.Collections.Generic;

namespace Fenvelia.Mikro.Rapor.StokSatis
{
    public static class RaporStokSatisSqlite
    {
        /// <summary>
        /// The saved reports the user may take: one entry per code of the comma-separated list
        /// (the user parameter), named by the report's stored "RaporAdi" (its default when none is
        /// stored).
        /// </summary>
        public static List<GenelList> GetAlabilecegiRaporlarList(string alabilecegi_raporlar)
        {
            List<GenelList> liste = new List<GenelList>();
            foreach (string kod in alabilecegi_raporlar.Split(','))
            {
                string rapor_kodu = kod.Trim();
                if (rapor_kodu == "")
                    continue;
                Parametreler parametreler = ParametrelerDefault.MobilRaporStokSatis(rapor_kodu);
                ParametreSqlite.ParametreOku(parametreler, "MobilRaporStokSatis", rapor_kodu, "", "");
                liste.Add(new GenelList(rapor_kodu, parametreler._GetParametre("RaporAdi")._GetString));
            }
            return liste;
        }
    }
}
