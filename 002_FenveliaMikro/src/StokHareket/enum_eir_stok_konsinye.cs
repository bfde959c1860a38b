namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Whether an e-dispatch line moves own stock or consignment stock.
    /// </summary>
    public enum enum_eir_stok_konsinye
    {
        Stok = 0,
        Konsinye = 1
    }
}
