namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Mikro sth_cins of a stock movement.
    /// </summary>
    public enum enum_sth_cins
    {
        normal_satis = 0,
        Dagitim = normal_satis,
        SIPARISKARSILAMA = normal_satis,
        FaturalanmamisIrsaliye = normal_satis,
        CEKILENCEK = 1,
        ExportTransfer = 2,
        ihrac_kayitli_satis = 12
    }
}
