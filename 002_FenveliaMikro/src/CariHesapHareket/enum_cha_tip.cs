namespace Fenvelia.Mikro.CariHesapHareket
{
    public enum enum_cha_tip
    {
    }
}
