/*
 * Callback that receives a chosen region code string together with a tag.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariBolgeleri
{
    public interface CariBolgeSecimiListener
    {
        void OnCariBolgeSelected(string BolgeKodu, string tag);
    }
}
