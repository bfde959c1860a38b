namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// Stok listesinin siralamasi. 0-6 StokSecimi'nin siralama seceneklerinin kodlaridir.
    /// </summary>
    public enum enum_StokSiralamaSekli
    {
        stok_kodu = 0,
        stok_ismi = 1,
        ana_alt_grup = 2,
        uretici = 3,
        reyon = 4,
        marka = 5,
        kategori = 6
    }
}
