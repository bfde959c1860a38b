using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fenvelia.Mikro.TablolarV16
{
    public static partial class TabloHelperV16
    {
        /// <summary>
        /// Every table the device keeps: one TabloV16 from each Get_MikroV16_Tablo_ method of this
        /// class, in table-id order.
        /// </summary>
        public static List<TabloV16> GetTumTablolar()
        {
            return typeof(TabloHelperV16).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.Name.StartsWith("Get_MikroV16_Tablo_") && m.ReturnType == typeof(TabloV16) && m.GetParameters().Length == 0)
                .Select(m => (TabloV16)m.Invoke(null, null))
                .OrderBy(t => t.TabloID)
                .ToList();
        }
    }
}
