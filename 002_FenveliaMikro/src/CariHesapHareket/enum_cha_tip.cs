namespace Fenvelia.Mikro.CariHesapHareket
{
    /// <summary>
    /// cha_tip - Borc / alacak. ACIK ekstrede ne borc ne alacak olan (acilis, baslik) satirlardir.
    /// </summary>
    public enum enum_cha_tip { BORC = 0, ALACAK = 1, ACIK = 2 }
}
