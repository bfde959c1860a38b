namespace Fenvelia.Mikro.CariHesapHareket
{
    /// <summary>
    /// cha_normal_Iade - Normal / iade hareketi
    /// </summary>
    public enum enum_cha_normal_Iade { Normal = 0, cha_iade = 1 }
}
