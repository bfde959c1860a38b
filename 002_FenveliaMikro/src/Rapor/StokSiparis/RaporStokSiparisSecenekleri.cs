/*
 * Holds the stock order report's choices on top of the members of RaporStokCariFiltreleri:
 * grouping, sort order, what each of three amount and three quantity columns shows, and which
 * delivery state to list, each paired with a flag that lets the options page lock that choice.
 */
using Fenvelia.Mikro.Rapor.Genel;

namespace Fenvelia.Mikro.Rapor.StokSiparis
{
    /// <summary>
    /// The options of the stock order report (customer orders). A saved report keeps them as JSON
    /// (the "RaporJson" parameter); each degistirebilir_ flag says whether the options page lets
    /// the user change the matching choice.
    /// </summary>
    public class RaporStokSiparisSecenekleri : RaporStokCariFiltreleri
    {
        /// <summary>
        /// Every lock flag starts true, so a saved report that stores no flag leaves that choice
        /// open to the user.
        /// </summary>
        public bool degistirebilir_gruplandirma_secenegi { get; set; } = true;
        public bool degistirebilir_siralama_secenegi { get; set; } = true;
        public bool degistirebilir_tutar1_secenek { get; set; } = true;
        public bool degistirebilir_tutar2_secenek { get; set; } = true;
        public bool degistirebilir_tutar3_secenek { get; set; } = true;
        public bool degistirebilir_miktar1_secenek { get; set; } = true;
        public bool degistirebilir_miktar2_secenek { get; set; } = true;
        public bool degistirebilir_miktar3_secenek { get; set; } = true;
        public bool degistirebilir_teslim_durumu { get; set; } = true;

        public enum_gruplandirma_secenekleri gruplandirma_secenegi { get; set; } = enum_gruplandirma_secenekleri.Stok;
        public enum_siralama_secenekleri siralama_secenegi { get; set; } = enum_siralama_secenekleri.Tutar1;
        /// <summary>
        /// By default only the first amount column and the first quantity column show something;
        /// Gosterme hides a column, which gives it an empty header in RaporStokSiparisSonuc.
        /// </summary>
        public enum_siparis_tutar_secenekleri tutar1_secenek { get; set; } = enum_siparis_tutar_secenekleri.Bekleyen_NetTutar;
        public enum_siparis_tutar_secenekleri tutar2_secenek { get; set; } = enum_siparis_tutar_secenekleri.Gosterme;
        public enum_siparis_tutar_secenekleri tutar3_secenek { get; set; } = enum_siparis_tutar_secenekleri.Gosterme;
        public enum_siparis_miktar_secenekleri miktar1_secenek { get; set; } = enum_siparis_miktar_secenekleri.BekleyenMiktar;
        public enum_siparis_miktar_secenekleri miktar2_secenek { get; set; } = enum_siparis_miktar_secenekleri.Gosterme;
        public enum_siparis_miktar_secenekleri miktar3_secenek { get; set; } = enum_siparis_miktar_secenekleri.Gosterme;
        /// <summary>
        /// Defaults to waiting lines only.
        /// </summary>
        public enum_siparis_teslim_durumu_secenekleri teslim_durumu { get; set; } = enum_siparis_teslim_durumu_secenekleri.Bekleyen;
    }
}
