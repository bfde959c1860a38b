using System;
using Fenvelia.Mikro.Siparis;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// One order document in a list: its series and number, dates, customer, and the summed
    /// ordered and delivered quantities of its lines.
    /// </summary>
    public class SiparisEvrakListItem
    {
        public bool Selected { get; set; }
        public enum_sip_tip sip_tip { get; set; }
        public enum_sip_cins sip_cins { get; set; }
        public string sip_evrakno_seri { get; set; }
        public int sip_evrakno_sira { get; set; }
        public DateTime sip_tarih { get; set; }
        public DateTime sip_teslim_tarih { get; set; }
        public string sip_musteri_kod { get; set; }
        public double sip_miktar { get; set; }
        public double sip_teslim_miktar { get; set; }
        /// <summary>
        /// The first line's description, empty when it has none.
        /// </summary>
        public string satir_aciklama { get; set; }
        /// <summary>
        /// The customer's title (cari_unvan1), empty when the customer is not on the phone.
        /// </summary>
        public string Cari_unvan { get; set; }

        public SiparisEvrakListItem()
        {
            sip_evrakno_seri = "";
            sip_musteri_kod = "";
            satir_aciklama = "";
            Cari_unvan = "";
        }
    }
}
