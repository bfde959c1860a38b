namespace Fenvelia.Mikro.CariHesaplar.CariPersoneller
{
    public class CariPersonel
    {
    }
}
