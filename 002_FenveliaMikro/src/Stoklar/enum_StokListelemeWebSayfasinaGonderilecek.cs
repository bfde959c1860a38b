namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// Stok listesinde web sayfasina gonderilecek isaretine (sto_webe_gonderilecek_fl) gore suzme
    /// </summary>
    public enum enum_StokListelemeWebSayfasinaGonderilecek
    {
        Hepsi = 0,
        Gonderilecekler = 1,
        Gonderilmeyecekler = 2
    }
}
