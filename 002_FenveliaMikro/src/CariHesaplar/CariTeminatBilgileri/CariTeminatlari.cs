namespace Fenvelia.Mikro.CariHesaplar.CariTeminatBilgileri
{
    public class CariTeminatlari
    {
    }
}
