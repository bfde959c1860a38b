namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Mikro sth_tip: 0 in, 1 out, 2 between warehouses.
    /// </summary>
    public enum enum_sth_tip
    {
        Giris = 0,
        Cikis = 1,
        DepolarArasi = 2
    }
}
