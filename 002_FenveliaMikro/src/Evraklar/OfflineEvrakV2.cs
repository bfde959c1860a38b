using System;
using Fenvelia.Mikro.Enumler;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// One record of the phone's offline queue: what kind of record it is, its transfer state and
    /// the record itself, serialized.
    /// </summary>
    public class OfflineEvrakV2
    {
        public int OfflineRECno { get; set; }
        public enum_AndroidAktarimTipi Tipi { get; set; }
        public enum_EvrakAktarimDurumu AktarimDurumu { get; set; }
        public byte[] Evrak { get; set; }
        public bool YeniKayit { get; set; }
        public DateTime KayitTarihi { get; set; }
        public DateTime AktarilmaTarihi { get; set; }
        public string HataString { get; set; }

        public OfflineEvrakV2()
        {
            Evrak = new byte[0];
            KayitTarihi = DateTime.Now;
            AktarilmaTarihi = DateTime.MinValue;
            HataString = "";
        }
    }
}
