namespace Fenvelia.Mikro.Lisans
{
    /// <summary>
    /// The modules the vendor licenses; the pages spell shelf tracking in several ways.
    /// </summary>
    public enum enum_lisans
    {
        Mobil_Plasiyer,
        mobil,
        Siparis_Karsilama,
        RafTakibi,
        RaflıAmbalajAktarim,
        depolar_arasi_transfer_sevki,

        Raf = RafTakibi,
        RAFTAKIBI = RafTakibi,
        RAF_TAKIBI = RafTakibi,
        Raf_Takibi_Lisans_Kullanimi = RafTakibi
    }
}
