namespace Fenvelia.Mikro.CariHesaplar
{
    public class CariDetayOlusturTask
    {
    }
}
