namespace Fenvelia.Mikro.Stoklar.FiyatListeleri
{
    /// <summary>
    /// STOK_SATIS_FIYAT_LISTE_TANIMLARI - Satis fiyat listesi tanimi
    /// </summary>
    public class FiyatListesi
    {
        public int sfl_sirano { get; set; }
        public string sfl_aciklama { get; set; }

        /// <summary>
        /// Listedeki fiyatlar KDV dahil mi
        /// </summary>
        public bool sfl_kdvdahil { get; set; }

        public FiyatListesi()
        {
            sfl_aciklama = "";
        }
    }
}
