namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Scenario of an e-dispatch note.
    /// </summary>
    public enum enum_sth_eirs_senaryo
    {
        TEMEL_TIPI_IRSALIYE = 0,
        HAL_TIPI_IRSALIYE = 1
    }
}
