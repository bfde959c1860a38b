namespace Fenvelia.Mikro.CariHesaplar.CariBolgeleri
{
    public static class CariBolgeSqlite
    {
    }
}
