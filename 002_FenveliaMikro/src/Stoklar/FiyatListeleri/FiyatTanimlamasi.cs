namespace Fenvelia.Mikro.Stoklar.FiyatListeleri
{
    public class FiyatTanimlamasi
    {
    }
}
