using System;
using System.Collections.Generic;

namespace Fenvelia.Mikro.Rapor.YapilacakTahsilat
{
    /// <summary>
    /// The open amounts of one group in one currency with their due dates (the average due date is
    /// weighted by these amounts).
    /// </summary>
    public class RaporYapilacakTahsilatlarMeblagVeTarihler
    {
        public int doviz_cinsi { get; set; }
        public List<double> meblaglar { get; set; } = new List<double>();
        public List<DateTime> tarihler { get; set; } = new List<DateTime>();
    }
}
