namespace Fenvelia.Mikro.CariHesapHareket
{
    public enum enum_cha_normal_Iade
    {
    }
}
