namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// The detail tracking of a stock, as STOKLAR.sto_detay_takip stores it: 1 parti (lot),
    /// 2 parti and lot, 3 serial number (the numbers StokSepeteEkleme compares with).
    /// </summary>
    public enum enum_StokDetayTipleri
    {
        LotNo = 1,
        PartiLotNo = 2,
        RenkDetayli = 4
    }
}
