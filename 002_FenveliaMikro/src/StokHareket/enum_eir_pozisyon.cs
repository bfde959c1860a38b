namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Field of E_IRSALIYE_DETAYLARI; only its default is used.
    /// </summary>
    public enum enum_eir_pozisyon
    {
        Default = 0
    }
}
