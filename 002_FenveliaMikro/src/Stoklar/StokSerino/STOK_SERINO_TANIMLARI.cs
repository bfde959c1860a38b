namespace Fenvelia.Mikro.Stoklar.StokSerino
{
    public class STOK_SERINO_TANIMLARI
    {
    }
}
