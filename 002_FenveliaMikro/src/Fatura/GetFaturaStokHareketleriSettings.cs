using System;

namespace Fenvelia.Mikro.Fatura
{
    /// <summary>
    /// Which invoice GetFaturaStokHareketleriTask asks for: its Guid and record number.
    /// </summary>
    public class GetFaturaStokHareketleriSettings
    {
        public Guid cha_guid { get; set; }
        public int cha_recno { get; set; }
    }
}
