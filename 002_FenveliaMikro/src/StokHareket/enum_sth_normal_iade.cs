namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Mikro sth_normal_iade: 0 normal, 1 return.
    /// </summary>
    public enum enum_sth_normal_iade
    {
        Normal = 0,
        Iade = 1
    }
}
