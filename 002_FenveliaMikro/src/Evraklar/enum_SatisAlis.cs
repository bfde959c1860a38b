namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Diger is 2. Satis is the default.
    /// </summary>
    public enum enum_SatisAlis { Satis, Alis, Diger }
}
