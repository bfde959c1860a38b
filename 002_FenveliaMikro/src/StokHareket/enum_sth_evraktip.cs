namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Mikro sth_evraktip of a stock movement.
    /// </summary>
    public enum enum_sth_evraktip
    {
        CikisIrsaliyesi = 1,
        ItriyatIrsaliyesi = 19
    }
}
