namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Row groupings of the stock inventory report, in the order of RaporHelper.GetStokEnvanterGruplamaSecenekleriList
    /// (the inventory page casts the list position back to this enum, 0 to 6).
    /// </summary>
    public enum enum_stok_envanter_gruplandirma_secenekleri
    {
        Stok, StokAnaGruplari, StokUreticiKoduAciklamasi, StokMarkaKoduAciklamasi, StokReyonKoduAciklamasi, StokKategoriKoduAciklamasi, Depo,
        stok = Stok, depo = Depo, stok_ana_grubu = StokAnaGruplari, stok_uretici = StokUreticiKoduAciklamasi, stok_marka = StokMarkaKoduAciklamasi,
        stok_reyon = StokReyonKoduAciklamasi, stok_kategori = StokKategoriKoduAciklamasi
    }
}
