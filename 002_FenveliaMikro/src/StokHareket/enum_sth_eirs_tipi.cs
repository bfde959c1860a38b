namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Kind of an e-dispatch note: sent electronically or printed.
    /// </summary>
    public enum enum_sth_eirs_tipi
    {
        EIRS_SEVK = 0,
        EIRS_MATBU = 1
    }
}
