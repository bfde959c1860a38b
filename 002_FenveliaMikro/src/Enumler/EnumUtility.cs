using Fenvelia.Mikro.Locale.Resx;
using System;

namespace Fenvelia.Mikro.Enumler
{
    public static class EnumUtility
    {
        /// <summary>
        /// The text of an enum value in the app's language: the AppResource entry named
        /// "&lt;enum type&gt;_&lt;member&gt;" (as the pages read them, e.g. enum_tarih_cinsi_BuAy). A
        /// value with no entry shows its member name.
        /// </summary>
        public static string EnumToLocalizedString(this Enum deger)
        {
            if (deger == null)
                return "";
            string isim = deger.ToString();
            string metin = AppResource.ResourceManager.GetString(deger.GetType().Name + "_" + isim, AppResource.Culture);
            return string.IsNullOrEmpty(metin) ? isim : metin;
        }
    }
}
