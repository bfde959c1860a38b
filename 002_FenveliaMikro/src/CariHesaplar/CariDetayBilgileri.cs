namespace Fenvelia.Mikro.CariHesaplar
{
    public class CariDetayBilgileri
    {
    }
}
