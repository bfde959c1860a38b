using System.Collections.Generic;
using Fenvelia.Mikro.Enumler;

namespace Fenvelia.Mikro.Stoklar.FiyatListeleri
{
    public static class FiyatUtility
    {
        /// <summary>
        /// "2,3,1" gibi virgulle ayrilmis enum_Fiyat_Kaynagi numaralarini sirasiyla listeye cevirir; sayi olmayan ve
        /// tanimsiz numaralar atlanir, tekrarlar bir kez alinir.
        /// </summary>
        public static List<enum_Fiyat_Kaynagi> GetFiyatKaynaklariList(string fiyat_kaynaklari)
        {
            List<enum_Fiyat_Kaynagi> result = new List<enum_Fiyat_Kaynagi>();
            foreach (string parca in (fiyat_kaynaklari ?? "").Split(','))
            {
                int no;
                if (!int.TryParse(parca.Trim(), out no)) continue;
                if (!System.Enum.IsDefined(typeof(enum_Fiyat_Kaynagi), no)) continue;
                enum_Fiyat_Kaynagi kaynak = (enum_Fiyat_Kaynagi)no;
                if (kaynak == enum_Fiyat_Kaynagi.Tanimsiz || result.Contains(kaynak)) continue;
                result.Add(kaynak);
            }
            return result;
        }
    }
}
