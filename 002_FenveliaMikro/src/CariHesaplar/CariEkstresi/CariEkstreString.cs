namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    public class CariEkstreString
    {
    }
}
