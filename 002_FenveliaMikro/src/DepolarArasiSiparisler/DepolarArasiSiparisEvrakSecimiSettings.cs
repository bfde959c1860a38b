/*
 * Holds the options for choosing inter-warehouse order documents: title text, tag, window size as
 * percentages, single or multiple selection, sort order, delivery-status filter, source and target
 * warehouse, document series and search text.
 */
using Fenvelia.Mikro.Siparis;

namespace Fenvelia.Mikro.DepolarArasiSiparisler
{
    public class DepolarArasiSiparisEvrakSecimiSettings
    {
        public string BaslikOzel
        {
            get;
            set;
        }
        public string Tag
        {
            get;
            set;
        }


        public double GenislikYuzdesi
        {
            get;
            set;
        } //0-100 arası olmak koşulu ile
        
        public double YukseklikYuzdesi
        {
            get;
            set;
        } //0-100 arası olmak koşulu ile

        public bool MultiSelect;
        public enum_sip_orderby SiparisSiralamaSekli
        {
            get;
            set;
        }
        public string SearchString;
        public siparis_teslim_durumu TeslimDurumu
        {
            get;
            set;
        }
        /// <summary>
        /// KaynakDepo and HedefDepo are not set by the constructor, so both start at 0 until the
        /// caller assigns them.
        /// </summary>
        public int KaynakDepo
        {
            get;
            set;
        }
        public int HedefDepo
        {
            get;
            set;
        }
        public string EvrakSeri
        {
            get;
            set;
        }       

        /// <summary>
        /// Strings start empty rather than null, so readers need no null checks; by default orders
        /// are sorted by order date, only pending ones are shown, and the window takes 95 percent
        /// of each dimension.
        /// </summary>
        public DepolarArasiSiparisEvrakSecimiSettings()
        {
            BaslikOzel = "";
            Tag = "";
            EvrakSeri = "";
            SearchString = "";
            MultiSelect = false;
            SiparisSiralamaSekli = enum_sip_orderby.SiparisTarihi;
            TeslimDurumu = siparis_teslim_durumu.Bekleyenler;
            GenislikYuzdesi = 95;
            YukseklikYuzdesi = 95;
        }
    }
}
