namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// The detail tracking of a stock, as STOKLAR.sto_detay_takip stores it: 1 parti (lot), 2 parti
    /// and lot, 3 serial number (the numbers StokSepeteEkleme compares with). Colour detail is
    /// Stok.sto_renkDetayli, not a number of this column, so RenkDetayli (4) matches no stock.
    /// </summary>
    public enum enum_StokDetayTipleri
    {
        LotNo = 1,
        PartiLotNo = 2,
        RenkDetayli = 4
    }
}
