namespace Fenvelia.Mikro.BedenHareketleri
{
    public class BEDEN_HAREKETLERI
    {
    }
}
