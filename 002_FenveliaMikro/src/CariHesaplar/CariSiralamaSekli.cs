namespace Fenvelia.Mikro.CariHesaplar
{
    /// <summary>
    /// Cari listesinin siralamasi. 0-6 CariSecimi'nin siralama seceneklerinin kodlaridir.
    /// </summary>
    public enum CariSiralamaSekli
    {
        CariKodu = 0,
        CariKoduAzalan = 1,
        Unvan1 = 2,
        Unvan1Azalan = 3,
        Unvan2 = 4,
        Unvan2Azalan = 5,
        Mesafe = 6,
        rota_sirasi = 7
    }
}
