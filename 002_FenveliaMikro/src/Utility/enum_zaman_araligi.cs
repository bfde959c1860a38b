namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// The time ranges a ZamanAraligi is built from.
    /// </summary>
    public enum enum_zaman_araligi
    {
        HepsiZamaninda
    }
}
