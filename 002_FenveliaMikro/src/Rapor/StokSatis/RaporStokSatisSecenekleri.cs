using Fenvelia.Mikro.Rapor.Genel;

namespace Fenvelia.Mikro.Rapor.StokSatis
{
    /// <summary>
    /// The options of the stock sales report. A saved report keeps them as JSON (the "RaporJson"
    /// parameter); each degistirebilir_ flag says whether the options page lets the user change
    /// the matching choice. iadeler_dusulsun_mu: returns are taken off the amounts (otherwise the
    /// amounts show sales only; return quantities are always shown as their own column).
    /// </summary>
    public class RaporStokSatisSecenekleri : RaporStokCariFiltreleri
    {
        public bool degistirebilir_gruplandirma_secenegi { get; set; } = true;
        public bool degistirebilir_siralama_secenegi { get; set; } = true;
        public bool degistirebilir_tutar1_secenek { get; set; } = true;
        public bool degistirebilir_tutar2_secenek { get; set; } = true;
        public bool degistirebilir_tutar3_secenek { get; set; } = true;
        public bool degistirebilir_miktar1_secenek { get; set; } = true;
        public bool degistirebilir_miktar2_secenek { get; set; } = true;
        public bool degistirebilir_miktar3_secenek { get; set; } = true;
        public bool degistirebilir_fatura_durumu_secenegi { get; set; } = true;
        public bool degistirebilir_iadeler_dusulsun_mu { get; set; } = true;

        public enum_gruplandirma_secenekleri gruplandirma_secenegi { get; set; } = enum_gruplandirma_secenekleri.Stok;
        public enum_siralama_secenekleri siralama_secenegi { get; set; } = enum_siralama_secenekleri.Tutar1;
        public enum_tutar_secenekleri tutar1_secenek { get; set; } = enum_tutar_secenekleri.NetTutar;
        public enum_tutar_secenekleri tutar2_secenek { get; set; } = enum_tutar_secenekleri.Gosterme;
        public enum_tutar_secenekleri tutar3_secenek { get; set; } = enum_tutar_secenekleri.Gosterme;
        public enum_miktar_secenekleri miktar1_secenek { get; set; } = enum_miktar_secenekleri.NetSatisMiktari;
        public enum_miktar_secenekleri miktar2_secenek { get; set; } = enum_miktar_secenekleri.Gosterme;
        public enum_miktar_secenekleri miktar3_secenek { get; set; } = enum_miktar_secenekleri.Gosterme;
        public enum_fatura_durumu_secenekleri fatura_durumu_secenegi { get; set; } = enum_fatura_durumu_secenekleri.Hepsi;
        public bool iadeler_dusulsun_mu { get; set; } = true;
    }
}
