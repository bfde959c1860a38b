/*
 * Adds the sales and order reports' customer filters to the stock filters and turns the customer
 * ones into a SQL condition. Each value has a degistirebilir_ flag beside it, and every flag is
 * true by default. The options page sets the values, and CariFiltresi reads them when a report
 * query is built.
 */
namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// The stock filters plus the customer, project and cost-centre filters of the sales and order
    /// reports, with the date range the options page sets from tarih_cinsi.
    /// </summary>
    public class RaporStokCariFiltreleri : RaporStokFiltreleri
    {
        public bool degistirebilir_tarih_cinsi { get; set; } = true;
        public bool degistirebilir_baslangic_tarihi { get; set; } = true;
        public bool degistirebilir_bitis_tarihi { get; set; } = true;
        public bool degistirebilir_cari_arama_metin { get; set; } = true;
        public bool degistirebilir_cari_arama_secenekleri { get; set; } = true;
        public bool degistirebilir_cari_bolge_kodlari { get; set; } = true;
        public bool degistirebilir_cari_bolge_kodu_secenek { get; set; } = true;
        public bool degistirebilir_cari_grup_kodlari { get; set; } = true;
        public bool degistirebilir_cari_grup_kodu_secenek { get; set; } = true;
        public bool degistirebilir_cari_temsilci_kodlari { get; set; } = true;
        public bool degistirebilir_cari_temsilci_kodu_secenek { get; set; } = true;
        public bool degistirebilir_proje_kodlari { get; set; } = true;
        public bool degistirebilir_proje_kodlari_secenek { get; set; } = true;
        public bool degistirebilir_sorumluluk_merkezleri { get; set; } = true;
        public bool degistirebilir_sorumluluk_merkezleri_secenek { get; set; } = true;

        public enum_tarih_cinsi tarih_cinsi { get; set; } = enum_tarih_cinsi.BuAy;
        /// <summary>
        /// The default range runs from the first of the current month to 23:59:59.999 today (today
        /// plus one day minus 1 ms), which matches the default BuAy. Both dates are fixed when the
        /// object is created.
        /// </summary>
        public System.DateTime baslangic_tarihi { get; set; } = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        public System.DateTime bitis_tarihi { get; set; } = System.DateTime.Today.AddDays(1).AddMilliseconds(-1);
        public string cari_arama_metin { get; set; } = "";
        public int cari_arama_secenekleri { get; set; }
        public string cari_bolge_kodlari { get; set; } = "";
        public int cari_bolge_kodu_secenek { get; set; }
        public string cari_grup_kodlari { get; set; } = "";
        public int cari_grup_kodu_secenek { get; set; }
        public string cari_temsilci_kodlari { get; set; } = "";
        public int cari_temsilci_kodu_secenek { get; set; }
        public string proje_kodlari { get; set; } = "";
        public int proje_kodlari_secenek { get; set; }
        public string sorumluluk_merkezleri { get; set; } = "";
        public int sorumluluk_merkezleri_secenek { get; set; }

        /// <summary>
        /// " AND customer-column IN (SELECT cari_kod FROM CARI_HESAPLAR WHERE ...)" for the customer
        /// filters that are set; nothing when none is.
        /// </summary>
        public string CariFiltresi(Mono.Data.Sqlite.SqliteCommand command, string cari_kolonu)
        {
            // Each helper adds its parameters to command and names them by the current parameter
            // count. This keeps the names unique across the filters and any parameters already on
            // the command. For example, with two already present, a search followed by the region
            // codes "A,B" becomes @a2, @k3 and @k4.
            string kosul = RaporHelper.AramaFiltresi(command, cari_arama_metin, "cari_kod", "cari_unvan1")
                + RaporHelper.KodFiltresi(command, "cari_bolge_kodu", cari_bolge_kodlari, cari_bolge_kodu_secenek)
                + RaporHelper.KodFiltresi(command, "cari_grup_kodu", cari_grup_kodlari, cari_grup_kodu_secenek)
                + RaporHelper.KodFiltresi(command, "cari_temsilci_kodu", cari_temsilci_kodlari, cari_temsilci_kodu_secenek);
            if (kosul == "")
                return "";
            // WHERE 1=1 lets every condition start with AND. The combined conditions select
            // customer codes from CARI_HESAPLAR in a subquery against the caller's column.
            return " AND " + cari_kolonu + " IN (SELECT cari_kod FROM CARI_HESAPLAR WHERE 1=1" + kosul + ")";
        }
    }
}
