using System;

namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// The start date of a time range; HepsiZamaninda ("all time") starts at Mikro's earliest date.
    /// </summary>
    public class ZamanAraligi
    {
        public DateTime Baslangic { get; set; }

        public ZamanAraligi(enum_zaman_araligi aralik)
        {
            switch (aralik)
            {
                case enum_zaman_araligi.HepsiZamaninda:
                    Baslangic = new DateTime(1899, 12, 31);
                    break;
            }
        }
    }
}
