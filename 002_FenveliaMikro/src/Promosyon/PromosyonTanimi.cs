using System.Collections.Generic;

namespace Fenvelia.Mikro.Promosyon
{
    /// <summary>
    /// One promotion: which stocks it covers and how many of them a document must hold for it
    /// (promosyon_uygun), and, for promotions with a target (HedefUygula), the customer's target
    /// quantity and free quantity and whether the document reaches the target.
    /// </summary>
    public class PromosyonTanimi
    {
        public string promosyon_kodu { get; set; }
        public string promosyon_adi { get; set; }
        public string promosyon_grubu { get; set; }
        /// <summary>
        /// Codes of the stocks the promotion covers.
        /// </summary>
        public List<string> stok_kodlari { get; set; }
        /// <summary>
        /// Quantity of those stocks a document needs for the promotion.
        /// </summary>
        public double MinimumMiktar { get; set; }
        public bool HedefUygula { get; set; }
        public double HedefToplamMinimumMiktarCari { get; set; }
        public double HedefBedelsizUrunMiktarCari { get; set; }
        public bool promosyon_uygun { get; set; }
        public bool promosyon_hedef_uygun { get; set; }
        /// <summary>
        /// The quantity of the promotion's stocks the last check found in the document.
        /// </summary>
        public double EvraktakiMiktar { get; set; }

        public PromosyonTanimi()
        {
            promosyon_kodu = "";
            promosyon_adi = "";
            promosyon_grubu = "";
            stok_kodlari = new List<string>();
        }

        /// <summary>
        /// The line printed under a document for a promotion with a target: how much is held,
        /// the target and the free quantity it earns.
        /// </summary>
        public string GetHedefMesaji
        {
            get
            {
                return promosyon_adi + " : " + EvraktakiMiktar.ToString("N2") + " / " + HedefToplamMinimumMiktarCari.ToString("N2")
                    + " (" + HedefBedelsizUrunMiktarCari.ToString("N2") + ")\r\n";
            }
        }
    }
}
