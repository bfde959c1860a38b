namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Result of adding a stock to a document that fills orders.
    /// </summary>
    public enum enum_evrak_siparis_ekleme_sonuc
    {
        Bilinmiyor = 0,
        Basarili = 1,
        Sorun_Yok = Basarili,
        Siparis_Karsilama_Disi = 2,
        Urunler_Sipariste_Yok = 3,
        SiparisEvrakindaUrunVarMiktarFazla = 4,
        maksimum_satir_sayisina_ulasildi = 5,
        Error_SeriNoGirilmekZorunda = 6,
        Error_SeriNoDahaOnceEklenmis = 7,
        Error_BuStokBuStokCinsindeSecilemez = 8,
        Raf_Stok_Miktari_Yeterli_Degil = 9
    }
}
