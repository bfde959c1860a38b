namespace Fenvelia.Mikro.Stoklar.StokRenkleri
{
    public class STOK_RENK_TANIMLARI
    {
    }
}
