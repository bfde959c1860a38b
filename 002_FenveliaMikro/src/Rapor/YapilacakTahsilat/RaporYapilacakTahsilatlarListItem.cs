using System;

namespace Fenvelia.Mikro.Rapor.YapilacakTahsilat
{
    /// <summary>
    /// One grouped row of the collections-due report, one per group and currency: the total open
    /// amount, the currency's symbol, the amount-weighted average due date and its distance from
    /// today in days (negative when overdue).
    /// </summary>
    public class RaporYapilacakTahsilatlarListItem
    {
        public int liste_sira_no { get; set; }
        public string kodu { get; set; } = "";
        public string adi { get; set; } = "";
        public double ToplamMeblag { get; set; }
        public string DovizKodu { get; set; } = "";
        public DateTime OrtalamaVade { get; set; }
        public int OrtalamaVadeGunSayisi { get; set; }
        public RaporYapilacakTahsilatlarMeblagVeTarihler meblag_ve_tarihler { get; set; } = new RaporYapilacakTahsilatlarMeblagVeTarihler();
    }
}
