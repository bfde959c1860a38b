/*
 * Holds the stock inventory report's choices. These are the inherited stock and warehouse filters,
 * the grouping, the sort order, and which quantity and amount goes into each of the three columns.
 * Each choice is paired with a flag for the options page.
 */
using Fenvelia.Mikro.Rapor.Genel;

namespace Fenvelia.Mikro.Rapor.StokEnvanter
{
    /// <summary>
    /// The options of the stock inventory report. A saved report keeps them as JSON (the
    /// "RaporJson" parameter); each degistirebilir_ flag says whether the options page lets the
    /// user change the matching choice.
    /// </summary>
    public class RaporStokEnvanterSecenekleri : RaporStokFiltreleri
    {
        /// <summary>
        /// Every flag starts true, so a new report lets the user change every choice.
        /// </summary>
        public bool degistirebilir_gruplandirma_secenegi { get; set; } = true;
        public bool degistirebilir_siralama_secenegi { get; set; } = true;
        public bool degistirebilir_tutar1_secenek { get; set; } = true;
        public bool degistirebilir_tutar2_secenek { get; set; } = true;
        public bool degistirebilir_tutar3_secenek { get; set; } = true;
        public bool degistirebilir_miktar1_secenek { get; set; } = true;
        public bool degistirebilir_miktar2_secenek { get; set; } = true;
        public bool degistirebilir_miktar3_secenek { get; set; } = true;

        /// <summary>
        /// The defaults give one row per stock, sorted by code, with the stock quantity in the
        /// first quantity column and the stock total in the first amount column. The second and
        /// third columns start as Hic_Gosterme, which gives them an empty header, so the share task
        /// leaves them out.
        /// </summary>
        public enum_stok_envanter_gruplandirma_secenekleri gruplandirma_secenegi { get; set; } = enum_stok_envanter_gruplandirma_secenekleri.Stok;
        public enum_siralama_secenekleri siralama_secenegi { get; set; } = enum_siralama_secenekleri.Kod;
        public enum_stok_envanter_tutar_secenekleri tutar1_secenek { get; set; } = enum_stok_envanter_tutar_secenekleri.stok_toplam;
        public enum_stok_envanter_tutar_secenekleri tutar2_secenek { get; set; } = enum_stok_envanter_tutar_secenekleri.Hic_Gosterme;
        public enum_stok_envanter_tutar_secenekleri tutar3_secenek { get; set; } = enum_stok_envanter_tutar_secenekleri.Hic_Gosterme;
        public enum_stok_envanter_miktar_secenekleri miktar1_secenek { get; set; } = enum_stok_envanter_miktar_secenekleri.stok_miktar1_toplam;
        public enum_stok_envanter_miktar_secenekleri miktar2_secenek { get; set; } = enum_stok_envanter_miktar_secenekleri.Hic_Gosterme;
        public enum_stok_envanter_miktar_secenekleri miktar3_secenek { get; set; } = enum_stok_envanter_miktar_secenekleri.Hic_Gosterme;
    }
}
