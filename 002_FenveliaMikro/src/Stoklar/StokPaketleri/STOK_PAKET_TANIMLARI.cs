namespace Fenvelia.Mikro.Stoklar.StokPaketleri
{
    public class STOK_PAKET_TANIMLARI
    {
    }
}
