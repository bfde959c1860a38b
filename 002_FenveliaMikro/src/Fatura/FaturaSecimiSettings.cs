/*
 * Holds options for a selection, on top of what FenveliaServisBase provides. The constructor gives
 * every string property a non-null default and both size percentages 95, so callers set only what
 * differs.
 */
using Fenvelia.Mikro.CariHesapHareket;

namespace Fenvelia.Mikro.Fatura
{
    public class FaturaSecimiSettings : FenveliaServis.FenveliaServisBase
    {
        public string BaslikOzel { get; set; }
        public string Tag { get; set; }
        public bool MultiSelect { get; set; }
        public string SearchString { get; set; }
        /// <summary>
        /// Backing fields for the two percentage properties, which store any double without range
        /// checks.
        /// </summary>
        double _GenislikYuzdesi, _YukseklikYuzdesi;
        public double GenislikYuzdesi
        {
            get { return _GenislikYuzdesi; }
            set { _GenislikYuzdesi = value; }
        }
        public double YukseklikYuzdesi
        {
            get { return _YukseklikYuzdesi; }
            set { _YukseklikYuzdesi = value; }
        }

        /// <summary>
        /// The constructor never assigns this, so it keeps the enum's default value.
        /// </summary>
        public enum_cha_evrak_tip evrak_tip { get; set; }
        public string EkstraWhere {get ; set; }
        public string DepoNo { get; set; }
        public bool Online { get; set; }
        public string CariKodu { get; set; }              

        public FaturaSecimiSettings() : base()
        {
            this.BaslikOzel = "";
            this.Tag = "";
            this.SearchString = "";
            this.EkstraWhere = "";
            // Unlike the other string options, this defaults to "0" rather than empty.
            this.DepoNo = "0";
            this.CariKodu = "";
            this.Online = false;            
            this.MultiSelect = false;
            this.GenislikYuzdesi = 95;
            this.YukseklikYuzdesi = 95;
        }        
    }
}
