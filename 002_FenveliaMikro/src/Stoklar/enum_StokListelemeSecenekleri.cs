namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// Stok listeleme filtresi. 0-6 StokSecimi'nin filtre seceneklerinin kodlaridir.
    /// </summary>
    public enum enum_StokListelemeSecenekleri
    {
        Tum_Stoklar = 0,
        Tumu = Tum_Stoklar,
        Ana_Gruplara_Gore = 1,
        Ureticilere_Gore = 2,
        Reyonlara_Gore = 3,
        Markalara_Gore = 4,
        Kategorilere_Gore = 5,
        Sektorlere_Gore = 6
    }
}
