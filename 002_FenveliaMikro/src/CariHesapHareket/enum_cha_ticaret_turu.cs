namespace Fenvelia.Mikro.CariHesapHareket
{
    /// <summary>
    /// cha_ticaret_turu - Ticaret turu
    /// </summary>
    public enum enum_cha_ticaret_turu { Normal_Alis_Satis = 0, Ihracat = 1, Ithalat = 2, Cek_Girisi_Cikisi = 3 }
}
