/*
 * Carries the options for choosing order documents: window size in percent, selection mode, search
 * text, and the filters and sort order passed on to the document list query. The constructor fills
 * the strings with "" so the "empty means any" checks apply, and it opens the date range ten years
 * each way from now.
 */
using System;

namespace Fenvelia.Mikro.Siparis
{
    /// <summary>
    /// Options of the order document choice (SiparisEvrakSecimi) and of SiparislerSqlite's
    /// document list.
    /// </summary>
    public class SiparisEvrakSecimiSettings
    {
        public string Tag { get; set; }
        public string BaslikOzel { get; set; }
        /// <summary>
        /// Both percentages start at 95 in the constructor.
        /// </summary>
        public double GenislikYuzdesi { get; set; } //0-100 arası
        public double YukseklikYuzdesi { get; set; } //0-100 arası
        public bool MultiSelect { get; set; }
        public string SearchString { get; set; }
        public bool CariUnvanGoster { get; set; }
        public enum_sip_tip SiparisTipi { get; set; }
        public enum_sip_cins SiparisCinsi { get; set; }
        public string EvrakSeri { get; set; }
        /// <summary>
        /// Empty lists the orders of every customer.
        /// </summary>
        public string CariKodu { get; set; }
        /// <summary>
        /// 0 lists the orders of every warehouse.
        /// </summary>
        public int DepoNo { get; set; }
        /// <summary>
        /// When true, the document list also takes export orders beside the chosen kind.
        /// </summary>
        public bool DisTicaretDahilMi { get; set; }
        /// <summary>
        /// BelgeNo sorts by series and number; any other value sorts by order date first.
        /// </summary>
        public enum_sip_orderby SiparisSiralamaSekli { get; set; }
        public siparis_teslim_durumu TeslimDurumu { get; set; }
        public DateTime baslangic_tarihi { get; set; }
        public DateTime bitis_tarihi { get; set; }

        public SiparisEvrakSecimiSettings()
        {
            Tag = "";
            BaslikOzel = "";
            SearchString = "";
            EvrakSeri = "";
            CariKodu = "";
            GenislikYuzdesi = 95;
            YukseklikYuzdesi = 95;
            SiparisSiralamaSekli = enum_sip_orderby.SiparisTarihi;
            TeslimDurumu = siparis_teslim_durumu.Bekleyenler;
            baslangic_tarihi = DateTime.Now.AddYears(-10);
            bitis_tarihi = DateTime.Now.AddYears(10);
        }
    }
}
