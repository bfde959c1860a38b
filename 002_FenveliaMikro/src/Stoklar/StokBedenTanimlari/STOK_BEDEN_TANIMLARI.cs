namespace Fenvelia.Mikro.Stoklar.StokBedenTanimlari
{
    public class STOK_BEDEN_TANIMLARI
    {
    }
}
