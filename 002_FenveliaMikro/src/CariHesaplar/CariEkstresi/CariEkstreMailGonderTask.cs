namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    public class CariEkstreMailGonderTask
    {
    }
}
