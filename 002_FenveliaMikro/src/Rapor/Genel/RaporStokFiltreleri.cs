namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// The stock and warehouse filters of a report's options, each with the flag that lets the
    /// user change it on the options page. A code list is comma-separated; its _secenek is 0 to
    /// keep only those codes, 1 to leave them out. The stock search matches code or name.
    /// </summary>
    public class RaporStokFiltreleri
    {
        public bool degistirebilir_stok_arama_metin { get; set; } = true;
        public bool degistirebilir_stok_arama_secenekleri { get; set; } = true;
        public bool degistirebilir_stok_ana_gruplari { get; set; } = true;
        public bool degistirebilir_stok_ana_gruplari_secenek { get; set; } = true;
        public bool degistirebilir_stok_uretici_kodlari { get; set; } = true;
        public bool degistirebilir_stok_uretici_kodu_secenek { get; set; } = true;
        public bool degistirebilir_stok_marka_kodlari { get; set; } = true;
        public bool degistirebilir_stok_marka_kodu_secenek { get; set; } = true;
        public bool degistirebilir_stok_reyon_kodlari { get; set; } = true;
        public bool degistirebilir_stok_reyon_kodu_secenek { get; set; } = true;
        public bool degistirebilir_stok_kategori_kodlari { get; set; } = true;
        public bool degistirebilir_stok_kategori_kodu_secenek { get; set; } = true;
        public bool degistirebilir_depolar { get; set; } = true;
        public bool degistirebilir_depolar_secenek { get; set; } = true;

        public string stok_arama_metin { get; set; } = "";
        public int stok_arama_secenekleri { get; set; }
        public string stok_ana_gruplari { get; set; } = "";
        public int stok_ana_gruplari_secenek { get; set; }
        public string stok_uretici_kodlari { get; set; } = "";
        public int stok_uretici_kodu_secenek { get; set; }
        public string stok_marka_kodlari { get; set; } = "";
        public int stok_marka_kodu_secenek { get; set; }
        public string stok_reyon_kodlari { get; set; } = "";
        public int stok_reyon_kodu_secenek { get; set; }
        public string stok_kategori_kodlari { get; set; } = "";
        public int stok_kategori_kodu_secenek { get; set; }
        public string depolar { get; set; } = "";
        public int depolar_secenek { get; set; }

        /// <summary>
        /// " AND stock-column IN (SELECT sto_kod FROM STOKLAR WHERE ...)" for the stock filters that
        /// are set; nothing when none is.
        /// </summary>
        public string StokFiltresi(Mono.Data.Sqlite.SqliteCommand command, string stok_kolonu)
        {
            string kosul = RaporHelper.AramaFiltresi(command, stok_arama_metin, "sto_kod", "sto_isim")
                + RaporHelper.KodFiltresi(command, "sto_anagrup_kod", stok_ana_gruplari, stok_ana_gruplari_secenek)
                + RaporHelper.KodFiltresi(command, "sto_uretici_kodu", stok_uretici_kodlari, stok_uretici_kodu_secenek)
                + RaporHelper.KodFiltresi(command, "sto_marka_kodu", stok_marka_kodlari, stok_marka_kodu_secenek)
                + RaporHelper.KodFiltresi(command, "sto_reyon_kodu", stok_reyon_kodlari, stok_reyon_kodu_secenek)
                + RaporHelper.KodFiltresi(command, "sto_kategori_kodu", stok_kategori_kodlari, stok_kategori_kodu_secenek);
            if (kosul == "")
                return "";
            return " AND " + stok_kolonu + " IN (SELECT sto_kod FROM STOKLAR WHERE 1=1" + kosul + ")";
        }
    }
}
