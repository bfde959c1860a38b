using Fenvelia.Mikro.Rapor.Genel;
using System;

namespace Fenvelia.Mikro.Rapor.YapilacakTahsilat
{
    /// <summary>
    /// The options of the collections-due report: the due-date range the options page sets from
    /// tarih_cinsi, grouping, sorting, the smallest open balance a customer must have in a currency
    /// to be listed, and whether open items are kept apart per project and per cost centre. Of
    /// the inherited filters the customer, project and cost-centre ones apply.
    /// </summary>
    public class RaporYapilacakTahsilatlarSecenekleri : RaporStokCariFiltreleri
    {
        public bool degistirebilir_gruplandirma_secenegi { get; set; } = true;
        public bool degistirebilir_siralama_secenegi { get; set; } = true;
        public bool degistirebilir_minimum_bakiye { get; set; } = true;
        public bool degistirebilir_proje_detayli { get; set; } = true;
        public bool degistirebilir_sorumluluk_merkezi_detayli { get; set; } = true;

        public enum_yapilacak_tahsilatlar_gruplandirma_secenekleri gruplandirma_secenegi { get; set; } = enum_yapilacak_tahsilatlar_gruplandirma_secenekleri.Cari;
        public enum_yapilacak_tahsilatlar_siralama_secenekleri siralama_secenegi { get; set; } = enum_yapilacak_tahsilatlar_siralama_secenekleri.Tutar;
        public int MinimumBakiye { get; set; }
        public bool ProjeDetayli { get; set; }
        public bool SorumlulukMerkeziDetayli { get; set; }

        public RaporYapilacakTahsilatlarSecenekleri()
        {
            // Every due date, as the "all time" preset sets it: ten years either side of this
            // year's start.
            tarih_cinsi = enum_tarih_cinsi.TumZamanlar;
            baslangic_tarihi = new DateTime(DateTime.Today.Year, 1, 1).AddYears(-10);
            bitis_tarihi = new DateTime(DateTime.Today.Year, 1, 1).AddYears(10);
        }
    }
}
