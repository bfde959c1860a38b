using System;

namespace Fenvelia.Mikro.IadeTalepleri
{
    /// <summary>
    /// One return request document in a list, with the summed quantities of its lines.
    /// </summary>
    public class IadeTalepleriListItem
    {
        public bool Selected { get; set; }
        public string itlp_evrak_seri { get; set; }
        public int itlp_evrak_sira { get; set; }
        public DateTime itlp_tarihi { get; set; }
        public DateTime itlp_teslim_tarihi { get; set; }
        public string itlp_cari_kodu { get; set; }
        public double itlp_miktari { get; set; }
        public double itlp_teslim_miktari { get; set; }

        public IadeTalepleriListItem()
        {
            itlp_evrak_seri = "";
            itlp_cari_kodu = "";
        }
    }
}
